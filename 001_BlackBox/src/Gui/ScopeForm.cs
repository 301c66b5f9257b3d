using System;
using System.Windows.Forms;

namespace BlackBox.Gui {
	/// <summary>
	/// Window around the scope panel. Closing it only hides it, so the main form can show it again.
	/// </summary>
	public class ScopeForm : Form {
		public ScopePanel scopePanel;

		public ScopeForm() {
			this.scopePanel = new ScopePanel();
			this.scopePanel.Dock = DockStyle.Fill;
			this.scopePanel.Name = "scopePanel";
			this.Controls.Add(this.scopePanel);
		}

		protected override void OnFormClosing(FormClosingEventArgs e) {
			if(e.CloseReason == CloseReason.UserClosing) {
				e.Cancel = true;
				this.Hide();
				// Hand the keyboard back to the main form (Mono without a window manager leaves it here)
				if(this.Owner != null) {
					this.Owner.Activate();
					this.Owner.Focus();
				}
			}
			base.OnFormClosing(e);
		}
	}
}
