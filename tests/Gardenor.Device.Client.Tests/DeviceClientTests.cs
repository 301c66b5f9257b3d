/*
 * Checks the client helpers built on DeviceManager: the by-cache and direct command sets of
 * DeviceImageProcessorHelper, the whole-device load and save of DeviceStorageHelper, and the XML
 * round trip of board data. Each device test opens the first enumerated device and confirms its
 * four camera boards. Each then writes through one path and reads back through another, so a pass
 * shows that both paths reach the same store.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Gardenor.Device;
using Gardenor.Device.Client;
using Xunit;
using Xml = Gardenor.Device.Client.SerializableData;

namespace Gardenor.Device.Client.Tests
{
	// The Briteria.dll stand-in keeps one frame per process, so every test here runs in one class
	// (one xunit collection, never in parallel), and the tests that change a camera board each
	// take a board of their own (the whole-device save changes only the first).
	public class DeviceClientTests
	{
		static DeviceClientTests()
		{
			// DeviceManager.Create() refuses any other environment.
			Environment.SetEnvironmentVariable("PROCESSOR_ARCHITECTURE", "x86");
		}

		private static DeviceManager OpenDevice()
		{
			DeviceManager dm = DeviceManager.Create();
			dm.Open(DeviceManager.EnumDevices()[0]);
			// Every test here expects the frame's four camera boards.
			Assert.Equal(4, dm.DeviceCount);
			return dm;
		}

		[Fact]
		public void ByCacheHelperKeepsSettingAndContextApart()
		{
			using (DeviceManager dm = OpenDevice())
			using (DeviceImageProcessorHelper helper = new DeviceImageProcessorHelper(dm, dm.DeviceIDCollection[3]))
			{
				byte[] setting, context;
				helper.ByCacheCommand.GetSetting(out setting);
				helper.ByCacheCommand.GetContext(out context);
				// Setting and context get different masks (a zero byte becomes 0x5A in one and
				// 0xA5 in the other), so swapping the two stores would fail the checks.
				byte[] newSetting = setting.Select(b => (byte)(b ^ 0x5A)).ToArray();
				byte[] newContext = context.Select(b => (byte)(b ^ 0xA5)).ToArray();

				helper.ByCacheCommand.SetSetting(newSetting);
				helper.ByCacheCommand.SetContext(newContext);

				helper.ByCacheCommand.GetSetting(out setting);
				helper.ByCacheCommand.GetContext(out context);
				Assert.Equal(newSetting, setting);
				Assert.Equal(newContext, context);
			}
		}

		[Fact]
		public void SettingSavedByCacheIsReadDirectly()
		{
			// The FCB panel's "save setting" job, then its "load setting" job.
			using (DeviceManager dm = OpenDevice())
			using (DeviceImageProcessorHelper helper = new DeviceImageProcessorHelper(dm, dm.DeviceIDCollection[1]))
			{
				ushort startRow, left, right;
				helper.DirectCommand.Setting.GetStartRow(out startRow);
				// Toggles between 100 and 120, so the new start row always differs from the stored
				// one.
				ushort newStartRow = (ushort)(startRow == 100 ? 120 : 100);

				// The cache is loaded from the board before the edits and saved afterwards; the
				// direct reads that follow go to the board.
				helper.ByCacheCommand.LoadSetting();
				helper.ByCacheCommand.Setting.SetStartRow(newStartRow, null);
				helper.ByCacheCommand.Setting.SetEdge(12, 300, null);
				helper.ByCacheCommand.SaveSetting();

				helper.DirectCommand.Setting.GetStartRow(out startRow);
				helper.DirectCommand.Setting.GetEdge(out left, out right);
				Assert.Equal(newStartRow, startRow);
				Assert.Equal(12, left);
				Assert.Equal(300, right);
			}
		}

		[Fact]
		public void PreviewedContextIsSavedAsSetting()
		{
			// The FCB panel's preview job (apply start row, edges and exposure to the live context,
			// capture, read the results back), then its "save as setting" job.
			using (DeviceManager dm = OpenDevice())
			using (DeviceImageProcessorHelper helper = new DeviceImageProcessorHelper(dm, dm.DeviceIDCollection[2]))
			{
				DeviceID id = dm.DeviceIDCollection[2];
				byte exposure;
				ushort left, right;
				helper.DirectCommand.Context.GetExposure(out exposure);
				// The byte cast wraps on overflow: an exposure of 250 becomes 1.
				byte newExposure = (byte)(exposure + 7);
				int reports = 0;

				// The callback counts the progress reports of the write.
				helper.DirectCommand.Context.SetExposure(newExposure, (c, m) => reports++);
				helper.DirectCommand.Context.SetEdge(20, 280);
				dm.CaptureImage(id);
				// Capture and processing fill the live context that the reads below return.
				dm.ProcessImage(id);

				byte[] positions, setting;
				helper.DirectCommand.Context.GetExposure(out exposure);
				helper.DirectCommand.Context.GetEdge(out left, out right);
				helper.DirectCommand.Context.GetActivePositionAndWidth(out positions);
				helper.DirectCommand.Context.GetCurrentSetting(out setting);
				Assert.Equal(newExposure, exposure);
				Assert.Equal(20, left);
				Assert.Equal(280, right);
				Assert.True(reports > 0);
				ushort width, height;
				dm.GetImageSize(id, out width, out height);
				// Two bytes of positions for each column of the image width.
				Assert.Equal(width * 2, positions.Length);

				// The live setting is written as the board setting, after which the stored
				// exposure and edges equal the previewed ones.
				dm.SetSetting(id, setting, null);
				helper.DirectCommand.Setting.GetExposure(out exposure);
				helper.DirectCommand.Setting.GetEdge(out left, out right);
				Assert.Equal(newExposure, exposure);
				Assert.Equal(20, left);
				Assert.Equal(280, right);
			}
		}

		[Fact]
		public void WholeDeviceSavedIsLoadedBack()
		{
			using (DeviceManager dm = OpenDevice())
			using (DeviceStorageHelper storage = new DeviceStorageHelper(dm))
			{
				// -1 means the progress callback never ran.
				int last = -1, max = -1;
				DeviceData dd = storage.LoadDeviceData(null);
				Assert.Equal(dm.DeviceCount, dd.FcbDataCollection.Length);
				byte[] setting = dd.FcbDataCollection[0].Setting;
				for (int i = 0; i < setting.Length; i++)
				{
					// Each byte is shifted by its index plus one, wrapping at 256, so the saved
					// setting differs from the one loaded.
					setting[i] = (byte)(setting[i] + i + 1);
				}

				storage.SaveDeviceData(dd, (c, m) => { last = c; max = m; });
				DeviceData loaded = storage.LoadDeviceData(null);

				Assert.Equal(setting, loaded.FcbDataCollection[0].Setting);
				// 200 progress steps per camera board: 800 for four boards.
				Assert.Equal(dm.DeviceCount * 200, max);
				Assert.InRange(last, 1, max);
			}
		}

		[Fact]
		public void SaveDeviceDataRefusesIncompleteData()
		{
			using (DeviceManager dm = OpenDevice())
			using (DeviceStorageHelper storage = new DeviceStorageHelper(dm))
			{
				DeviceData dd = storage.LoadDeviceData(null);
				// A board without its setting is refused with ArgumentException.
				dd.FcbDataCollection[0].Setting = null;
				Assert.Throws<ArgumentException>(() => storage.SaveDeviceData(dd, null));

				// So is a board count that does not match the device.
				dd.FcbDataCollection = new FcbData[dm.DeviceCount + 1];
				Assert.Throws<ArgumentException>(() => storage.SaveDeviceData(dd, null));
			}
		}

		[Fact]
		public void BoardDataRoundTripsThroughXml()
		{
			CcbParam ccbParam = CcbParam.Default;
			ccbParam.BoardSN.Value = "SN-0042";
			Xml.BoardData[] boards =
			{
				new Xml.CcbData() { Parameter = ccbParam, Setting = new byte[] { 1, 2, 3 } },
				new Xml.FcbData() { Parameter = FcbParam.Default, Setting = new byte[] { 9, 8, 7, 6 } }
			};
			// Chip information is set on the FCB entry only, to check that it survives
			// serialization.
			boards[1].ChipInformation = new ChipInformation() { UID = "CHIP-7" };
			// One serializer over the base type array; the casts after reading check that each
			// element comes back as its own derived type.
			XmlSerializer serializer = new XmlSerializer(typeof(Xml.BoardData[]));
			StringWriter writer = new StringWriter();
			serializer.Serialize(writer, boards);

			Xml.BoardData[] read = (Xml.BoardData[])serializer.Deserialize(new StringReader(writer.ToString()));

			Assert.Equal("SN-0042", read[0].GetBoardSN().Value);
			Assert.Equal(new byte[] { 1, 2, 3 }, ((Xml.CcbData)read[0]).Setting);
			Assert.Equal(new byte[] { 9, 8, 7, 6 }, ((Xml.FcbData)read[1]).Setting);
			Assert.Equal("CHIP-7", read[1].ChipInformation.UID);
		}
	}
}
