using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Gardenor.Common.Controls
{
	/// <summary>
	/// A strip of columns, each painted in the color of its value. SetColor gives the color of a
	/// value; SetImage gives one value per column (columns past the end of the values stay blank).
	/// May be called from any thread.
	/// </summary>
	public class EnumerationValuePanel : Panel
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the EnumerationValuePanel class.
		/// </summary>
		public EnumerationValuePanel()
		{
			this.colors = new Dictionary<int, Color>();
			this.values = null;
			this.DoubleBuffered = true;
			this.ResizeRedraw = true;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Sets the color a value is painted in.
		/// </summary>
		/// <param name="value">The value</param>
		/// <param name="color">Its color</param>
		public void SetColor(int value, Color color)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Action<int, Color>(SetColor), value, color);
				return; // early exit
			}
			this.colors[value] = color;
			this.Invalidate();
		}

		/// <summary>
		/// Sets the value of each column; null blanks the strip.
		/// </summary>
		/// <param name="values">One value per column</param>
		public void SetImage(byte[] values)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Action<byte[]>(SetImage), new object[] { values });
				return; // early exit
			}
			this.values = values;
			this.Invalidate();
		}

		#endregion

		#region Override

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (this.values == null)
			{
				return; // nothing to draw
			}
			int count = Math.Min(this.values.Length, this.ClientSize.Width);
			int x = 0;
			while (x < count)
			{
				// Runs of the same value are filled at once.
				int start = x;
				byte value = this.values[x];
				while (x < count && this.values[x] == value)
				{
					x++;
				}
				Color color;
				if (this.colors.TryGetValue(value, out color))
				{
					using (SolidBrush brush = new SolidBrush(color))
					{
						e.Graphics.FillRectangle(brush, start, 0, x - start, this.ClientSize.Height);
					}
				}
			}
		}

		#endregion

		private Dictionary<int, Color> colors;
		private byte[] values;
	}
}
