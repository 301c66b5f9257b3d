using System;
using System.Drawing;
using System.Windows.Forms;

using BlackBox.Core;
using BlackBox.Core.Tasks;

namespace BlackBox.Gui {
	/// <summary>
	/// Shows the verdict of a unit with a message. A failed unit offers the scope and pixel-map windows
	/// before the operator acknowledges it.
	/// </summary>
	public class PassFailForm : Form {
		/// <summary>
		/// Called when the operator acknowledges the verdict. A field, not an event, so that the main form
		/// can call it as if the button had been clicked.
		/// </summary>
		public EventHandler PassFailFormButtonClicked;

		public event EventHandler PassFailFormShowScope;
		public event EventHandler PassFailFormShowPixelMap;

		private readonly Label lblResult = new Label();
		private readonly Label lblMessage = new Label();
		private readonly Button btnOk = new Button();
		private readonly Button btnScopes = new Button();
		private readonly Button btnPixelMap = new Button();
		private readonly Timer closeTimer = new Timer();
		private bool autoClose;

		public PassFailForm() {
			this.Text = "BlackBox";
			this.ClientSize = new Size(520, 300);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ControlBox = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			this.BackColor = Color.White;

			lblResult.Font = new Font("Microsoft Sans Serif", 36F, FontStyle.Bold);
			lblResult.ForeColor = Color.White;
			lblResult.TextAlign = ContentAlignment.MiddleCenter;
			lblResult.SetBounds(0, 0, 520, 120);

			lblMessage.Font = new Font("Microsoft Sans Serif", 12F);
			lblMessage.TextAlign = ContentAlignment.MiddleCenter;
			lblMessage.SetBounds(10, 130, 500, 90);

			btnScopes.Text = "Scopes";
			btnScopes.SetBounds(20, 235, 140, 45);
			btnScopes.Click += delegate { if(PassFailFormShowScope != null) PassFailFormShowScope(this, EventArgs.Empty); };

			btnPixelMap.Text = "Pixel map";
			btnPixelMap.SetBounds(190, 235, 140, 45);
			btnPixelMap.Click += delegate { if(PassFailFormShowPixelMap != null) PassFailFormShowPixelMap(this, EventArgs.Empty); };

			btnOk.Text = "OK";
			btnOk.SetBounds(360, 235, 140, 45);
			btnOk.Click += btnOk_Click;
			this.AcceptButton = btnOk;

			closeTimer.Tick += delegate {
				closeTimer.Stop();
				this.Close();
			};

			this.Controls.AddRange(new Control[] { lblResult, lblMessage, btnScopes, btnPixelMap, btnOk });
			SetPassState(false);
		}

		public void SetPassState(bool pass) {
			SetPassState(pass ? TaskResult.Pass : TaskResult.Fail);
		}

		/// <summary>
		/// Shows the verdict in its colour; the diagnostic buttons are offered for a unit that did not pass.
		/// </summary>
		public void SetPassState(TaskResult result) {
			lblResult.Text = LanguageManager.Instance.GetText("Result" + result);
			if(String.IsNullOrEmpty(lblResult.Text)) {
				lblResult.Text = result.ToString();
			}
			switch(result) {
				case TaskResult.Pass:
					lblResult.BackColor = Color.ForestGreen;
					break;
				case TaskResult.Bin2:
					lblResult.BackColor = Color.DarkOrange;
					break;
				default:
					lblResult.BackColor = Color.Firebrick;
					break;
			}
			bool failed = result == TaskResult.Fail || result == TaskResult.Abort;
			btnScopes.Visible = failed;
			btnPixelMap.Visible = failed;
		}

		public void SetMessage(string message) {
			lblMessage.Text = message;
		}

		/// <summary>
		/// Closes the form by itself this many milliseconds after it is shown.
		/// </summary>
		public void SetTimer(int ms) {
			closeTimer.Interval = ms;
			autoClose = true;
		}

		protected override void OnShown(EventArgs e) {
			base.OnShown(e);
			if(autoClose) {
				closeTimer.Start();
			}
		}

		private void btnOk_Click(object sender, EventArgs e) {
			if(PassFailFormButtonClicked != null) {
				PassFailFormButtonClicked(this, EventArgs.Empty);
			}
			this.Close();
		}

		protected override void Dispose(bool disposing) {
			if(disposing) {
				closeTimer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
