/*
 * Public entry point that groups three helpers for one device's image processor: direct commands,
 * commands through the cache, and command information. The constructor builds all three from the
 * same device manager and device identifier, and Dispose releases them in the same order.
 */
using System;

namespace Gardenor.Device.Client
{
	// <summary>
	// 控制板的图像处理器的封装类。
	// </summary>
	public sealed class DeviceImageProcessorHelper : IDisposable
	{
		// <summary>
		// 禁止使用本构造函数。
		// </summary>
		private DeviceImageProcessorHelper()
		{
			throw new ArgumentException();
		}
		// <summary>
		// 初始化类的新实例。
		// </summary>
		// <param name="dm">设备管理器。</param>
		// <param name="deviceID">设备标识。</param>
		public DeviceImageProcessorHelper(DeviceManager dm, DeviceID deviceID)
		{
			this.DirectCommand = new DeviceImageProcessorDirectCommandHelper(dm, deviceID);
			this.ByCacheCommand = new DeviceImageProcessorByCacheCommandHelper(dm, deviceID);
			this.CommandInformation = new DeviceImageProcessorCommandInformationHelper(dm, deviceID);
		}

		// <summary>
		// 释放当前实例使用的资源。
		// </summary>
		public void Dispose()
		{
			// Each nested helper in turn disposes its own Context and Setting members.
			this.DirectCommand.Dispose();
			this.ByCacheCommand.Dispose();
			this.CommandInformation.Dispose();
		}
		// <summary>
		// 获取控制板图像处理器直接命令操作的封装类。
		// </summary>
		public IDeviceImageProcessorDirectCommandHelper DirectCommand { get; private set; }
		// <summary>
		// 获取控制板图像处理器通过缓存命令操作的封装类。
		// </summary>
		public IDeviceImageProcessorByCacheCommandHelper ByCacheCommand { get; private set; }
		// <summary>
		// 获取控制板图像处理器命令信息的封装类。
		// </summary>
		public IDeviceImageProcessorCommandInformationHelper CommandInformation { get; private set; }
	}
}
