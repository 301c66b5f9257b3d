using System;

namespace Gardenor.Device.Client
{
	// <summary>
	// 控制板图像处理器命令信息的封装类。
	// </summary>
	internal class DeviceImageProcessorCommandInformationHelper : IDeviceImageProcessorCommandInformationHelper
	{
		// <summary>
		// 禁止使用本构造函数。
		// </summary>
		private DeviceImageProcessorCommandInformationHelper()
		{
			// Throws so that an instance is always built with the device it describes.
			throw new ArgumentException();
		}
		// <summary>
		// 初始化类的新实例。
		// </summary>
		// <param name="dm">设备管理器。</param>
		// <param name="deviceID">设备标识。</param>
		public DeviceImageProcessorCommandInformationHelper(DeviceManager dm, DeviceID deviceID)
		{
			// Both information helpers are bound to the same manager and device identifier.
			this.Context = new DeviceImageProcessorCommandInformationContextHelper(dm, deviceID);
			this.Setting = new DeviceImageProcessorCommandInformationSettingHelper(dm, deviceID);
		}

		// <summary>
		// 释放当前实例使用的资源。
		// </summary>
		public void Dispose()
		{
			// Each owned helper is disposed once, the context helper first.
			this.Context.Dispose();
			this.Setting.Dispose();
		}
		// <summary>
		// 获取控制板图像处理器命令上下文控制板信息的封装类。
		// </summary>
		public IDeviceImageProcessorCommandInformationContextHelper Context { get; private set; }
		// <summary>
		// 获取控制板图像处理器命令控制板信息的封装类。
		// </summary>
		public IDeviceImageProcessorCommandInformationSettingHelper Setting { get; private set; }
	}
}
