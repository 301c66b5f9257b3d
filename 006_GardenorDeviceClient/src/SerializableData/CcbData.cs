namespace Gardenor.Device.Client.SerializableData
{
	// <summary>
	// CCB 数据描述类。
	// </summary>
	public sealed class CcbData : BoardData
	{
		// <summary>
		// CCB 控制板参数。
		// </summary>
		public CcbParam Parameter { get; set; }
		// <summary>
		// 算法参数。
		// </summary>
		public byte[] Setting { get; set; }

		// <summary>
		// 获取控制板序列号。
		// </summary>
		public override BoardSN GetBoardSN()
		{
			// Throws NullReferenceException if Parameter is null, for example on an instance built
			// by deserializing data that lacks it.
			return this.Parameter.BoardSN;
		}
	}
}
