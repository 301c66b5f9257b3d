using System;

namespace Gardenor.Device.Client
{
	// <summary>
	// 通过直接操作控制板图像处理器命令的封装类。
	// </summary>
	internal class DeviceImageProcessorDirectCommandHelper : IDeviceImageProcessorDirectCommandHelper
	{
		// <summary>
		// 禁止使用本构造函数。
		// </summary>
		private DeviceImageProcessorDirectCommandHelper()
		{
			// Throws so that the direct helper is always tied to one device manager and one device
			// identifier.
			throw new ArgumentException();
		}
		// <summary>
		// 初始化类的新实例。
		// </summary>
		// <param name="dm">设备管理器。</param>
		// <param name="deviceID">设备标识。</param>
		public DeviceImageProcessorDirectCommandHelper(DeviceManager dm, DeviceID deviceID)
		{
			// The context helper and setting helper are created together and share the same
			// device.
			this.Context = new DeviceImageProcessorDirectCommandContextHelper(dm, deviceID);
			this.Setting = new DeviceImageProcessorDirectCommandSettingHelper(dm, deviceID);
		}

		// <summary>
		// 释放当前实例使用的资源。
		// </summary>
		public void Dispose()
		{
			// Disposes both owned helpers; they are created only in the constructor and never
			// replaced.
			this.Context.Dispose();
			this.Setting.Dispose();
		}
		// <summary>
		// 获取控制板图像处理器命令上下文控制板封装类。
		// </summary>
		public IDeviceImageProcessorCommandContextHelper Context { get; private set; }
		// <summary>
		// 获取控制板图像处理器命令控制板封装类。
		// </summary>
		public IDeviceImageProcessorCommandSettingHelper Setting { get; private set; }
	}
}
