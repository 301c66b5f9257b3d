using System;

namespace BlackBox.Core {
	/// <summary>
	/// Finds the touch screen and tells when it is selected, not found or removed; disposing it
	/// lets go of the touch screen and the driver.
	/// </summary>
	public interface IConnectionService : IDisposable {
		event DeviceEventHandler DeviceSelected;
		/// <summary>
		/// No touch screen answers; the device is null.
		/// </summary>
		event DeviceEventHandler DeviceNotFound;
		event DeviceEventHandler DeviceRemoved;

		/// <summary>
		/// Starts looking for the touch screen; calling it again does nothing.
		/// </summary>
		void Start();
	}
}
