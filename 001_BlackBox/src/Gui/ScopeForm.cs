using System;
using System.Windows.Forms;

namespace BlackBox.Gui {
	/// <summary>
	/// Window around the scope panel; closing it only hides it.
	/// </summary>
	public class ScopeForm : HidingForm {
		public ScopePanel scopePanel;

		public ScopeForm() {
			this.scopePanel = new ScopePanel();
			this.scopePanel.Dock = DockStyle.Fill;
			this.scopePanel.Name = "scopePanel";
			this.Controls.Add(this.scopePanel);
		}
	}
}
