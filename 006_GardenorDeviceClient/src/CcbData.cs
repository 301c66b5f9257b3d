namespace Gardenor.Device.Client
{
	// <summary>
	// CCB 的数据。
	// </summary>
	public sealed class CcbData
	{
		// <summary>
		// CCB 控制板参数。
		// </summary>
		public CcbParam Parameter;

		// <summary>
		// 获取默认的 CCB 数据，每次返回新的实例。
		// </summary>
		public static CcbData Default
		{
			get
			{
				return new CcbData()
				{
					Parameter = CcbParam.Default
				};
			}
		}
	}
}
