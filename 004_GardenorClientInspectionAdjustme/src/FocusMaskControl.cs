using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gardenor.Client.InspectionAdjustmentTool
{
	/// <summary>
	/// Drawn over the camera image: the left and right edges as vertical lines and the active area
	/// of each column (top and bottom row) as two lines. The column arrays are stretched to the
	/// control's width. May be called from any thread.
	/// </summary>
	public class FocusMaskControl : Control
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the FocusMaskControl class.
		/// </summary>
		public FocusMaskControl()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
			this.ActivePositionColor = Color.Red;
			this.EdgeColor = Color.Yellow;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Color of the active area lines.
		/// </summary>
		public Color ActivePositionColor { get; set; }

		/// <summary>
		/// Color of the edge lines.
		/// </summary>
		public Color EdgeColor { get; set; }

		#endregion

		#region Public Methods

		/// <summary>
		/// Sets the edges and the active area; top and bottom may be null (no active area drawn).
		/// </summary>
		/// <param name="leftEdge">Left edge column</param>
		/// <param name="rightEdge">Right edge column</param>
		/// <param name="top">Top row of each column</param>
		/// <param name="bottom">Bottom row of each column</param>
		public void SetFocus(ushort leftEdge, ushort rightEdge, byte[] top, byte[] bottom)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Action<ushort, ushort, byte[], byte[]>(SetFocus), leftEdge, rightEdge, top, bottom);
				return; // early exit
			}
			this.leftEdge = leftEdge;
			this.rightEdge = rightEdge;
			this.top = top;
			this.bottom = bottom;
			this.Invalidate();
		}

		#endregion

		#region Override

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int height = this.ClientSize.Height;
			using (Pen pen = new Pen(this.ActivePositionColor))
			{
				DrawColumns(e.Graphics, pen, this.top);
				DrawColumns(e.Graphics, pen, this.bottom);
			}
			using (Pen pen = new Pen(this.EdgeColor))
			{
				e.Graphics.DrawLine(pen, this.leftEdge, 0, this.leftEdge, height);
				e.Graphics.DrawLine(pen, this.rightEdge, 0, this.rightEdge, height);
			}
		}

		#endregion

		#region Private Methods

		private void DrawColumns(Graphics g, Pen pen, byte[] rows)
		{
			if (rows == null || rows.Length < 2)
			{
				return; // no line to draw
			}
			int width = this.ClientSize.Width;
			PointF[] points = new PointF[rows.Length];
			for (int i = 0; i < rows.Length; i++)
			{
				points[i] = new PointF((float)i * width / rows.Length, rows[i]);
			}
			g.DrawLines(pen, points);
		}

		#endregion

		private ushort leftEdge;
		private ushort rightEdge;
		private byte[] top;
		private byte[] bottom;
	}
}
