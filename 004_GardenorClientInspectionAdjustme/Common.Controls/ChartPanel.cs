using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gardenor.Common.Controls
{
	/// <summary>
	/// Draws two byte series (0 at the bottom, 255 at the top) over a grid; one point per pixel
	/// column, the series being stretched to the panel width. May be called from any thread.
	/// </summary>
	public class ChartPanel : Panel
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the ChartPanel class.
		/// </summary>
		public ChartPanel()
		{
			this.BackGroundColor = Color.White;
			this.Chart0Color = Color.Red;
			this.Chart1Color = Color.Blue;
			this.GridColor = Color.Gray;
			this.DoubleBuffered = true;
			this.ResizeRedraw = true;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Color of the plot area.
		/// </summary>
		public Color BackGroundColor { get; set; }

		/// <summary>
		/// Color of the first series.
		/// </summary>
		public Color Chart0Color { get; set; }

		/// <summary>
		/// Color of the second series.
		/// </summary>
		public Color Chart1Color { get; set; }

		/// <summary>
		/// Color of the grid lines.
		/// </summary>
		public Color GridColor { get; set; }

		#endregion

		#region Public Methods

		/// <summary>
		/// Sets the two series; either may be null.
		/// </summary>
		/// <param name="chart0">First series</param>
		/// <param name="chart1">Second series</param>
		public void SetChart(byte[] chart0, byte[] chart1)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Action<byte[], byte[]>(SetChart), chart0, chart1);
				return; // early exit
			}
			this.chart0 = chart0;
			this.chart1 = chart1;
			this.Invalidate();
		}

		#endregion

		#region Override

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int width = this.ClientSize.Width;
			int height = this.ClientSize.Height;
			if (width < 2 || height < 2)
			{
				return; // too small to draw
			}
			using (SolidBrush brush = new SolidBrush(this.BackGroundColor))
			{
				e.Graphics.FillRectangle(brush, 0, 0, width, height);
			}
			using (Pen pen = new Pen(this.GridColor))
			{
				// A line at every quarter of the value range and every 64 columns.
				for (int i = 1; i < 4; i++)
				{
					int y = height * i / 4;
					e.Graphics.DrawLine(pen, 0, y, width, y);
				}
				for (int x = 64; x < width; x += 64)
				{
					e.Graphics.DrawLine(pen, x, 0, x, height);
				}
			}
			DrawSeries(e.Graphics, this.chart1, this.Chart1Color, width, height);
			DrawSeries(e.Graphics, this.chart0, this.Chart0Color, width, height);
		}

		#endregion

		#region Private Methods

		private static void DrawSeries(Graphics g, byte[] series, Color color, int width, int height)
		{
			if (series == null || series.Length < 2)
			{
				return; // no line to draw
			}
			PointF[] points = new PointF[series.Length];
			for (int i = 0; i < series.Length; i++)
			{
				points[i] = new PointF(
					(float)i * (width - 1) / (series.Length - 1),
					(height - 1) - (float)series[i] * (height - 1) / 255f);
			}
			using (Pen pen = new Pen(color))
			{
				g.DrawLines(pen, points);
			}
		}

		#endregion

		private byte[] chart0;
		private byte[] chart1;
	}
}
