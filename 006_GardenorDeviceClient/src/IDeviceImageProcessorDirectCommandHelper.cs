using System;

namespace Gardenor.Device.Client
{
	// <summary>
	// 通过直接操作控制板图像处理器命令的封装类的接口。
	// </summary>
	public interface IDeviceImageProcessorDirectCommandHelper : IDisposable
	{
		// <summary>
		// 获取控制板图像处理器命令上下文控制板封装类。
		// </summary>
		IDeviceImageProcessorCommandContextHelper Context { get; }
		// <summary>
		// 获取控制板图像处理器命令控制板封装类。
		// </summary>
		IDeviceImageProcessorCommandSettingHelper Setting { get; }
	}
}
