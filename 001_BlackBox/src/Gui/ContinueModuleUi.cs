using System;
using System.Drawing;
using System.Windows.Forms;

using BlackBox.Core.Tasks;

namespace BlackBox.Gui {
	/// <summary>
	/// Shows the operator what to do while the flow pauses; the main form's Continue button goes on.
	/// </summary>
	public class ContinueModuleUi : TaskUi {
		public override Type OwnedTaskType {
			get { return typeof(ContinueModuleTask); }
		}

		public override bool HideInfoPanel {
			get { return false; }
		}

		public override bool ShowPanelByDefault {
			get { return true; }
		}

		protected override void OnTaskChanged() {
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			ContinueModuleTask task = Task as ContinueModuleTask;
			if(task == null) {
				return;
			}
			// Above the Continue button, which sits just below the middle of the form
			Rectangle text = new Rectangle(40, ClientSize.Height / 4, ClientSize.Width - 80, ClientSize.Height / 4);
			TextRenderer.DrawText(e.Graphics, task.Instruction, Font, text, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
		}
	}
}
