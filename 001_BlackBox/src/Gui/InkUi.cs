using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BlackBox.Gui {
	/// <summary>
	/// A task screen the operator draws on with the mouse or by touch; the strokes are shown as ink and
	/// handed on in the units of the task's area.
	/// </summary>
	public abstract class InkUi : TaskUi {
		private readonly List<List<PointF>> strokes = new List<List<PointF>>();
		private List<PointF> stroke;

		/// <summary>
		/// The size of the task's area the strokes are given in.
		/// </summary>
		protected abstract Size Area { get; }

		protected virtual void OnStrokeDown(PointF point) {
		}

		protected virtual void OnStrokeMove(PointF point) {
		}

		protected virtual void OnStrokeUp(PointF point) {
		}

		protected void ClearInk() {
			strokes.Clear();
			stroke = null;
			Invalidate();
		}

		protected override void OnTaskChanged() {
			ClearInk();
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			if(e.Button != MouseButtons.Left) {
				return;
			}
			stroke = new List<PointF>();
			strokes.Add(stroke);
			PointF point = ToArea(e.Location, Area.Width, Area.Height);
			stroke.Add(point);
			OnStrokeDown(point);
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			if(stroke == null) {
				return;
			}
			PointF point = ToArea(e.Location, Area.Width, Area.Height);
			stroke.Add(point);
			OnStrokeMove(point);
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			if(stroke == null) {
				return;
			}
			PointF point = ToArea(e.Location, Area.Width, Area.Height);
			stroke.Add(point);
			stroke = null;
			OnStrokeUp(point);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Size area = Area;
			using(Pen ink = new Pen(Color.DeepSkyBlue, 3)) {
				foreach(List<PointF> s in strokes) {
					if(s.Count > 1) {
						e.Graphics.DrawLines(ink, s.ConvertAll(p => FromArea(p.X, p.Y, area.Width, area.Height)).ToArray());
					}
				}
			}
		}
	}
}
