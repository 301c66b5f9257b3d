/*
 * A free-hand ink screen whose strokes stay in window pixels and are never passed to the task.
 * Instead, the operator's P or F key sets the task's verdict.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BlackBox.Core.Tasks;

namespace BlackBox.Gui {
	/// <summary>
	/// Free-hand drawing: the operator draws anywhere and judges the ink: P passes, F fails.
	/// </summary>
	public class FreeHandDrawTestUi : InkUi {
		public override Type OwnedTaskType {
			get { return typeof(FreeHandDrawTestTask); }
		}

		public override bool HideInfoPanel {
			get { return true; }
		}

		public override bool ShowPanelByDefault {
			get { return true; }
		}

		protected override Size Area {
			get { return ClientSize; }
		}

		public override bool HandleOnKeyUp(KeyEventArgs e) {
			FreeHandDrawTestTask task = Task as FreeHandDrawTestTask;
			// With no running task the key stays unhandled, so other handlers can use it.
			if(task == null || !task.IsRunning) {
				return false;
			}
			switch(e.KeyCode) {
				case Keys.P:
					task.SetVerdict(TaskResult.Pass);
					return true;
				case Keys.F:
					task.SetVerdict(TaskResult.Fail);
					return true;
			}
			// Keys other than P and F are left for other handlers.
			return false;
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			// Drawn after the ink, so the hint stays on top of any strokes.
			TextRenderer.DrawText(e.Graphics, "Draw freely over the whole screen. P: pass   F: fail", Font, new Rectangle(0, 10, ClientSize.Width, 40), Color.Gray, TextFormatFlags.HorizontalCenter);
		}
	}
}
