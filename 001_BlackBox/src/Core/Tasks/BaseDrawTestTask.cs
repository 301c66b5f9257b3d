using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Xml.Linq;

using Durian.Interop.DrawTest;
using Durian.Interop.TouchScreen;

namespace BlackBox.Core.Tasks {
	/// <summary>
	/// One line of the draw test, in the test's active area, with the state the draw test gives it.
	/// </summary>
	public class DrawTestLine {
		public float X1 { get; internal set; }
		public float Y1 { get; internal set; }
		public float X2 { get; internal set; }
		public float Y2 { get; internal set; }
		public string Status { get; internal set; }
	}

	/// <summary>
	/// The draw test of the touch screen: the native draw test shows its lines and corners, the
	/// operator draws over them on the task's Ui (fed in through TouchDown/TouchMove/TouchUp), and
	/// the draw test judges the strokes.
	/// </summary>
	public class BaseDrawTestTask : BaseTask {
		private readonly object sync = new object();
		private readonly List<DrawTestLine> lines = new List<DrawTestLine>();
		private readonly Dictionary<DrawTestCorner, DrawTestState> corners = new Dictionary<DrawTestCorner, DrawTestState>();
		private readonly ManualResetEvent completeEvent = new ManualResetEvent(false);
		private uint deviceId;
		private uint error;

		// The native draw test holds these until it ends, so they live as long as the task.
		private readonly DrawTestCornerStatusCallback cornerCallback;
		private readonly DrawTestMsgCallback msgCallback;
		private readonly DrawTestLineCallback lineCallback;
		private readonly DrawTestClearCallback clearCallback;
		private readonly DrawTestCompletePointerCallback completeCallback;

		/// <summary>
		/// The size of the active area the lines and touches are given in.
		/// </summary>
		public int Width { get; private set; }
		public int Height { get; private set; }
		/// <summary>
		/// How far (in the active area's units) a stroke may stray from a line.
		/// </summary>
		public int Tolerance { get; private set; }
		/// <summary>
		/// The draw test's last message to the operator.
		/// </summary>
		public string Status { get; private set; }

		public BaseDrawTestTask(XElement element)
			: base(element) {
			Width = (int)ReadNumber(element, "width", 1920);
			Height = (int)ReadNumber(element, "height", 1080);
			Tolerance = (int)ReadNumber(element, "tolerance", 30);
			Status = string.Empty;

			cornerCallback = OnCornerStatus;
			msgCallback = OnMsg;
			lineCallback = OnLine;
			clearCallback = OnClear;
			completeCallback = OnComplete;
		}

		public DrawTestLine[] Lines {
			get {
				lock(sync) {
					return lines.ToArray();
				}
			}
		}

		public Dictionary<DrawTestCorner, DrawTestState> Corners {
			get {
				lock(sync) {
					return new Dictionary<DrawTestCorner, DrawTestState>(corners);
				}
			}
		}

		protected override TaskResult Run(ExecutionEnvironment environment) {
			deviceId = environment.DeviceId;
			error = 0;
			completeEvent.Reset();
			lock(sync) {
				lines.Clear();
				corners.Clear();
			}

			DrawTestSettings settings = new DrawTestSettings();
			uint size = (uint)Marshal.SizeOf(typeof(DrawTestSettings));
			DrawTestInterop.NWDrawTest_GetSettings(ref settings, ref size);
			settings.nActiveAreaX = (ushort)Width;
			settings.nActiveAreaY = (ushort)Height;
			settings.nTolerance = (uint)Tolerance;
			DrawTestInterop.NWDrawTest_SetSettings(ref settings, size);

			if(!DrawTestInterop.NWDrawTest_Start(deviceId, null, cornerCallback, null, null, null, msgCallback, lineCallback, clearCallback, completeCallback)) {
				Message = "The draw test could not be started.";
				return TaskResult.Fail;
			}
			OnCurrent();

			bool completed = WaitFor(completeEvent);
			bool passed = completed && error == (uint)DurianError.E_NONE && DrawTestInterop.NWDrawTest_CheckIfPass(deviceId);
			DrawTestInterop.NWDrawTest_End(deviceId);

			if(!completed) {
				return TaskResult.Abort;
			}
			if(!passed) {
				Message = string.Format("Draw test failed: {0}", Status);
				return TaskResult.Fail;
			}
			return TaskResult.Pass;
		}

		public void TouchDown(int x, int y) {
			DrawTestInterop.NWDrawTest_TouchDown(deviceId, (uint)Math.Max(x, 0), (uint)Math.Max(y, 0));
		}

		public void TouchMove(int x, int y) {
			DrawTestInterop.NWDrawTest_TouchMove(deviceId, (uint)Math.Max(x, 0), (uint)Math.Max(y, 0));
		}

		public void TouchUp(int x, int y) {
			DrawTestInterop.NWDrawTest_TouchUp(deviceId, (uint)Math.Max(x, 0), (uint)Math.Max(y, 0));
		}

		private void OnCornerStatus(uint id, DrawTestCorner corner, DrawTestState state) {
			lock(sync) {
				corners[corner] = state;
			}
			OnCurrent();
		}

		private void OnMsg(uint id, IntPtr msg, int msgLength) {
			Status = Marshal.PtrToStringUni(msg, msgLength);
			OnCurrent();
		}

		private void OnLine(uint id, float x1, float y1, float x2, float y2, IntPtr wstrLine, int lineLength) {
			string status = Marshal.PtrToStringUni(wstrLine, lineLength);
			lock(sync) {
				DrawTestLine line = lines.Find(l => l.X1 == x1 && l.Y1 == y1 && l.X2 == x2 && l.Y2 == y2);
				if(line == null) {
					line = new DrawTestLine { X1 = x1, Y1 = y1, X2 = x2, Y2 = y2 };
					lines.Add(line);
				}
				line.Status = status;
			}
			OnCurrent();
		}

		private void OnClear(uint id) {
			lock(sync) {
				lines.Clear();
			}
			OnCurrent();
		}

		private void OnComplete(uint id, uint eError, IntPtr errorBuffer, uint errorBufferSize) {
			error = eError;
			completeEvent.Set();
		}
	}
}
