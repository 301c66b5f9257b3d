namespace Gardenor.Device.Client
{
	// <summary>
	// 控制板图像处理器参数命令的标识。
	// </summary>
	// <remarks>
	// 读取命令的标识为偶数，对应的设置命令的标识为读取命令的标识加一。
	// </remarks>
	internal static class CommandIDSetting
	{
		// <summary>
		// 获取空的图像处理器命令信息。
		// </summary>
		public const byte GET_VOID = 0x10;
		// <summary>
		// 设置空的图像处理器命令信息。
		// </summary>
		public const byte SET_VOID = 0x11;
		// <summary>
		// 获取图像起始行。
		// </summary>
		public const byte GET_START_ROW = 0x12;
		// <summary>
		// 设置图像起始行。
		// </summary>
		public const byte SET_START_ROW = 0x13;
		// <summary>
		// 获取图像曝光。
		// </summary>
		public const byte GET_EXPOSURE = 0x14;
		// <summary>
		// 设置图像曝光。
		// </summary>
		public const byte SET_EXPOSURE = 0x15;
		// <summary>
		// 获取是否自动图像曝光。
		// </summary>
		public const byte GET_IS_AUTO_EXPOSURE = 0x16;
		// <summary>
		// 设置是否自动图像曝光。
		// </summary>
		public const byte SET_IS_AUTO_EXPOSURE = 0x17;
		// <summary>
		// 获取图像的有效边界。
		// </summary>
		public const byte GET_EDGE = 0x18;
		// <summary>
		// 设置图像的有效边界。
		// </summary>
		public const byte SET_EDGE = 0x19;
		// <summary>
		// 获取是否在图像中自动搜索有效区域。
		// </summary>
		public const byte GET_IS_AUTO_ACTIVE_POSITION = 0x1A;
		// <summary>
		// 设置是否在图像中自动搜索有效区域。
		// </summary>
		public const byte SET_IS_AUTO_ACTIVE_POSITION = 0x1B;
		// <summary>
		// 获取图像处理器的参数。
		// </summary>
		public const byte GET_CAMERA_QUALITY = 0x1C;
		// <summary>
		// 设置图像处理器的参数。
		// </summary>
		public const byte SET_CAMERA_QUALITY = 0x1D;
		// <summary>
		// 获取是否使用图像处理器的数值。
		// </summary>
		public const byte GET_IS_CAMERA_QUALITY_EFFECT = 0x1E;
		// <summary>
		// 设置是否使用图像处理器的数值。
		// </summary>
		public const byte SET_IS_CAMERA_QUALITY_EFFECT = 0x1F;
	}
}
