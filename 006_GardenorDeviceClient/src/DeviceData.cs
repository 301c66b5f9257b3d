namespace Gardenor.Device.Client
{
	// <summary>
	// 整个设备（CCB 及全部 FCB）的数据。
	// </summary>
	public sealed class DeviceData
	{
		// <summary>
		// CCB 数据。
		// </summary>
		public CcbData CcbData;
		// <summary>
		// FCB 数据集合，与设备管理器的设备标识集合一一对应。
		// </summary>
		public FcbData[] FcbDataCollection;

		// <summary>
		// 获取默认的设备数据，每次返回新的实例。
		// </summary>
		public static DeviceData Default
		{
			get
			{
				return new DeviceData()
				{
					CcbData = CcbData.Default,
					FcbDataCollection = new FcbData[0]
				};
			}
		}
	}
}
