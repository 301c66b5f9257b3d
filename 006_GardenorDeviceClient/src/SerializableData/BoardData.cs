using System.Xml.Serialization;

namespace Gardenor.Device.Client.SerializableData
{
	// <summary>
	// 控制板数据。
	// </summary>
	[System.Xml.Serialization.XmlInclude(typeof(CcbData))]
	[System.Xml.Serialization.XmlInclude(typeof(FcbData))]
	public abstract class BoardData
	{
		// <summary>
		// 获取控制板序列号。
		// </summary>
		public abstract BoardSN GetBoardSN();

		// <summary>
		// 控制板芯片的信息。
		// </summary>
		public ChipInformation ChipInformation { get; set; }
	}
	// <summary>
	// 控制板数据的描述类。
	// </summary>
	public sealed class BoardInformation
	{
		// <summary>
		// 控制板模块的标识。
		// </summary>
		public DeviceID DeviceID { get; set; }
		// <summary>
		// 控制板的备份数据。
		// </summary>
		public BoardData BoardData { get; set; }

		// <summary>
		// 获取控制板序列号。
		// </summary>
		public BoardSN GetBoardSN()
		{
			// Throws NullReferenceException if BoardData is not set; the serial number comes from
			// whichever derived type BoardData is.
			return BoardData.GetBoardSN();
		}
		// <summary>
		// 控制板芯片的信息。
		// </summary>
		public ChipInformation GetChipInformation()
		{
			// Also requires BoardData to be set.
			return BoardData.ChipInformation;
		}
	}
}
