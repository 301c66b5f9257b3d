namespace BlackBox.Core {
	/// <summary>
	/// Raised for a touch screen that was selected, not found or removed.
	/// </summary>
	public delegate void DeviceEventHandler(IDevice device);

	/// <summary>
	/// A touch screen under test; its name is the model it is looked up by.
	/// </summary>
	public interface IDevice {
		string Name { get; }
	}

	/// <summary>
	/// The touch screen as the driver knows it: the driver's instance number and the product name
	/// from its USB descriptor.
	/// </summary>
	public class TouchScreenDevice : IDevice {
		public uint Id { get; private set; }
		public string Name { get; private set; }

		public TouchScreenDevice(uint id, string name) {
			Id = id;
			Name = name;
		}
	}
}
