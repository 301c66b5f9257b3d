/*
 * Shows one grey image per camera of the device, captured afresh each time the window becomes
 * visible. CaptureRasters clears the stored images, registers OnRasterImage with the driver and
 * asks it for a capture. OnRasterImage turns each raster into a bitmap and stores it under the
 * camera's number. OnPaint stacks the stored images top to bottom. The images dictionary is locked
 * on both sides, and repaints are posted with BeginInvoke, so the callback can run on any thread.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using BlackBox.Core;
using Durian.Interop.Driver;

namespace BlackBox.Gui {
	/// <summary>
	/// Shows the pixel map of each camera of a device: one raster image per camera, captured by the driver
	/// each time the window is shown; closing it only hides it.
	/// </summary>
	public class PixMapForm : HidingForm {
		private readonly IDevice device;
		// Kept referenced for as long as the driver may call it
		private readonly RasterImageCallback rasterImageCallback;
		/// <summary>
		/// Keyed by camera number and sorted, so cameras are painted in ascending order.
		/// </summary>
		private readonly SortedDictionary<int, Bitmap> images = new SortedDictionary<int, Bitmap>();

		public PixMapForm(IDevice device) {
			this.device = device;
			this.rasterImageCallback = OnRasterImage;
			this.Text = "Pixel map - " + device.Name;
			this.ClientSize = new Size(800, 600);
			this.StartPosition = FormStartPosition.CenterScreen;
			this.BackColor = Color.Black;
			this.ForeColor = Color.White;
			this.DoubleBuffered = true;
		}

		protected override void OnVisibleChanged(EventArgs e) {
			base.OnVisibleChanged(e);
			// Each showing takes fresh images
			if(this.Visible) {
				CaptureRasters();
			}
		}

		/// <summary>
		/// Clearing first means a failed or partial capture never shows images from an earlier
		/// showing.
		/// </summary>
		private void CaptureRasters() {
			lock(images) {
				images.Clear();
			}
			DriverInterop.NWDriver_SetRasterImageCallback(rasterImageCallback, IntPtr.Zero);
			if(!DriverInterop.NWDriver_CaptureRasters(DeviceInstance, String.Empty, 1, false)) {
				MessageBox.Show(this, "The pixel map could not be captured from " + device.Name + ".", this.Text);
			}
			// Repaints even on failure, so the window then reads "No pixel map".
			Invalidate();
		}

		/// <summary>
		/// A device that is not a TouchScreenDevice is addressed as instance 0.
		/// </summary>
		private uint DeviceInstance {
			get {
				TouchScreenDevice touchScreen = device as TouchScreenDevice;
				return touchScreen != null ? touchScreen.Id : 0;
			}
		}

		private void OnRasterImage(uint instance, IntPtr param, byte camera, bool backlit, bool complete, IntPtr pixels, uint width, uint height) {
			// One byte per pixel, rows packed without padding; a 4 by 3 raster is 12 bytes.
			byte[] raster = new byte[width * height];
			Marshal.Copy(pixels, raster, 0, raster.Length);

			Bitmap image = new Bitmap((int)width, (int)height, PixelFormat.Format32bppRgb);
			BitmapData data = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
			int[] row = new int[width];
			for(int y = 0; y < height; y++) {
				for(int x = 0; x < width; x++) {
					byte v = raster[y * width + x];
					// The grey value goes into red, green and blue alike; 128 becomes 0x808080.
					row[x] = v << 16 | v << 8 | v;
				}
				// Rows are placed by the bitmap's stride, which may be wider than width times 4
				// bytes.
				Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, (int)width);
			}
			image.UnlockBits(data);

			lock(images) {
				// A later raster for the same camera replaces the earlier one.
				images[camera] = image;
			}
			// BeginInvoke needs a window handle, so before the handle exists no repaint is posted.
			if(this.IsHandleCreated && !this.IsDisposed) {
				this.BeginInvoke((MethodInvoker)Invalidate);
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			lock(images) {
				if(images.Count == 0) {
					e.Graphics.DrawString("No pixel map", Font, Brushes.White, 10, 10);
					return;
				}
				// Each camera gets an equal band; at 600 pixels high with two cameras, the images
				// are drawn 276 pixels tall at y 18 and y 318.
				int height = ClientSize.Height / images.Count;
				int row = 0;
				foreach(KeyValuePair<int, Bitmap> image in images) {
					e.Graphics.DrawString("Camera " + image.Key, Font, Brushes.White, 10, row * height + 2);
					// Nearest-neighbour scaling keeps each sensor pixel a sharp block instead of
					// blurring it.
					e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
					e.Graphics.DrawImage(image.Value, new Rectangle(10, row * height + 18, ClientSize.Width - 20, height - 24));
					row++;
				}
			}
		}
	}
}
