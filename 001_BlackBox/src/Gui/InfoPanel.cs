using System;
using System.Drawing;
using System.Windows.Forms;

using BlackBox.Core;
using BlackBox.Utilities.ExceptionHandling;

namespace BlackBox.Gui {
	/// <summary>
	/// Shows the touch screen under test and the flow it is tested with. Its methods may be called from
	/// any thread.
	/// </summary>
	public class InfoPanel : Control {
		private ExecutionEnvironment executionEnvironment;
		private string status = "No device connected";

		public InfoPanel() {
			this.DoubleBuffered = true;
			this.Font = new Font("Microsoft Sans Serif", 10F);
		}

		/// <summary>
		/// The environment whose device and flow are shown; null while no device is selected.
		/// </summary>
		public ExecutionEnvironment ExecutionEnvironment {
			get { return executionEnvironment; }
			set {
				executionEnvironment = value;
				UpdateInfo();
			}
		}

		public void DeviceNotFound(IDevice device) {
			SetStatus(device == null ? "No device found" : "Device not found: " + device.Name);
		}

		/// <summary>
		/// Shows the selected device and its flow again.
		/// </summary>
		public void UpdateInfo() {
			ExecutionEnvironment environment = executionEnvironment;
			if(environment == null || environment.Device == null) {
				SetStatus("No device connected");
				return;
			}
			string info = "Device: " + environment.Device.Name;
			if(environment.Task != null) {
				info += Environment.NewLine + "Flow: " + environment.Task.Name + Environment.NewLine + "Steps: " + environment.Task.Count;
			} else {
				info += Environment.NewLine + "No flow";
			}
			SetStatus(info);
		}

		/// <summary>
		/// Clears the unit's information: it was removed, or its session has ended.
		/// </summary>
		public void NoDeviceInfo() {
			SetStatus("No device information");
		}

		private void SetStatus(string text) {
			status = text;
			this.InvokeIfRequired(Invalidate);
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
			TextRenderer.DrawText(e.Graphics, status, Font, new Rectangle(6, 6, Width - 12, Height - 12), ForeColor, TextFormatFlags.WordBreak);
		}
	}
}
