using System;

namespace Gardenor.Device.Client
{
	// <summary>
	// 读取控制板图像处理器命令参数信息的设置的接口。
	// </summary>
	public interface IDeviceImageProcessorCommandInformationSettingHelper : IDisposable
	{
		// <summary>
		// 图像处理器参数。
		// </summary>
		FieldInformation CameraQuality();
		// <summary>
		// 是否使用图像处理器的数值。
		// </summary>
		FieldInformation IsCameraQualityEffect();
	}
}
