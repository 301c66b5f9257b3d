/*
 * Lets the user view and adjust one device's live values (start row, left and right edge,
 * exposure) and its stored setting values, each in its own group of inputs. Preview pushes the
 * edited live values when the chip is already known, captures and processes an image, then reads
 * back the image, charts, touch output, live values and active rows, and finally refreshes the
 * stored group through LoadSetting. SaveAsSetting writes the raw setting bytes read at the last
 * Preview, while SaveSetting writes the three edited stored values. The two status objects hold
 * what was last read or edited, and their isReady flags are cleared by ConfirmDevice whenever the
 * chip UID changes. The UI helpers check InvokeRequired, so the action methods may run off the UI
 * thread.
 */
using System;
using System.Windows.Forms;
using Gardenor.Device;
using Gardenor.Device.Client;
using Gardenor.Common;
using System.Drawing;

namespace Gardenor.Client.InspectionAdjustmentTool
{
    public partial class FcbControl : BoardControl
    {
        private const byte COLOR_INDEX_EDGE = 1;
        private const byte COLOR_INDEX_ACTIVEPOSITION = 2;

        /// <summary>
        /// Snapshot of the live values: the numeric fields mirror the Current inputs, setting is
        /// the raw block read by GetCurrentSetting and later written by SaveAsSetting, and top and
        /// bottom are per-position row bounds reused by Current_ValueChanged to redraw the mask.
        /// </summary>
        private class CurrentStatus
        {
            public bool isReady;
            public ushort startRow;
            public ushort leftEdge;
            public ushort rightEdge;
            public byte exposure;
            public byte[] setting;
            public byte[] top;
            public byte[] bottom;
            public bool isLoadImageRequire;
        }

        /// <summary>
        /// Snapshot of the stored values shown in the Setting inputs; isReady is set only after
        /// LoadSetting has read them from this chip.
        /// </summary>
        private class SettingStatus
        {
            public bool isReady;
            public ushort startRow;
            public ushort leftEdge;
            public ushort rightEdge;
            public byte exposure;
        }

        /// <summary>
        /// Last chip information seen; only its UID is used, to detect that a different chip is
        /// attached.
        /// </summary>
        private ChipInformation ci;
        private CurrentStatus currentStatus;
        private SettingStatus settingStatus;

        /// <summary>
        /// Passes null as the key, so Preview throws DeviceNullException and the other actions
        /// return without doing anything.
        /// </summary>
        public FcbControl()
            : this(null, DeviceID.AzukiM, null, null)
        {
        }

        public FcbControl(string deviceKey, DeviceID deviceId, StringProvider stringProvider, object _lock)
            : base(deviceKey, deviceId, stringProvider, _lock)
        {
            // このコールは、Windows フォーム デザイナで必要です。
            InitializeComponent();

            // 変数の初期化
            this.ci = ChipInformation.Empty;
            this.currentStatus = new CurrentStatus();
            this.settingStatus = new SettingStatus();
            // Goes through the Text override, so it must follow InitializeComponent, which creates
            // both labels.
            this.Text = deviceId.ToString();
        }

