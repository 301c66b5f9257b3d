namespace Gardenor.Device.Client.SerializableData
{
	// <summary>
	// FCB 数据描述类。
	// </summary>
	public sealed class FcbData : BoardData
	{
		// <summary>
		// FCB 控制板参数。
		// </summary>
		public FcbParam Parameter { get; set; }
		// <summary>
		// 算法参数。
		// </summary>
		public byte[] Setting { get; set; }

		// <summary>
		// 获取控制板序列号。
		// </summary>
		public override BoardSN GetBoardSN()
		{
			// The FCB parameter block holds no serial number, so an FCB reports an empty one.
			return new BoardSN();
		}
	}
}
