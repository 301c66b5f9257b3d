using System;

namespace Gardenor.Device.Client
{
	// <summary>
	// 控制板图像处理器命令上下文的封装类。
	// </summary>
	internal partial class DeviceImageProcessorByCacheCommandContextHelper : IDeviceImageProcessorCommandContextHelper
	{
		// <summary>
		// 设备管理器。
		// </summary>
		private readonly DeviceManager dm;
		// <summary>
		// 设备标识。
		// </summary>
		private readonly DeviceID deviceID;

		// <summary>
		// 禁止使用本构造函数。
		// </summary>
		private DeviceImageProcessorByCacheCommandContextHelper()
		{
			// Throws so that an instance can only be made through the constructor that takes a
			// device manager and a device identifier.
			throw new ArgumentException();
		}
		// <summary>
		// 初始化类的新实例。
		// </summary>
		// <param name="dm">设备管理器。</param>
		// <param name="deviceID">设备标识。</param>
		public DeviceImageProcessorByCacheCommandContextHelper(DeviceManager dm, DeviceID deviceID)
		{
			// Both values are only stored here; this class holds no other state and its Dispose
			// releases nothing.
			this.dm = dm;
			this.deviceID = deviceID;
		}

		// <summary>
		// 释放使用的资源。
		// </summary>
		public void Dispose()
		{
		}
	}
}