        /// <summary>
        /// Shows the same text in two labels; the getter reads only the first.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.TextLabel.Text;
            }
            set
            {
                this.TextLabel.Text = value;
                this.TextLabelB.Text = value;
            }
        }
        /// <summary>
        /// Toggles the four action buttons before the base class applies its own enabling.
        /// </summary>
        public override void SetEnable(bool enable)
        {
            PreviewButton.Enabled = enable;
            SaveAsSettingButton.Enabled = enable;
            LoadSettingButton.Enabled = enable;
            SaveSettingButton.Enabled = enable;

            base.SetEnable(enable);
        }

        #region サブルーチン
        /// <summary>
        /// When the UID differs from the last one seen, both isReady flags are cleared. Preview
        /// then skips pushing edited values, and both save actions throw until the new chip has
        /// been read back.
        /// </summary>
        void ConfirmDevice(ChipInformation ci)
        {
            if (!string.Equals(ci.UID, this.ci.UID))
            {
                this.ci = ci;
                this.currentStatus.isReady = false;
                this.settingStatus.isReady = false;
            }
        }
        /// <summary>
        /// Copies the Current inputs into currentStatus. Invoke is synchronous, so the fields are
        /// filled before the caller continues. The cast ranges fit the input limits: exposure is at
        /// most 255, and edges are at most 640.
        /// </summary>
        void UpdateCurrentStatus()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateCurrentStatus));
            }
            else
            {
                lock (currentStatus)
                {
                    currentStatus.exposure = (byte)this.CurrentExposureEasyEditNumericUpDown.Value;
                    currentStatus.leftEdge = (ushort)this.CurrentLeftEdgeEasyEditNumericUpDown.Value;
                    currentStatus.rightEdge = (ushort)this.CurrentRightEdgeEasyEditNumericUpDown.Value;
                    currentStatus.startRow = (ushort)this.CurrentStartRowEasyEditNumericUpDown.Value;
                    currentStatus.isLoadImageRequire = this.LoadImageCheckBox.Checked;
                }
            }
        }
        /// <summary>
        /// Reverse of UpdateCurrentStatus. Setting Value raises Current_ValueChanged, which shows
        /// the asterisk; Preview clears it afterwards. A device value outside an input's
        /// Minimum/Maximum, such as a right edge of 0, makes the Value setter throw.
        /// </summary>
        void UpdateUIFromCurrentStatus()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateUIFromCurrentStatus));
            }
            else
            {
                lock (currentStatus)
                {
                    CurrentExposureEasyEditNumericUpDown.Value = (decimal)currentStatus.exposure;
                    CurrentLeftEdgeEasyEditNumericUpDown.Value = (decimal)currentStatus.leftEdge;
                    CurrentRightEdgeEasyEditNumericUpDown.Value = (decimal)currentStatus.rightEdge;
                    CurrentStartRowEasyEditNumericUpDown.Value = (decimal)currentStatus.startRow;
                    LoadImageCheckBox.Checked = currentStatus.isLoadImageRequire;
                }
            }
        }
        /// <summary>
        /// BeginInvoke does not wait, so the version text may appear after the caller has moved on.
        /// </summary>
        void SetVersion(string version)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(SetVersion), version);
            }
            else
            {
                this.VersioinTextBox.Text = version;
            }
        }
        /// <summary>
        /// Turns the algorithm output into one palette index per pixel column of the panel: 0 red,
        /// 1 white, 2 blue, 3 background.
        /// </summary>
        void SetTouch(byte[] code)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<byte[]>(SetTouch), code);
            }
            else
            {
                this.TouchEnumerationValuePanel.SetColor(0, Color.Red);
                this.TouchEnumerationValuePanel.SetColor(1, Color.White);
                this.TouchEnumerationValuePanel.SetColor(2, Color.Blue);
                this.TouchEnumerationValuePanel.SetColor(3, base.BackColor);

                byte[] buffer = new byte[TouchEnumerationValuePanel.Width];
                // Null output paints the whole strip in the background colour.
                if (code == null)
                {
                    for (int i = 0; i < buffer.Length; i++)
                    {
                        buffer[i] = 3;
                    }
                }
                else if (code.Length > 2)
                {
                    int x = 0;
                    for (int i = 2; i < code.Length; i++)
                    {
                        if (code[i] % 4 != 0)
                        {
                            for (int j = 0; j < code[i] / 4 + 1; j++)
                            {
                                buffer[x] = 2;
                                x++;
                            }
                        }
                        else
                        {
                            for (int j = 0; j < code[i] / 4 + 1; j++)
                            {
                                buffer[x] = 1;
                                x++;
                            }
                        }
                    }
                    for (; x < buffer.Length; x++)
                    {
                        buffer[x] = 1;
                    }
                }
                else
                {
                    Array.Clear(buffer, 0, buffer.Length);
                }

                this.TouchEnumerationValuePanel.SetImage(buffer);
            }
        }
        /// <summary>
        /// While the live inputs are edited, Save-as is disabled because the setting bytes it
        /// writes come from the last Preview and do not include the edits.
        /// </summary>
        void EnsureCurrentStatusUI(bool isChanged)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(EnsureCurrentStatusUI), isChanged);
            }
            else
            {
                if (isChanged)
                {
                    SaveAsSettingButton.Enabled = false;
                    CurrentAsteriskLabel.Visible = true;
                }
                else
                {
                    SaveAsSettingButton.Enabled = true;
                    CurrentAsteriskLabel.Visible = false;
                }
            }
        }

        /// <summary>
        /// Copies the Setting inputs into settingStatus on the UI thread, synchronously.
        /// </summary>
        void UpdateSettingStatus()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateSettingStatus));
            }
            else
            {
                lock (settingStatus)
                {
                    settingStatus.exposure = (byte)this.SettingExposureEasyEditNumericUpDown.Value;
                    settingStatus.leftEdge = (ushort)this.SettingLeftEdgeEasyEditNumericUpDown.Value;
                    settingStatus.rightEdge = (ushort)this.SettingRightEdgeEasyEditNumericUpDown.Value;
                    settingStatus.startRow = (ushort)this.SettingStartRowEasyEditNumericUpDown.Value;
                }
            }
        }
        /// <summary>
        /// Setting Value raises Setting_ValueChanged and shows the asterisk, which LoadSetting
        /// clears afterwards.
        /// </summary>
        void UpdateUIFromSettingStatus()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(UpdateUIFromSettingStatus));
            }
            else
            {
                lock (settingStatus)
                {
                    SettingExposureEasyEditNumericUpDown.Value = (decimal)settingStatus.exposure;
                    SettingLeftEdgeEasyEditNumericUpDown.Value = (decimal)settingStatus.leftEdge;
                    SettingRightEdgeEasyEditNumericUpDown.Value = (decimal)settingStatus.rightEdge;
                    SettingStartRowEasyEditNumericUpDown.Value = (decimal)settingStatus.startRow;
                }
            }
        }
        /// <summary>
        /// Only the asterisk is toggled here. SaveSetting writes the edited values themselves, so
        /// saving stays allowed while they are edited.
        /// </summary>
        void EnsureSettingUI(bool isChanged)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<bool>(EnsureSettingUI), isChanged);
            }
            else
            {
                if (isChanged)
                {
                    SettingAsteriskLabel.Visible = true;
                }
                else
                {
                    SettingAsteriskLabel.Visible = false;
                }
            }
        }
        #endregion

        #region イベント
        private void PreviewButton_Click(object sender, EventArgs e)
        {
            Process(new MethodInvoker(this.Preview));
        }
        /// <summary>
        /// Unlike the other actions, a missing key throws here instead of returning.
        /// </summary>
        void Preview()
        {
            if (string.IsNullOrEmpty(this.DeviceKey))
            {
                throw new DeviceNullException();
            }

            // Picks up the edited values and the load-image choice before any device call.
            UpdateCurrentStatus();
            using (DeviceManager dm = DeviceManager.Create())
            {
                ShowMessage(StringProvider.FcbPreview);

                dm.Open(this.DeviceKey);
                // Only this device's mode is set here, whereas the save and load paths also turn
                // on AzukiM.
                dm.SetDeviceMode(DeviceMode.On);
                ConfirmDevice(dm.GetChipInformation(this.DeviceID));

                SetVersion(dm.GetDeviceVersion(this.DeviceID));

                // Edited values are pushed only once this chip has been read back; after a chip
                // change, the first Preview only reads.
                if (currentStatus.isReady)
                {
                    ShowMessage(StringProvider.FcbApplySetting);

                    using (DeviceImageProcessorHelper helper = new DeviceImageProcessorHelper(dm, DeviceID))
                    {
                        helper.DirectCommand.Context.SetStartRow(currentStatus.startRow, SetProgress);
                        helper.DirectCommand.Context.SetEdge(currentStatus.leftEdge, currentStatus.rightEdge, SetProgress);
                        helper.DirectCommand.Context.SetExposure(currentStatus.exposure, SetProgress);
                    }
                }
                ShowMessage(StringProvider.GetFcbStatus);

                dm.CaptureImage(this.DeviceID);
                dm.ProcessImage(this.DeviceID);

                // The chart and image panels are resized to the reported image size before data is
                // drawn.
                ushort width, height;
                dm.GetImageSize(this.DeviceID, out width, out height);
                this.MainChartPanel.Width = width;
                this.MainGrayImagePanel.Size = new Size(width, height);
                byte[] pixel;

                if (currentStatus.isLoadImageRequire)
                {
                    dm.GetImage(this.DeviceID, out pixel, SetProgress);
                }
                else
                {
                    // When image loading is unchecked, the panel receives null instead of pixel
                    // data.
                    pixel = null;
                }
                this.MainGrayImagePanel.SetImage(pixel);

                using (DeviceImageProcessorHelper helper = new DeviceImageProcessorHelper(dm, DeviceID))
                {
                    byte[] activeInnerMax;
                    helper.DirectCommand.Context.GetActiveInnerMax(out activeInnerMax, SetProgress);
                    
                    byte[] referenceInnerMax;
                    helper.DirectCommand.Context.GetReferenceInnerMax(out referenceInnerMax, SetProgress);

                    this.MainChartPanel.SetChart(activeInnerMax, referenceInnerMax);

                    byte[] touch;
                    helper.DirectCommand.Context.GetAlgorithmOutput(out touch, SetProgress);
                    SetTouch(touch);

                    // The read-back values overwrite currentStatus directly and then replace the
                    // inputs, so the inputs show what the device accepted.
                    helper.DirectCommand.Context.GetStartRow(out currentStatus.startRow, SetProgress);
                    helper.DirectCommand.Context.GetEdge(out currentStatus.leftEdge, out currentStatus.rightEdge, SetProgress);
                    helper.DirectCommand.Context.GetExposure(out currentStatus.exposure, SetProgress);
                    helper.DirectCommand.Context.GetCurrentSetting(out currentStatus.setting, SetProgress);
                    UpdateUIFromCurrentStatus();

                    byte[] pos;
                    // pos holds (top, width) pairs. For example, {10,5,12,6} gives top {10,12} and
                    // bottom {15,18}. The byte cast wraps sums above 255, and a trailing odd byte
                    // is ignored.
                    helper.DirectCommand.Context.GetActivePositionAndWidth(out pos, SetProgress);
                    currentStatus.top = new byte[pos.Length / 2];
                    currentStatus.bottom = new byte[pos.Length / 2];
                    for (int i = 0; i < pos.Length / 2; i++)
                    {
                        currentStatus.top[i] = pos[i * 2];
                        currentStatus.bottom[i] = (byte)(currentStatus.top[i] + pos[i * 2 + 1]);
                    }

                    this.MainFocusMaskControl.SetFocus(currentStatus.leftEdge, currentStatus.rightEdge, currentStatus.top, currentStatus.bottom);
                }

                // Set only after the full read-back, which includes the setting bytes that
                // SaveAsSetting needs.
                currentStatus.isReady = true;
                ShowMessage(StringProvider.Done);
            }
            // Runs after the device manager above is disposed, because LoadSetting opens its own.
            LoadSetting();
            // Clears the asterisk raised by UpdateUIFromCurrentStatus.
            EnsureCurrentStatusUI(false);

            this.SnapShot();
        }

        private void SaveAsSettingButton_Click(object sender, EventArgs e)
        {
            Process(new MethodInvoker(this.SaveAsSetting));
        }
        /// <summary>
        /// A missing key makes this a silent no-op.
        /// </summary>
        void SaveAsSetting()
        {
            if (string.IsNullOrEmpty(DeviceKey))
            {
                return;
            }
            // Refreshes only the numeric fields; the setting bytes written below stay as the last
            // Preview read them.
            UpdateCurrentStatus();
            using (DeviceManager dm = DeviceManager.Create())
            {
                ShowMessage(StringProvider.FcbSaveSetting);

                dm.Open(this.DeviceKey);
                dm.SetDeviceMode(DeviceID.AzukiM, DeviceMode.On);
                dm.SetDeviceMode(this.DeviceID, DeviceMode.On);
                ConfirmDevice(dm.GetChipInformation(this.DeviceID));

                // This throws when no Preview has completed since the chip changed, because
                // currentStatus.setting would not belong to this chip.
                if (!currentStatus.isReady)
                {
                    throw new DeviceChipUidCheckFailedException();
                }

                dm.SetSetting(this.DeviceID, currentStatus.setting, SetProgress);
                ShowMessage(StringProvider.Done);
            }
            // Re-reads the stored values so the Setting group reflects what was just written.
            LoadSetting();
        }

        private void LoadSettingButton_Click(object sender, EventArgs e)
        {
            Process(new MethodInvoker(this.LoadSetting));
        }
        void LoadSetting()
        {
            if (string.IsNullOrEmpty(DeviceKey))
            {
                return;
            }
            ShowMessage(StringProvider.FcbLoadSetting);

            // The fields filled here are replaced by the device read-back below.
            UpdateSettingStatus();
            using (DeviceManager dm = DeviceManager.Create())
            {
                dm.Open(this.DeviceKey);
                dm.SetDeviceMode(DeviceID.AzukiM, DeviceMode.On);
                dm.SetDeviceMode(this.DeviceID, DeviceMode.On);
                ConfirmDevice(dm.GetChipInformation(this.DeviceID));

                using (DeviceImageProcessorHelper helper = new DeviceImageProcessorHelper(dm, this.DeviceID))
                {
                    // These calls read the stored setting area, whereas Preview reads the live
                    // context area.
                    helper.DirectCommand.Setting.GetStartRow(out settingStatus.startRow, SetProgress);
                    helper.DirectCommand.Setting.GetEdge(out settingStatus.leftEdge, out settingStatus.rightEdge, SetProgress);
                    helper.DirectCommand.Setting.GetExposure(out settingStatus.exposure, SetProgress);
                }

                settingStatus.isReady = true;
                UpdateUIFromSettingStatus();

                ShowMessage(StringProvider.Done);
            }
            // Clears the asterisk raised when UpdateUIFromSettingStatus set the inputs.
            EnsureSettingUI(false);
        }

        private void SaveSettingButton_Click(object sender, EventArgs e)
        {
            Process(new MethodInvoker(this.SaveSetting));
        }
        void SaveSetting()
        {
            if (string.IsNullOrEmpty(this.DeviceKey))
            {
                return;
            }
            // Captures the edited stored values before the device is opened.
            UpdateSettingStatus();

            using (DeviceManager dm = DeviceManager.Create())
            {
                ShowMessage(StringProvider.FcbSaveSetting);
                dm.Open(this.DeviceKey);
                dm.SetDeviceMode(DeviceID.AzukiM, DeviceMode.On);
                dm.SetDeviceMode(this.DeviceID, DeviceMode.On);
                ConfirmDevice(dm.GetChipInformation(this.DeviceID));

                // This throws when LoadSetting has not run since the chip changed.
                if (!settingStatus.isReady)
                {
                    throw new DeviceChipUidCheckFailedException();
                }

                // The cache is loaded before the three setters and saved after them, and the
                // setters pass no progress callback.
                using (DeviceImageProcessorHelper helper = new DeviceImageProcessorHelper(dm, DeviceID))
                {
                    helper.ByCacheCommand.LoadSetting();

                    helper.ByCacheCommand.Setting.SetStartRow(settingStatus.startRow, null);
                    helper.ByCacheCommand.Setting.SetEdge(settingStatus.leftEdge, settingStatus.rightEdge, null);
                    helper.ByCacheCommand.Setting.SetExposure(settingStatus.exposure, null);

                    helper.ByCacheCommand.SaveSetting();
                }
                ShowMessage(StringProvider.Done);
            }
            EnsureSettingUI(false);
        }

        private void ShowActiveAreaCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.MainFocusMaskControl.Visible = this.ShowActiveAreaCheckBox.Checked;
        }

        /// <summary>
        /// Redraws the mask with the edited edges and the row bounds from the last Preview. It then
        /// marks the live values as changed.
        /// </summary>
        private void Current_ValueChanged(object sender, EventArgs e)
        {
            lock (currentStatus)
            {
                MainFocusMaskControl.SetFocus((ushort)CurrentLeftEdgeEasyEditNumericUpDown.Value, (ushort)CurrentRightEdgeEasyEditNumericUpDown.Value, currentStatus.top, currentStatus.bottom);
            }
            EnsureCurrentStatusUI(true);
        }
        /// <summary>
        /// Marks the stored values as edited but not yet saved.
        /// </summary>
        private void Setting_ValueChanged(object sender, EventArgs e)
        {
            EnsureSettingUI(true);
        }
        #endregion
    }
}
