namespace Gardenor.Device.Client
{
	// <summary>
	// 控制板图像处理器上下文命令的标识。
	// </summary>
	// <remarks>
	// 上下文命令的标识为对应参数命令（CommandIDSetting）的标识加 0x40；
	// 0x70 起的命令只读，读取最近一次处理的图像的结果。
	// </remarks>
	internal static class CommandIDContext
	{
		// <summary>
		// 获取图像起始行。
		// </summary>
		public const byte GET_START_ROW = 0x52;
		// <summary>
		// 设置图像起始行。
		// </summary>
		public const byte SET_START_ROW = 0x53;
		// <summary>
		// 获取图像曝光。
		// </summary>
		public const byte GET_EXPOSURE = 0x54;
		// <summary>
		// 设置图像曝光。
		// </summary>
		public const byte SET_EXPOSURE = 0x55;
		// <summary>
		// 获取图像的有效边界。
		// </summary>
		public const byte GET_EDGE = 0x58;
		// <summary>
		// 设置图像的有效边界。
		// </summary>
		public const byte SET_EDGE = 0x59;
		// <summary>
		// 获取有效区域内每列的最大值。
		// </summary>
		public const byte GET_ACTIVE_INNER_MAX = 0x70;
		// <summary>
		// 获取参考区域内每列的最大值。
		// </summary>
		public const byte GET_REFERENCE_INNER_MAX = 0x71;
		// <summary>
		// 获取图像处理器算法的输出。
		// </summary>
		public const byte GET_ALGORITHM_OUTPUT = 0x72;
		// <summary>
		// 获取当前上下文对应的图像处理器参数。
		// </summary>
		public const byte GET_CURRENT_SETTING = 0x73;
		// <summary>
		// 获取每列有效区域的位置和宽度。
		// </summary>
		public const byte GET_ACTIVE_POSITION_AND_WIDTH = 0x74;
	}
}
