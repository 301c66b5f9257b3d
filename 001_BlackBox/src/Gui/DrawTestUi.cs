/*
 * Draws a draw-test task's lines and corner squares over the operator's ink and passes every
 * stroke point to the task's TouchDown, TouchMove and TouchUp. InkUi gives the points in the
 * task's Width by Height units, and they are cut to whole numbers before the task gets them.
 * Colours come from the task: a status string per line and a state value per corner.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using BlackBox.Core.Tasks;
using Durian.Interop.DrawTest;

namespace BlackBox.Gui {
	/// <summary>
	/// The draw test: shows the draw test's lines and corners in their state and feeds the operator's
	/// strokes to it.
	/// </summary>
	public class DrawTestUi : InkUi {
		public override Type OwnedTaskType {
			get { return typeof(BaseDrawTestTask); }
		}

		public override bool HideInfoPanel {
			get { return true; }
		}

		public override bool ShowPanelByDefault {
			get { return true; }
		}

		private BaseDrawTestTask DrawTestTask {
			get { return Task as BaseDrawTestTask; }
		}

		/// <summary>
		/// With no draw-test task, strokes are mapped against the window's own size.
		/// </summary>
		protected override Size Area {
			get { return DrawTestTask != null ? new Size(DrawTestTask.Width, DrawTestTask.Height) : ClientSize; }
		}

		protected override void OnStrokeDown(PointF point) {
			if(DrawTestTask != null) {
				// The cast truncates toward zero, so 12.9 becomes 12.
				DrawTestTask.TouchDown((int)point.X, (int)point.Y);
			}
		}

		protected override void OnStrokeMove(PointF point) {
			if(DrawTestTask != null) {
				DrawTestTask.TouchMove((int)point.X, (int)point.Y);
			}
		}

		protected override void OnStrokeUp(PointF point) {
			if(DrawTestTask != null) {
				DrawTestTask.TouchUp((int)point.X, (int)point.Y);
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			// The ink first, so the lines' state stays visible over it
			base.OnPaint(e);
			BaseDrawTestTask task = DrawTestTask;
			if(task != null) {
				Graphics g = e.Graphics;
				g.DrawRectangle(Pens.DimGray, Rectangle.Round(AreaBounds(task.Width, task.Height)));
				foreach(DrawTestLine line in task.Lines) {
					// A line's Status is text, so the string overload of StateColor picks its
					// colour.
					using(Pen pen = new Pen(StateColor(line.Status), 2)) {
						g.DrawLine(pen, FromArea(line.X1, line.Y1, task.Width, task.Height), FromArea(line.X2, line.Y2, task.Width, task.Height));
					}
				}
				// The corners are where the lines meet (the area's corners while there are no lines)
				DrawTestLine[] lines = task.Lines;
				// The bounding box of all lines in area units; lines spanning x 10..390 and y
				// 20..280 put the corners at (10,20), (390,20), (10,280) and (390,280).
				float left = lines.Length > 0 ? lines.Min(l => Math.Min(l.X1, l.X2)) : 0;
				float top = lines.Length > 0 ? lines.Min(l => Math.Min(l.Y1, l.Y2)) : 0;
				float right = lines.Length > 0 ? lines.Max(l => Math.Max(l.X1, l.X2)) : task.Width;
				float bottom = lines.Length > 0 ? lines.Max(l => Math.Max(l.Y1, l.Y2)) : task.Height;
				// Half the side of each corner square: the tolerance converted from area units to
				// screen pixels.
				float size = task.Tolerance * AreaBounds(task.Width, task.Height).Width / task.Width;
				foreach(KeyValuePair<DrawTestCorner, DrawTestState> corner in task.Corners) {
					// Any corner key that is neither right nor bottom lands at the top-left.
					bool isRight = corner.Key == DrawTestCorner.DTC_TOP_RIGHT_CORNER || corner.Key == DrawTestCorner.DTC_BOTTOM_RIGHT_CORNER;
					bool isBottom = corner.Key == DrawTestCorner.DTC_BOTTOM_LEFT_CORNER || corner.Key == DrawTestCorner.DTC_BOTTOM_RIGHT_CORNER;
					PointF at = FromArea(isRight ? right : left, isBottom ? bottom : top, task.Width, task.Height);
					using(Pen pen = new Pen(StateColor(corner.Value), 3)) {
						g.DrawRectangle(pen, at.X - size, at.Y - size, size * 2, size * 2);
					}
				}
				// The task's status text is drawn across the top, above everything else.
				TextRenderer.DrawText(g, task.Status, Font, new Rectangle(0, 10, ClientSize.Width, 40), ForeColor, TextFormatFlags.HorizontalCenter);
			}
		}

		/// <summary>
		/// Corner colour: pass is green, fail is red, and every other state is yellow.
		/// </summary>
		private static Color StateColor(DrawTestState state) {
			switch(state) {
				case DrawTestState.DTS_PASS:
					return Color.LimeGreen;
				case DrawTestState.DTS_FAIL:
					return Color.Red;
				default:
					return Color.Yellow;
			}
		}

		/// <summary>
		/// The colour of a line by the state the draw test gives it in words.
		/// </summary>
		private static Color StateColor(string status) {
			// Null counts as empty and so gives yellow. Lower-casing lets any casing match. "fail"
			// is tested first, so a status holding both words is red.
			string text = (status ?? String.Empty).ToLowerInvariant();
			if(text.Contains("fail")) {
				return Color.Red;
			}
			if(text.Contains("pass")) {
				return Color.LimeGreen;
			}
			return Color.Yellow;
		}
	}
}
