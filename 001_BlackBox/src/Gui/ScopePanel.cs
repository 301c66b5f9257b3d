using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using BlackBox.Core;
using Durian.Interop.Driver;

namespace BlackBox.Gui {
	/// <summary>
	/// Plots the raw camera waveforms (scopes) the driver streams for the selected device: one plot per
	/// camera, the backlit and the unlit waveform over each other.
	/// </summary>
	public class ScopePanel : Control {
		private IDevice device;
		// Kept referenced for as long as the driver may call it
		private readonly RawWaveformsCallback waveformsCallback;
		// Latest waveform per camera and lighting, copied out of the driver's buffer
		private readonly SortedDictionary<int, byte[]>[] waveforms = { new SortedDictionary<int, byte[]>(), new SortedDictionary<int, byte[]>() };
		private readonly object waveformsLock = new object();

		public ScopePanel() {
			this.DoubleBuffered = true;
			this.BackColor = Color.Black;
			this.ForeColor = Color.White;
			waveformsCallback = OnRawWaveforms;
		}

		public ExecutionEnvironment ExecutionEnvironment { get; set; }

		/// <summary>
		/// The device whose scopes are shown; setting it starts the driver's waveform stream, null stops it.
		/// </summary>
		public IDevice Device {
			get { return device; }
			set {
				device = value;
				if(device != null) {
					DriverInterop.NWDriver_SetRawWaveformsCallback(waveformsCallback, IntPtr.Zero);
				} else {
					ClearDeviceCallback();
				}
			}
		}

		/// <summary>
		/// Stops the driver's waveform stream and forgets the waveforms shown.
		/// </summary>
		public void ClearDeviceCallback() {
			DriverInterop.NWDriver_SetRawWaveformsCallback(null, IntPtr.Zero);
			lock(waveformsLock) {
				waveforms[0].Clear();
				waveforms[1].Clear();
			}
			RequestPaint();
		}

		private void OnRawWaveforms(uint instance, IntPtr param, byte camera, bool backlit, IntPtr pixels, uint count) {
			byte[] waveform = new byte[count];
			Marshal.Copy(pixels, waveform, 0, (int)count);
			lock(waveformsLock) {
				waveforms[backlit ? 1 : 0][camera] = waveform;
			}
			RequestPaint();
		}

		private void RequestPaint() {
			if(this.IsHandleCreated && !this.IsDisposed && this.Visible) {
				this.BeginInvoke((MethodInvoker)Invalidate);
			}
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			Graphics g = e.Graphics;
			lock(waveformsLock) {
				SortedSet<int> cameras = new SortedSet<int>(waveforms[0].Keys);
				cameras.UnionWith(waveforms[1].Keys);
				if(cameras.Count == 0) {
					g.DrawString(device == null ? "No device connected" : "Waiting for scope data", Font, Brushes.White, 10, 10);
					return;
				}

				int height = ClientSize.Height / cameras.Count;
				int row = 0;
				foreach(int camera in cameras) {
					Rectangle plot = new Rectangle(40, row * height + 18, ClientSize.Width - 50, height - 24);
					g.DrawRectangle(Pens.DimGray, plot);
					g.DrawString("Camera " + camera, Font, Brushes.White, 40, row * height + 2);
					DrawWaveform(g, plot, waveforms[0], camera, Pens.DeepSkyBlue);
					DrawWaveform(g, plot, waveforms[1], camera, Pens.Yellow);
					row++;
				}
			}
		}

		private static void DrawWaveform(Graphics g, Rectangle plot, SortedDictionary<int, byte[]> waveforms, int camera, Pen pen) {
			byte[] waveform;
			if(!waveforms.TryGetValue(camera, out waveform) || waveform.Length < 2) {
				return;
			}
			PointF[] points = new PointF[waveform.Length];
			for(int i = 0; i < waveform.Length; i++) {
				points[i] = new PointF(plot.Left + i * (float)plot.Width / (waveform.Length - 1), plot.Bottom - waveform[i] * (float)plot.Height / 255);
			}
			g.DrawLines(pen, points);
		}
	}
}
