namespace Gardenor.Device.Client
{
	// <summary>
	// FCB 的数据。
	// </summary>
	public sealed class FcbData
	{
		// <summary>
		// FCB 控制板参数。
		// </summary>
		public FcbParam Parameter;
		// <summary>
		// 图像处理器参数。
		// </summary>
		public byte[] Setting;

		// <summary>
		// 获取默认的 FCB 数据，每次返回新的实例。
		// </summary>
		public static FcbData Default
		{
			get
			{
				return new FcbData()
				{
					Parameter = FcbParam.Default,
					Setting = null
				};
			}
		}
	}
}
