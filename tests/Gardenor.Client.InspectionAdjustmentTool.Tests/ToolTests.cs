/*
 * Runs each job of the inspection adjustment tool end to end through MainForm: device listing, CCB
 * load and save, FCB preview, load setting, save setting and save-as, product backup and restore,
 * the automatic bitmap snapshot, and the lock on every panel while a job runs. Each test opens a
 * fresh form with Ui.OpenDevice. It clicks panel buttons with Ui.Run, which pumps the message loop
 * until the status reads Idle, and then checks controls reached by their field names. Each value
 * written is chosen to differ from the one already on the board, so a read-back proves the write
 * happened even though the frame keeps its state between tests.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Gardenor.Common.Controls;
using Xunit;

namespace Gardenor.Client.InspectionAdjustmentTool.Tests
{
	/// <summary>
	/// One test a job of the tool, run through its own panels against the Briteria.dll stand-in.
	/// </summary>
	public class ToolTests
	{
		[Fact]
		public void RefreshAndSelectShowProductCcbAndOneFcbPanelPerCamera()
		{
			using (MainForm form = Ui.OpenDevice())
			{
				// The device list shows the enumerated name, which begins with "USB-#1 ".
				Assert.StartsWith("USB-#1 ", Get<ComboBox>(Ui.Get<ComboListControl>(form, "DeviceComboListControl"), "ItemComboBox").Text);
				Assert.NotNull(Ui.ProductPanel(form));
				Assert.Equal("DeviceCcb", Ui.CcbPanel(form).Text);
				// One FCB panel for each of the frame's four camera boards, each with its own
				// title.
				Assert.Equal(4, Ui.FcbPanels(form).Count);
				Assert.NotEqual(Ui.FcbPanels(form)[0].Text, Ui.FcbPanels(form)[1].Text);
			}
		}

		[Fact]
		public void CcbSaveWritesThePulseTheNextLoadReads()
		{
			using (MainForm form = Ui.OpenDevice())
			{
				CcbControl ccb = Ui.CcbPanel(form);
				NumericUpDown pulse = Ui.Get<NumericUpDown>(ccb, "PulseEasyEditNumericUpDown");
				Ui.Run(form, Ui.Get<Button>(ccb, "LoadButton"));
				// A non-empty version shows that the load really read the board.
				Assert.NotEqual("", Ui.Get<TextBox>(ccb, "VersioinTextBox").Text);
				// Picks a pulse different from the current one, so the later load can only show it
				// if the save wrote it; a current value of 500 gives 321, and anything else gives
				// 500.
				decimal value = pulse.Value == 500 ? 321 : 500;
				pulse.Value = value;
				Ui.Run(form, Ui.Get<Button>(ccb, "SaveButton"));
				// The finished message starts with a bracketed prefix and ends in "Done.".
				Assert.Equal("[", Ui.Message(form).Substring(0, 1));
				Assert.EndsWith("Done.", Ui.Message(form));
				// Zeroed so that the assertion after the load passes only if the load overwrote
				// the control.
				pulse.Value = 0;
				Ui.Run(form, Ui.Get<Button>(ccb, "LoadButton"));
				Assert.Equal(value, pulse.Value);
			}
		}

		[Fact]
		public void FcbPreviewShowsImageChartStripMaskAndAppliesEditedValues()
		{
			using (MainForm form = Ui.OpenDevice())
			{
				FcbControl fcb = Ui.FcbPanels(form)[0];
				GrayImagePanel image = Ui.Get<GrayImagePanel>(fcb, "MainGrayImagePanel");
				NumericUpDown exposure = Ui.Get<NumericUpDown>(fcb, "CurrentExposureEasyEditNumericUpDown");
				Ui.Run(form, Ui.Get<Button>(fcb, "PreviewButton"));
				Assert.NotNull(image.BackgroundImage);
				// The preview image is drawn at the panel's own width.
				Assert.Equal(image.Width, image.BackgroundImage.Width);
				Assert.True(Ui.Get<NumericUpDown>(fcb, "CurrentRightEdgeEasyEditNumericUpDown").Value > Ui.Get<NumericUpDown>(fcb, "CurrentLeftEdgeEasyEditNumericUpDown").Value);
				// The touch strip, chart and focus mask each hold data only after a preview has
				// filled them; their private arrays are read by name.
				Assert.NotNull(Ui.Get<byte[]>(Ui.Get<EnumerationValuePanel>(fcb, "TouchEnumerationValuePanel"), "values"));
				Assert.NotNull(Ui.Get<byte[]>(Ui.Get<ChartPanel>(fcb, "MainChartPanel"), "chart0"));
				Assert.NotNull(Ui.Get<byte[]>(Ui.Get<FocusMaskControl>(fcb, "MainFocusMaskControl"), "top"));

				// The edited exposure is applied by the next preview and read back from the board;
				// without "load image" the image is cleared, without "show active area" the mask hides.
				decimal value = exposure.Value == 90 ? 60 : 90;
				// The value is the one of 60 and 90 that differs from the current exposure, so the
				// next preview must apply it and read it back.
				exposure.Value = value;
				Ui.Get<CheckBox>(fcb, "LoadImageCheckBox").Checked = false;
				Ui.Get<CheckBox>(fcb, "ShowActiveAreaCheckBox").Checked = false;
				Ui.Run(form, Ui.Get<Button>(fcb, "PreviewButton"));
				Assert.Equal(value, exposure.Value);
				// With "load image" cleared, the preview leaves the panel without an image.
				Assert.Null(image.BackgroundImage);
				Assert.False(Ui.Get<FocusMaskControl>(fcb, "MainFocusMaskControl").Visible);
			}
		}

		[Fact]
		public void FcbSaveSettingIsReadBackByLoadSetting()
		{
			using (MainForm form = Ui.OpenDevice())
			{
				// Each test here that writes an FCB setting uses a different panel index (1, 2 or
				// 3), so none of them reads another's value.
				FcbControl fcb = Ui.FcbPanels(form)[1];
				NumericUpDown startRow = Ui.Get<NumericUpDown>(fcb, "SettingStartRowEasyEditNumericUpDown");
				Ui.Run(form, Ui.Get<Button>(fcb, "LoadSettingButton"));
				decimal value = startRow.Value == 200 ? 150 : 200;
				startRow.Value = value;
				// The asterisk marks a setting edited but not yet saved; the later load hides it
				// again.
				Assert.True(Ui.Get<Label>(fcb, "SettingAsteriskLabel").Visible);
				Ui.Run(form, Ui.Get<Button>(fcb, "SaveSettingButton"));
				startRow.Value = 0;
				Ui.Run(form, Ui.Get<Button>(fcb, "LoadSettingButton"));
				Assert.Equal(value, startRow.Value);
				Assert.False(Ui.Get<Label>(fcb, "SettingAsteriskLabel").Visible);
			}
		}

		[Fact]
		public void FcbSaveAsWritesThePreviewedValuesIntoTheSetting()
		{
			using (MainForm form = Ui.OpenDevice())
			{
				FcbControl fcb = Ui.FcbPanels(form)[2];
				NumericUpDown current = Ui.Get<NumericUpDown>(fcb, "CurrentExposureEasyEditNumericUpDown");
				NumericUpDown setting = Ui.Get<NumericUpDown>(fcb, "SettingExposureEasyEditNumericUpDown");
				Ui.Run(form, Ui.Get<Button>(fcb, "PreviewButton"));
				// The value is chosen against the stored setting, so save-as must change the
				// setting for the final check to pass.
				decimal value = setting.Value == 77 ? 66 : 77;
				current.Value = value;
				// Once the current value has been edited, save-as stays disabled until a preview
				// has been run.
				Assert.False(Ui.Get<Button>(fcb, "SaveAsSettingButton").Enabled);
				Ui.Run(form, Ui.Get<Button>(fcb, "PreviewButton"));
				Assert.Equal(value, current.Value);
				// The preview applies the edit to the current value only and leaves the stored
				// setting as it was.
				Assert.NotEqual(value, setting.Value);
				Ui.Run(form, Ui.Get<Button>(fcb, "SaveAsSettingButton"));
				Assert.Equal(value, setting.Value);
			}
		}

		[Fact]
		public void ProductRestoreWritesBackTheBackup()
		{
			// A unique temporary file, so runs do not share a backup.
			string file = Path.Combine(Path.GetTempPath(), "iat-product-" + Guid.NewGuid().ToString("N") + ".xml");
			try
			{
				using (MainForm form = Ui.OpenDevice())
				{
					ProductControl product = Ui.ProductPanel(form);
					FcbControl fcb = Ui.FcbPanels(form)[3];
					NumericUpDown exposure = Ui.Get<NumericUpDown>(fcb, "SettingExposureEasyEditNumericUpDown");
					// The backup and restore jobs take their path from the product panel's file
					// box.
					Ui.Get<TextBox>(product, "FileTextBox").Text = file;
					Ui.Run(form, Ui.Get<Button>(fcb, "LoadSettingButton"));
					// The exposure as stored when the backup is taken, which the restore must
					// bring back.
					decimal saved = exposure.Value;
					Ui.Run(form, Ui.Get<Button>(product, "BackupButton"));
					// The CCB and the four FCBs.
					Assert.Equal(5, File.ReadAllText(file).Split(new[] { "<BoardData " }, StringSplitOptions.None).Length - 1);

					// A different exposure is saved to the board after the backup, so the restore
					// has something to undo.
					exposure.Value = saved == 200 ? 100 : 200;
					Ui.Run(form, Ui.Get<Button>(fcb, "SaveSettingButton"));
					Ui.Run(form, Ui.Get<Button>(product, "RestoreButton"));
					Assert.EndsWith("Done.", Ui.Message(form));
					Ui.Run(form, Ui.Get<Button>(fcb, "LoadSettingButton"));
					Assert.Equal(saved, exposure.Value);
				}
			}
			finally
			{
				// Removes the backup even when an assertion failed.
				File.Delete(file);
			}
		}

		[Fact]
		public void AutoSnapshotSavesTheWindowAsBmpIntoTheFolderAfterALoad()
		{
			// The folder is not created here, so the auto-save must create it before the file
			// lookup below can succeed.
			string folder = Path.Combine(Path.GetTempPath(), "iat-auto-" + Guid.NewGuid().ToString("N"));
			try
			{
				using (MainForm form = Ui.OpenDevice())
				{
					AutoSaveControl autoSave = Ui.Get<AutoSaveControl>(form, "MainAutoSaveControl");
					Ui.Get<TextBox>(autoSave, "PathTextBox").Text = folder;
					Ui.Get<CheckBox>(autoSave, "EnableCheckBox").Checked = true;
					Ui.Run(form, Ui.Get<Button>(Ui.CcbPanel(form), "LoadButton"));
					// Exactly one bitmap is expected after one load.
					byte[] data = File.ReadAllBytes(Assert.Single(Directory.GetFiles(folder, "*.bmp")));
					// "BM" is the signature at the start of every BMP file.
					Assert.Equal("BM", System.Text.Encoding.ASCII.GetString(data, 0, 2));
				}
			}
			finally
			{
				if (Directory.Exists(folder))
				{
					Directory.Delete(folder, true);
				}
			}
		}

		[Fact]
		public void AJobLocksEveryPanelUntilItEnds()
		{
			using (MainForm form = Ui.OpenDevice())
			{
				Button load = Ui.Get<Button>(Ui.CcbPanel(form), "LoadButton");
				Button preview = Ui.Get<Button>(Ui.FcbPanels(form)[0], "PreviewButton");
				Button backup = Ui.Get<Button>(Ui.ProductPanel(form), "BackupButton");
				Control list = Ui.Get<ComboListControl>(form, "DeviceComboListControl");
				// PerformClick without pumping, so the job is still running while the lock is
				// checked.
				load.PerformClick();
				Assert.False(Ui.IsIdle(form));
				Assert.False(load.Enabled || preview.Enabled || backup.Enabled || list.Enabled);
				// Pumping until Idle lets the job finish and unlock the panels.
				Ui.Pump(() => Ui.IsIdle(form));
				Assert.True(load.Enabled && preview.Enabled && backup.Enabled && list.Enabled);
			}
		}

		/// <summary>
		/// Shorthand for Ui.Get, used for the nested combo box.
		/// </summary>
		private static T Get<T>(object owner, string name)
		{
			return Ui.Get<T>(owner, name);
		}
	}
}
