using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Gardenor.Common.Controls
{
	/// <summary>
	/// Shows an 8-bit gray image, one byte a pixel, rows the panel's width long. The image is the
	/// panel's background, so child controls with a transparent back color are drawn over it.
	/// May be called from any thread.
	/// </summary>
	public class GrayImagePanel : Panel
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the GrayImagePanel class.
		/// </summary>
		public GrayImagePanel()
		{
			this.DoubleBuffered = true;
			this.BackgroundImageLayout = ImageLayout.None;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Shows the pixels; null clears the image.
		/// </summary>
		/// <param name="pixels">Gray values, row by row, the panel's width to a row</param>
		public void SetImage(byte[] pixels)
		{
			if (this.InvokeRequired)
			{
				this.BeginInvoke(new Action<byte[]>(SetImage), new object[] { pixels });
				return; // early exit
			}
			Image old = this.BackgroundImage;
			int width = this.ClientSize.Width;
			if (pixels == null || width <= 0 || pixels.Length < width)
			{
				this.BackgroundImage = null;
			}
			else
			{
				this.BackgroundImage = ToBitmap(pixels, width, pixels.Length / width);
			}
			if (old != null)
			{
				old.Dispose();
			}
		}

		#endregion

		#region Private Methods

		private static Bitmap ToBitmap(byte[] pixels, int width, int height)
		{
			Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
			BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
			try
			{
				byte[] row = new byte[data.Stride];
				for (int y = 0; y < height; y++)
				{
					for (int x = 0; x < width; x++)
					{
						byte gray = pixels[y * width + x];
						row[x * 3] = gray;
						row[x * 3 + 1] = gray;
						row[x * 3 + 2] = gray;
					}
					Marshal.Copy(row, 0, new IntPtr(data.Scan0.ToInt64() + (long)y * data.Stride), data.Stride);
				}
			}
			finally
			{
				bitmap.UnlockBits(data);
			}
			return bitmap;
		}

		#endregion
	}
}
