using System;

namespace Gardenor.Device.Client
{
	// <summary>
	// 控制板图像处理器命令信息的封装类的接口。
	// </summary>
	public interface IDeviceImageProcessorCommandInformationHelper : IDisposable
	{
		// <summary>
		// 获取控制板图像处理器命令上下文控制板信息的封装类。
		// </summary>
		IDeviceImageProcessorCommandInformationContextHelper Context { get; }
		// <summary>
		// 获取控制板图像处理器命令控制板信息的封装类。
		// </summary>
		IDeviceImageProcessorCommandInformationSettingHelper Setting { get; }
	}
}
