/*
 * Draws the calibration area's outline, a ring-and-cross marker for each jig pin and a prompt, and
 * passes each left click to the running task's Touch. The task holds the pins, the current pin
 * index and each pin's Ready flag. This screen only reads them when painting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BlackBox.Core.Tasks;
using Durian.Interop.PointCalibration;

namespace BlackBox.Gui {
	/// <summary>
	/// The point calibration: shows the jig's pins and asks the operator to touch them one after the
	/// other; each touch is handed to the task.
	/// </summary>
	public class CyclopsCalibrationUi : TaskUi {
		public override Type OwnedTaskType {
			get { return typeof(CyclopsCalibrationTask); }
		}

		public override bool HideInfoPanel {
			get { return true; }
		}

		public override bool ShowPanelByDefault {
			get { return true; }
		}

		private CyclopsCalibrationTask CalibrationTask {
			get { return Task as CyclopsCalibrationTask; }
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			CyclopsCalibrationTask task = CalibrationTask;
			// Clicks reach the task only while it runs, and only from the left button.
			if(task == null || !task.IsRunning || e.Button != MouseButtons.Left) {
				return;
			}
			// The click is handed on in the task's Width and Height units, as ToArea gives it.
			PointF point = ToArea(e.Location, task.Width, task.Height);
			task.Touch(point.X, point.Y);
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			CyclopsCalibrationTask task = CalibrationTask;
			if(task == null) {
				return;
			}
			Graphics g = e.Graphics;
			g.DrawRectangle(Pens.DimGray, Rectangle.Round(AreaBounds(task.Width, task.Height)));
			PointCalibrationPinStruct[] pins = task.Pins;
			// Marker radius in screen pixels: the jig radius scaled by screen pixels per area
			// unit, doubled, plus 6. For example, radius 5 in 800-pixel bounds over a 400-wide
			// area gives 5*2*2+6 = 26.
			float radius = (float)task.JigRadius * AreaBounds(task.Width, task.Height).Width / task.Width * 2 + 6;
			for(int i = 0; i < pins.Length; i++) {
				PointF at = FromArea((float)pins[i].X, (float)pins[i].Y, task.Width, task.Height);
				bool current = i == task.CurrentPin && task.IsRunning;
				// A ready pin stays green even while current; the current pin is yellow and
				// thicker only while the task runs.
				Color color = pins[i].Ready ? Color.LimeGreen : current ? Color.Yellow : Color.DimGray;
				using(Pen pen = new Pen(color, current ? 3 : 1)) {
					g.DrawEllipse(pen, at.X - radius, at.Y - radius, radius * 2, radius * 2);
					g.DrawLine(pen, at.X - radius * 2, at.Y, at.X + radius * 2, at.Y);
					g.DrawLine(pen, at.X, at.Y - radius * 2, at.X, at.Y + radius * 2);
				}
			}
			// Once CurrentPin reaches the pin count, the prompt turns to "Calibrating..."; index 0
			// of 4 reads "Touch pin 1 of 4".
			string text = task.CurrentPin < pins.Length ? String.Format("Touch pin {0} of {1}", task.CurrentPin + 1, pins.Length) : "Calibrating...";
			TextRenderer.DrawText(g, text, Font, new Rectangle(0, 10, ClientSize.Width, 40), ForeColor, TextFormatFlags.HorizontalCenter);
		}
	}
}
