using System;

namespace Gardenor.Device.Client
{
	// <summary>
	// 控制板图像处理器命令上下文信息的接口。
	// </summary>
	public interface IDeviceImageProcessorCommandInformationContextHelper : IDisposable
	{
	}
}
