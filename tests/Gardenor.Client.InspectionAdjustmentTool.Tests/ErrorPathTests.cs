/*
 * Checks the refusals the tool's panels raise before they touch a board. A panel with no device
 * reports the DeviceNullException message through its Error event. A save on a freshly opened
 * device ends with the DeviceChipUidCheckFailedException message in the status bar. A CCB load of
 * a light PWM away from the usual one is reported as invalid parameters. Each test drives the
 * panels through their own buttons and the Ui helpers, pumping the message loop until the job has
 * ended.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using Gardenor.Device;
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
				// The panels are created bare on a plain Form and are never given a device, which
				// is what makes both jobs fail with DeviceNullException.
				CcbControl ccb = new CcbControl();
				FcbControl fcb = new FcbControl();
				host.Controls.Add(ccb);
				host.Controls.Add(fcb);
				host.Show();
				string error = null;
				// Both panels write into the one variable; the test reads it after each click.
				ccb.Error += delegate(string message) { error = message; };
				fcb.Error += delegate(string message) { error = message; };

				Ui.Get<Button>(ccb, "LoadButton").PerformClick();
				Ui.Pump(() => error != null);
				// The failure reaches the test only as the message text, so it is compared with
				// the text of a new exception of the expected type.
				Assert.Equal(new DeviceNullException().Message, error);

				// Cleared so that the next wait is for the FCB panel's own report and does not end
				// at once on the CCB one.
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
			// The refusal is taken from the exception itself rather than from a fixed string.
			string refused = new DeviceChipUidCheckFailedException().Message;
			using (MainForm form = Ui.OpenDevice())
			{
				// CCB: save before any load (no UID read yet).
				Ui.Run(form, Ui.Get<Button>(Ui.CcbPanel(form), "SaveButton"));
				// EndsWith is used because the status message carries a prefix before the text.
				Assert.EndsWith(refused, Ui.Message(form));

				// FCB: save setting before load setting, save-as before a preview.
				FcbControl fcb = Ui.FcbPanels(form)[0];
				Ui.Run(form, Ui.Get<Button>(fcb, "SaveSettingButton"));
				Assert.EndsWith(refused, Ui.Message(form));
				Ui.Run(form, Ui.Get<Button>(fcb, "SaveAsSettingButton"));
				Assert.EndsWith(refused, Ui.Message(form));
			}
		}
	
		[Fact]
		public void CcbLoadOfAnOffDefaultLightPwmShowsTheInvalidParametersError()
		{
			using (MainForm form = Ui.OpenDevice())
			{
				string path = DeviceManager.EnumDevices()[0];
				// A second DeviceManager is opened on the same path while the form holds its own,
				// and it writes straight into the shared frame.
				using (DeviceManager dm = DeviceManager.Create())
				{
					dm.Open(path);
					dm.CacheLoadFromCcbSetting();
					// Writes a light PWM different from the one restored in the finally block, so
					// the panel's next load meets values it does not accept.
					dm.SetSettingLightSourcePwm(new LedPwm() { Frequence = 12000000, Period = 400, Pulse = 300 });
					dm.CacheSaveToCcbSetting();
				}
				CcbControl ccb = Ui.CcbPanel(form);
				string error = null;
				ccb.Error += delegate(string message) { error = message; };
				NumericUpDown pulse = Ui.Get<NumericUpDown>(ccb, "PulseEasyEditNumericUpDown");
				// Set to a nonzero value so that the check for zero afterwards shows the failed
				// load reset the control.
				pulse.Value = 100;
				try
				{
					Ui.Run(form, Ui.Get<Button>(ccb, "LoadButton"));
					Ui.Pump(() => error != null);
					Assert.Equal(Ui.Get<StringProvider>(form, "MainStringProvider").InvalidLightPwmParameters, error);
					Assert.Equal(0, pulse.Value);
				}
				finally
				{
					// Puts the 24000000 / 792 / 396 PWM back even when an assertion failed,
					// because later tests use the same frame.
					using (DeviceManager dm = DeviceManager.Create())
					{
						dm.Open(path);
						dm.CacheLoadFromCcbSetting();
						dm.SetSettingLightSourcePwm(new LedPwm() { Frequence = 24000000, Period = 792, Pulse = 396 });
						dm.CacheSaveToCcbSetting();
					}
				}
			}
		}
	}
}
