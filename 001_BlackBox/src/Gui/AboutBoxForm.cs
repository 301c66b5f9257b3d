/*
 * Builds, in code, a fixed-size modal dialog that names the running program and its version.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace BlackBox.Gui {
	/// <summary>
	/// Names the program and its version.
	/// </summary>
	public class AboutBoxForm : Form {
		public AboutBoxForm() {
			// When there is no managed entry assembly, this assembly's own name and version are
			// used instead.
			Assembly program = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();
			AssemblyName name = program.GetName();

			this.Text = "About " + name.Name;
			this.ClientSize = new Size(360, 150);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;

			Label lblAbout = new Label();
			// {1} is the line break; it appears three times, leaving a blank line before the
			// description.
			lblAbout.Text = String.Format("{0}{1}Version {2}{1}{1}Production test station for optical touch screens.", name.Name, Environment.NewLine, name.Version);
			lblAbout.SetBounds(15, 15, 330, 80);

			Button btnOk = new Button();
			btnOk.Text = "OK";
			// Clicking OK, or pressing Enter through AcceptButton, returns OK and closes the
			// dialog when it is shown modally.
			btnOk.DialogResult = DialogResult.OK;
			btnOk.SetBounds(265, 110, 80, 28);
			this.AcceptButton = btnOk;

			this.Controls.AddRange(new Control[] { lblAbout, btnOk });
		}
	}
}
