using System;
using System.Threading;

using BlackBox.Utilities.ExceptionHandling;
using Durian.Interop.Driver;
using Durian.Interop.TouchScreen;

namespace BlackBox.Core {
	/// <summary>
	/// The connection to the touch screen through the native driver: loads the driver, connects
	/// the touch screen at the first instance when one answers, and watches that it stays there.
	/// </summary>
	public class DriverConnectionService : IConnectionService {
		private const uint Instance = 0;
		/// <summary>
		/// How often the driver is asked whether the touch screen is (still) there.
		/// </summary>
		private const int PollInterval = 250;

		private readonly ManualResetEvent stopEvent = new ManualResetEvent(false);
		private Thread thread;

		public event DeviceEventHandler DeviceSelected;
		public event DeviceEventHandler DeviceNotFound;
		public event DeviceEventHandler DeviceRemoved;

		public void Start() {
			lock(stopEvent) {
				if(thread == null) {
					// The watch runs with the program's exception logging.
					thread = new Thread(() => ExceptionHandlers.RunWithExceptionLogging(Run));
					thread.IsBackground = true;
					thread.Start();
				}
			}
		}

		private void Run() {
			DriverInterop.NWDriver_Load();
			TouchScreenDevice device = null;
			bool notFoundTold = false;
			UsbDevice usbDevice;
			do {
				if(device == null) {
					if(DriverInterop.NWDriver_Setup(Instance) && DriverInterop.NWDriver_Connect(Instance)
						&& DriverInterop.NWDriver_GetUsbDevice(Instance, out usbDevice)) {
						device = new TouchScreenDevice(Instance, usbDevice.wstrProduct);
						notFoundTold = false;
						Raise(DeviceSelected, device);
					} else if(!notFoundTold) {
						notFoundTold = true;
						Raise(DeviceNotFound, null);
					}
				} else if(!DriverInterop.NWDriver_GetUsbDevice(device.Id, out usbDevice)) {
					DriverInterop.NWDriver_Disconnect();
					TouchScreenDevice removed = device;
					device = null;
					Raise(DeviceRemoved, removed);
				}
			} while(!stopEvent.WaitOne(PollInterval));

			if(device != null) {
				DriverInterop.NWDriver_Disconnect();
			}
			DriverInterop.NWDriver_Unload(true);
		}

		private static void Raise(DeviceEventHandler handler, IDevice device) {
			if(handler != null) {
				handler(device);
			}
		}

		public void Dispose() {
			stopEvent.Set();
			Thread running = thread;
			if(running != null && running != Thread.CurrentThread) {
				running.Join();
			}
		}
	}
}
