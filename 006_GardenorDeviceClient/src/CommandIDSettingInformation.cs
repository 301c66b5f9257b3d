namespace Gardenor.Device.Client
{
	// <summary>
	// 控制板图像处理器参数信息命令的标识。
	// </summary>
	internal static class CommandIDSettingInformation
	{
		// <summary>
		// 获取图像处理器的参数的信息。
		// </summary>
		public const byte GET_CAMERA_QUALITY = 0x2C;
		// <summary>
		// 获取是否使用图像处理器的数值的信息。
		// </summary>
		public const byte GET_IS_CAMERA_QUALITY_EFFECT = 0x2E;
	}
}
