using System;

namespace Gardenor.Device.Client
{
	// <summary>
	// 控制板图像处理器命令参数的信息。
	// </summary>
	public sealed class FieldInformation
	{
		// <summary>
		// 图像处理器返回的参数信息数据。
		// </summary>
		private readonly byte[] data;

		// <summary>
		// 初始化类的新实例。
		// </summary>
		// <param name="data">参数信息数据。</param>
		private FieldInformation(byte[] data)
		{
			this.data = data;
		}

		// <summary>
		// 根据图像处理器返回的数据创建参数信息。
		// </summary>
		// <param name="data">图像处理器返回的数据。</param>
		public static FieldInformation FromBytes(byte[] data)
		{
			// The reply is copied so that the information does not change with the caller's array.
			return new FieldInformation((byte[])data.Clone());
		}
	}
}
