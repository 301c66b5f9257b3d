using System;
using System.Threading;
using System.Windows.Forms;

using Xunit;

namespace Gardenor.Client.InspectionAdjustmentTool.Tests
{
	/// <summary>
	/// The refusals the panels check before they write anything.
	/// </summary>
	public class ErrorPathTests
	{
		[Fact]
		public void PanelsWithoutADeviceReportDeviceNull()
		{
			using (Form host = new Form())
			{
				CcbControl ccb = new CcbControl();
				FcbControl fcb = new FcbControl();
				host.Controls.Add(ccb);
				host.Controls.Add(fcb);
				host.Show();
				string error = null;
				ccb.Error += delegate(string message) { error = message; };
				fcb.Error += delegate(string message) { error = message; };

				Ui.Get<Button>(ccb, "LoadButton").PerformClick();
				Ui.Pump(() => error != null);
				Assert.Equal(new DeviceNullException().Message, error);

				error = null;
				Ui.Get<Button>(fcb, "PreviewButton").PerformClick();
				Ui.Pump(() => error != null);
				Assert.Equal(new DeviceNullException().Message, error);

				// The jobs end on the UI thread; wait for that before the panels go.
				Ui.Pump(() => Ui.Get<Thread>(ccb, "thread") == null && Ui.Get<Thread>(fcb, "thread") == null);
			}
		}

		[Fact]
		public void SavesWithoutAMatchingLoadAreRefusedByTheUidCheck()
		{
			string refused = new DeviceChipUidCheckFailedException().Message;
			using (MainForm form = Ui.OpenDevice())
			{
				// CCB: save before any load (no UID read yet).
				Ui.Run(form, Ui.Get<Button>(Ui.CcbPanel(form), "SaveButton"));
				Assert.EndsWith(refused, Ui.Message(form));

				// FCB: save setting before load setting, save-as before a preview.
				FcbControl fcb = Ui.FcbPanels(form)[0];
				Ui.Run(form, Ui.Get<Button>(fcb, "SaveSettingButton"));
				Assert.EndsWith(refused, Ui.Message(form));
				Ui.Run(form, Ui.Get<Button>(fcb, "SaveAsSettingButton"));
				Assert.EndsWith(refused, Ui.Message(form));
			}
		}
	}
}
