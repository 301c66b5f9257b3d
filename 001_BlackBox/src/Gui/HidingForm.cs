using System;
using System.Windows.Forms;

namespace BlackBox.Gui {
	/// <summary>
	/// A window that the operator's close only hides, so the main form can show it again.
	/// </summary>
	public class HidingForm : Form {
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
