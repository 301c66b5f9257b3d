namespace Gardenor.Client.InspectionAdjustmentTool
{
    partial class FcbControl
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FcbControl));
            this.CurrentStatusGroupBox = new System.Windows.Forms.GroupBox();
            this.TouchEnumerationValuePanel = new Gardenor.Common.Controls.EnumerationValuePanel();
            this.VersioinTextBox = new System.Windows.Forms.TextBox();
            this.VersionLabel = new System.Windows.Forms.Label();
            this.CurrentAsteriskLabel = new System.Windows.Forms.Label();
            this.ShowActiveAreaCheckBox = new System.Windows.Forms.CheckBox();
            this.LoadImageCheckBox = new System.Windows.Forms.CheckBox();
            this.SaveAsSettingButton = new System.Windows.Forms.Button();
            this.PreviewButton = new System.Windows.Forms.Button();
            this.CurrentExposureEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.CurrentExposureLabel = new System.Windows.Forms.Label();
            this.CurrentRightEdgeEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.CurrentRightEdgeLabel = new System.Windows.Forms.Label();
            this.CurrentLeftEdgeEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.CurrentLeftEdgeLabel = new System.Windows.Forms.Label();
            this.CurrentStartRowEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.CurrentStartRowLabel = new System.Windows.Forms.Label();
            this.MainChartPanel = new Gardenor.Common.Controls.ChartPanel();
            this.MainGrayImagePanel = new Gardenor.Common.Controls.GrayImagePanel();
            this.MainFocusMaskControl = new Gardenor.Client.InspectionAdjustmentTool.FocusMaskControl();
            this.SettingStatusGroupBox = new System.Windows.Forms.GroupBox();
            this.SettingAsteriskLabel = new System.Windows.Forms.Label();
            this.SaveSettingButton = new System.Windows.Forms.Button();
            this.LoadSettingButton = new System.Windows.Forms.Button();
            this.SettingStartRowLabel = new System.Windows.Forms.Label();
            this.SettingStartRowEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.SettingExposureEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.SettingLeftEdgeLabel = new System.Windows.Forms.Label();
            this.SettingExposureLabel = new System.Windows.Forms.Label();
            this.SettingLeftEdgeEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.SettingRightEdgeEasyEditNumericUpDown = new Gardenor.Common.Controls.EasyEditNumericUpDown();
            this.SettingRightEdgeLabel = new System.Windows.Forms.Label();
            this.ColorPanel = new System.Windows.Forms.Panel();
            this.TextLabel = new System.Windows.Forms.Label();
            this.TextLabelB = new System.Windows.Forms.Label();
            this.CurrentStatusGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentExposureEasyEditNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentRightEdgeEasyEditNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentLeftEdgeEasyEditNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentStartRowEasyEditNumericUpDown)).BeginInit();
            this.MainGrayImagePanel.SuspendLayout();
            this.SettingStatusGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SettingStartRowEasyEditNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettingExposureEasyEditNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettingLeftEdgeEasyEditNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettingRightEdgeEasyEditNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // CurrentStatusGroupBox
            // 
            resources.ApplyResources(this.CurrentStatusGroupBox, "CurrentStatusGroupBox");
            this.CurrentStatusGroupBox.Controls.Add(this.TouchEnumerationValuePanel);
            this.CurrentStatusGroupBox.Controls.Add(this.VersioinTextBox);
            this.CurrentStatusGroupBox.Controls.Add(this.VersionLabel);
            this.CurrentStatusGroupBox.Controls.Add(this.CurrentAsteriskLabel);
            this.CurrentStatusGroupBox.Controls.Add(this.ShowActiveAreaCheckBox);
            this.CurrentStatusGroupBox.Controls.Add(this.LoadImageCheckBox);
            this.CurrentStatusGroupBox.Controls.Add(this.SaveAsSettingButton);
            this.CurrentStatusGroupBox.Controls.Add(this.PreviewButton);
            this.CurrentStatusGroupBox.Controls.Add(this.CurrentExposureEasyEditNumericUpDown);
            this.CurrentStatusGroupBox.Controls.Add(this.CurrentExposureLabel);
            this.CurrentStatusGroupBox.Controls.Add(this.CurrentRightEdgeEasyEditNumericUpDown);
            this.CurrentStatusGroupBox.Controls.Add(this.CurrentRightEdgeLabel);
            this.CurrentStatusGroupBox.Controls.Add(this.CurrentLeftEdgeEasyEditNumericUpDown);
            this.CurrentStatusGroupBox.Controls.Add(this.CurrentLeftEdgeLabel);
            this.CurrentStatusGroupBox.Controls.Add(this.CurrentStartRowEasyEditNumericUpDown);
            this.CurrentStatusGroupBox.Controls.Add(this.CurrentStartRowLabel);
            this.CurrentStatusGroupBox.Controls.Add(this.MainChartPanel);
            this.CurrentStatusGroupBox.Controls.Add(this.MainGrayImagePanel);
            this.CurrentStatusGroupBox.Name = "CurrentStatusGroupBox";
            this.CurrentStatusGroupBox.TabStop = false;
            // 
            // TouchEnumerationValuePanel
            // 
            resources.ApplyResources(this.TouchEnumerationValuePanel, "TouchEnumerationValuePanel");
            this.TouchEnumerationValuePanel.Name = "TouchEnumerationValuePanel";
            // 
            // VersioinTextBox
            // 
            resources.ApplyResources(this.VersioinTextBox, "VersioinTextBox");
            this.VersioinTextBox.Name = "VersioinTextBox";
            this.VersioinTextBox.ReadOnly = true;
            // 
            // VersionLabel
            // 
            resources.ApplyResources(this.VersionLabel, "VersionLabel");
            this.VersionLabel.Name = "VersionLabel";
            // 
            // CurrentAsteriskLabel
            // 
            resources.ApplyResources(this.CurrentAsteriskLabel, "CurrentAsteriskLabel");
            this.CurrentAsteriskLabel.Name = "CurrentAsteriskLabel";
            // 
            // ShowActiveAreaCheckBox
            // 
            resources.ApplyResources(this.ShowActiveAreaCheckBox, "ShowActiveAreaCheckBox");
            this.ShowActiveAreaCheckBox.Checked = true;
            this.ShowActiveAreaCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ShowActiveAreaCheckBox.Name = "ShowActiveAreaCheckBox";
            this.ShowActiveAreaCheckBox.UseVisualStyleBackColor = true;
            this.ShowActiveAreaCheckBox.CheckedChanged += new System.EventHandler(this.ShowActiveAreaCheckBox_CheckedChanged);
            // 
            // LoadImageCheckBox
            // 
            resources.ApplyResources(this.LoadImageCheckBox, "LoadImageCheckBox");
            this.LoadImageCheckBox.Checked = true;
            this.LoadImageCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.LoadImageCheckBox.Name = "LoadImageCheckBox";
            this.LoadImageCheckBox.UseVisualStyleBackColor = true;
            // 
            // SaveAsSettingButton
            // 
            resources.ApplyResources(this.SaveAsSettingButton, "SaveAsSettingButton");
            this.SaveAsSettingButton.Name = "SaveAsSettingButton";
            this.SaveAsSettingButton.UseVisualStyleBackColor = true;
            this.SaveAsSettingButton.Click += new System.EventHandler(this.SaveAsSettingButton_Click);
            // 
            // PreviewButton
            // 
            resources.ApplyResources(this.PreviewButton, "PreviewButton");
            this.PreviewButton.Name = "PreviewButton";
            this.PreviewButton.UseVisualStyleBackColor = true;
            this.PreviewButton.Click += new System.EventHandler(this.PreviewButton_Click);
            // 
            // CurrentExposureEasyEditNumericUpDown
            // 
            resources.ApplyResources(this.CurrentExposureEasyEditNumericUpDown, "CurrentExposureEasyEditNumericUpDown");
            this.CurrentExposureEasyEditNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.CurrentExposureEasyEditNumericUpDown.Name = "CurrentExposureEasyEditNumericUpDown";
            this.CurrentExposureEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.Current_ValueChanged);
            // 
            // CurrentExposureLabel
            // 
            resources.ApplyResources(this.CurrentExposureLabel, "CurrentExposureLabel");
            this.CurrentExposureLabel.Name = "CurrentExposureLabel";
            // 
            // CurrentRightEdgeEasyEditNumericUpDown
            // 
            resources.ApplyResources(this.CurrentRightEdgeEasyEditNumericUpDown, "CurrentRightEdgeEasyEditNumericUpDown");
            this.CurrentRightEdgeEasyEditNumericUpDown.Maximum = new decimal(new int[] {
            640,
            0,
            0,
            0});
            this.CurrentRightEdgeEasyEditNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CurrentRightEdgeEasyEditNumericUpDown.Name = "CurrentRightEdgeEasyEditNumericUpDown";
            this.CurrentRightEdgeEasyEditNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.CurrentRightEdgeEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.Current_ValueChanged);
            // 
            // CurrentRightEdgeLabel
            // 
            resources.ApplyResources(this.CurrentRightEdgeLabel, "CurrentRightEdgeLabel");
            this.CurrentRightEdgeLabel.Name = "CurrentRightEdgeLabel";
            // 
            // CurrentLeftEdgeEasyEditNumericUpDown
            // 
            resources.ApplyResources(this.CurrentLeftEdgeEasyEditNumericUpDown, "CurrentLeftEdgeEasyEditNumericUpDown");
            this.CurrentLeftEdgeEasyEditNumericUpDown.Maximum = new decimal(new int[] {
            639,
            0,
            0,
            0});
            this.CurrentLeftEdgeEasyEditNumericUpDown.Name = "CurrentLeftEdgeEasyEditNumericUpDown";
            this.CurrentLeftEdgeEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.Current_ValueChanged);
            // 
            // CurrentLeftEdgeLabel
            // 
            resources.ApplyResources(this.CurrentLeftEdgeLabel, "CurrentLeftEdgeLabel");
            this.CurrentLeftEdgeLabel.Name = "CurrentLeftEdgeLabel";
            // 
            // CurrentStartRowEasyEditNumericUpDown
            // 
            resources.ApplyResources(this.CurrentStartRowEasyEditNumericUpDown, "CurrentStartRowEasyEditNumericUpDown");
            this.CurrentStartRowEasyEditNumericUpDown.Maximum = new decimal(new int[] {
            448,
            0,
            0,
            0});
            this.CurrentStartRowEasyEditNumericUpDown.Name = "CurrentStartRowEasyEditNumericUpDown";
            this.CurrentStartRowEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.Current_ValueChanged);
            // 
            // CurrentStartRowLabel
            // 
            resources.ApplyResources(this.CurrentStartRowLabel, "CurrentStartRowLabel");
            this.CurrentStartRowLabel.Name = "CurrentStartRowLabel";
            // 
            // MainChartPanel
            // 
            resources.ApplyResources(this.MainChartPanel, "MainChartPanel");
            this.MainChartPanel.BackColor = System.Drawing.Color.Black;
            this.MainChartPanel.BackGroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.MainChartPanel.Chart0Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.MainChartPanel.Chart1Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.MainChartPanel.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.MainChartPanel.Name = "MainChartPanel";
            // 
            // MainGrayImagePanel
            // 
            resources.ApplyResources(this.MainGrayImagePanel, "MainGrayImagePanel");
            this.MainGrayImagePanel.BackColor = System.Drawing.Color.Black;
            this.MainGrayImagePanel.Controls.Add(this.MainFocusMaskControl);
            this.MainGrayImagePanel.Name = "MainGrayImagePanel";
            // 
            // MainFocusMaskControl
            // 
            resources.ApplyResources(this.MainFocusMaskControl, "MainFocusMaskControl");
            this.MainFocusMaskControl.ActivePositionColor = System.Drawing.Color.Red;
            this.MainFocusMaskControl.BackColor = System.Drawing.Color.Transparent;
            this.MainFocusMaskControl.EdgeColor = System.Drawing.Color.Yellow;
            this.MainFocusMaskControl.Name = "MainFocusMaskControl";
            // 
            // SettingStatusGroupBox
            // 
            resources.ApplyResources(this.SettingStatusGroupBox, "SettingStatusGroupBox");
            this.SettingStatusGroupBox.Controls.Add(this.SettingAsteriskLabel);
            this.SettingStatusGroupBox.Controls.Add(this.SaveSettingButton);
            this.SettingStatusGroupBox.Controls.Add(this.LoadSettingButton);
            this.SettingStatusGroupBox.Controls.Add(this.SettingStartRowLabel);
            this.SettingStatusGroupBox.Controls.Add(this.SettingStartRowEasyEditNumericUpDown);
            this.SettingStatusGroupBox.Controls.Add(this.SettingExposureEasyEditNumericUpDown);
            this.SettingStatusGroupBox.Controls.Add(this.SettingLeftEdgeLabel);
            this.SettingStatusGroupBox.Controls.Add(this.SettingExposureLabel);
            this.SettingStatusGroupBox.Controls.Add(this.SettingLeftEdgeEasyEditNumericUpDown);
            this.SettingStatusGroupBox.Controls.Add(this.SettingRightEdgeEasyEditNumericUpDown);
            this.SettingStatusGroupBox.Controls.Add(this.SettingRightEdgeLabel);
            this.SettingStatusGroupBox.Name = "SettingStatusGroupBox";
            this.SettingStatusGroupBox.TabStop = false;
            // 
            // SettingAsteriskLabel
            // 
            resources.ApplyResources(this.SettingAsteriskLabel, "SettingAsteriskLabel");
            this.SettingAsteriskLabel.Name = "SettingAsteriskLabel";
            // 
            // SaveSettingButton
            // 
            resources.ApplyResources(this.SaveSettingButton, "SaveSettingButton");
            this.SaveSettingButton.Name = "SaveSettingButton";
            this.SaveSettingButton.UseVisualStyleBackColor = true;
            this.SaveSettingButton.Click += new System.EventHandler(this.SaveSettingButton_Click);
            // 
            // LoadSettingButton
            // 
            resources.ApplyResources(this.LoadSettingButton, "LoadSettingButton");
            this.LoadSettingButton.Name = "LoadSettingButton";
            this.LoadSettingButton.UseVisualStyleBackColor = true;
            this.LoadSettingButton.Click += new System.EventHandler(this.LoadSettingButton_Click);
            // 
            // SettingStartRowLabel
            // 
            resources.ApplyResources(this.SettingStartRowLabel, "SettingStartRowLabel");
            this.SettingStartRowLabel.Name = "SettingStartRowLabel";
            // 
            // SettingStartRowEasyEditNumericUpDown
            // 
            resources.ApplyResources(this.SettingStartRowEasyEditNumericUpDown, "SettingStartRowEasyEditNumericUpDown");
            this.SettingStartRowEasyEditNumericUpDown.Maximum = new decimal(new int[] {
            448,
            0,
            0,
            0});
            this.SettingStartRowEasyEditNumericUpDown.Name = "SettingStartRowEasyEditNumericUpDown";
            this.SettingStartRowEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.Setting_ValueChanged);
            // 
            // SettingExposureEasyEditNumericUpDown
            // 
            resources.ApplyResources(this.SettingExposureEasyEditNumericUpDown, "SettingExposureEasyEditNumericUpDown");
            this.SettingExposureEasyEditNumericUpDown.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.SettingExposureEasyEditNumericUpDown.Name = "SettingExposureEasyEditNumericUpDown";
            this.SettingExposureEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.Setting_ValueChanged);
            // 
            // SettingLeftEdgeLabel
            // 
            resources.ApplyResources(this.SettingLeftEdgeLabel, "SettingLeftEdgeLabel");
            this.SettingLeftEdgeLabel.Name = "SettingLeftEdgeLabel";
            // 
            // SettingExposureLabel
            // 
            resources.ApplyResources(this.SettingExposureLabel, "SettingExposureLabel");
            this.SettingExposureLabel.Name = "SettingExposureLabel";
            // 
            // SettingLeftEdgeEasyEditNumericUpDown
            // 
            resources.ApplyResources(this.SettingLeftEdgeEasyEditNumericUpDown, "SettingLeftEdgeEasyEditNumericUpDown");
            this.SettingLeftEdgeEasyEditNumericUpDown.Maximum = new decimal(new int[] {
            639,
            0,
            0,
            0});
            this.SettingLeftEdgeEasyEditNumericUpDown.Name = "SettingLeftEdgeEasyEditNumericUpDown";
            this.SettingLeftEdgeEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.Setting_ValueChanged);
            // 
            // SettingRightEdgeEasyEditNumericUpDown
            // 
            resources.ApplyResources(this.SettingRightEdgeEasyEditNumericUpDown, "SettingRightEdgeEasyEditNumericUpDown");
            this.SettingRightEdgeEasyEditNumericUpDown.Maximum = new decimal(new int[] {
            640,
            0,
            0,
            0});
            this.SettingRightEdgeEasyEditNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SettingRightEdgeEasyEditNumericUpDown.Name = "SettingRightEdgeEasyEditNumericUpDown";
            this.SettingRightEdgeEasyEditNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SettingRightEdgeEasyEditNumericUpDown.ValueChanged += new System.EventHandler(this.Setting_ValueChanged);
            // 
            // SettingRightEdgeLabel
            // 
            resources.ApplyResources(this.SettingRightEdgeLabel, "SettingRightEdgeLabel");
            this.SettingRightEdgeLabel.Name = "SettingRightEdgeLabel";
            // 
            // ColorPanel
            // 
            resources.ApplyResources(this.ColorPanel, "ColorPanel");
            this.ColorPanel.BackColor = System.Drawing.Color.Sienna;
            this.ColorPanel.ForeColor = System.Drawing.Color.DarkCyan;
            this.ColorPanel.Name = "ColorPanel";
            // 
            // TextLabel
            // 
            resources.ApplyResources(this.TextLabel, "TextLabel");
            this.TextLabel.Name = "TextLabel";
            // 
            // TextLabelB
            // 
            resources.ApplyResources(this.TextLabelB, "TextLabelB");
            this.TextLabelB.Name = "TextLabelB";
            // 
            // FcbControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.TextLabel);
            this.Controls.Add(this.ColorPanel);
            this.Controls.Add(this.SettingStatusGroupBox);
            this.Controls.Add(this.CurrentStatusGroupBox);
            this.Controls.Add(this.TextLabelB);
            this.Name = "FcbControl";
            this.CurrentStatusGroupBox.ResumeLayout(false);
            this.CurrentStatusGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentExposureEasyEditNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentRightEdgeEasyEditNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentLeftEdgeEasyEditNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CurrentStartRowEasyEditNumericUpDown)).EndInit();
            this.MainGrayImagePanel.ResumeLayout(false);
            this.SettingStatusGroupBox.ResumeLayout(false);
            this.SettingStatusGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SettingStartRowEasyEditNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettingExposureEasyEditNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettingLeftEdgeEasyEditNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SettingRightEdgeEasyEditNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox CurrentStatusGroupBox;
        private System.Windows.Forms.GroupBox SettingStatusGroupBox;
        private Gardenor.Common.Controls.GrayImagePanel MainGrayImagePanel;
        private Gardenor.Common.Controls.ChartPanel MainChartPanel;
        private Gardenor.Common.Controls.EasyEditNumericUpDown CurrentExposureEasyEditNumericUpDown;
        private System.Windows.Forms.Label CurrentExposureLabel;
        private Gardenor.Common.Controls.EasyEditNumericUpDown CurrentRightEdgeEasyEditNumericUpDown;
        private System.Windows.Forms.Label CurrentRightEdgeLabel;
        private Gardenor.Common.Controls.EasyEditNumericUpDown CurrentLeftEdgeEasyEditNumericUpDown;
        private System.Windows.Forms.Label CurrentLeftEdgeLabel;
        private Gardenor.Common.Controls.EasyEditNumericUpDown CurrentStartRowEasyEditNumericUpDown;
        private System.Windows.Forms.Label CurrentStartRowLabel;
        private System.Windows.Forms.Button SaveAsSettingButton;
        private System.Windows.Forms.Button PreviewButton;
        private System.Windows.Forms.Label SettingStartRowLabel;
        private Gardenor.Common.Controls.EasyEditNumericUpDown SettingStartRowEasyEditNumericUpDown;
        private Gardenor.Common.Controls.EasyEditNumericUpDown SettingExposureEasyEditNumericUpDown;
        private System.Windows.Forms.Label SettingLeftEdgeLabel;
        private System.Windows.Forms.Label SettingExposureLabel;
        private Gardenor.Common.Controls.EasyEditNumericUpDown SettingLeftEdgeEasyEditNumericUpDown;
        private Gardenor.Common.Controls.EasyEditNumericUpDown SettingRightEdgeEasyEditNumericUpDown;
        private System.Windows.Forms.Label SettingRightEdgeLabel;
        private System.Windows.Forms.Button SaveSettingButton;
        private System.Windows.Forms.Button LoadSettingButton;
        private System.Windows.Forms.CheckBox ShowActiveAreaCheckBox;
        private System.Windows.Forms.CheckBox LoadImageCheckBox;
        private FocusMaskControl MainFocusMaskControl;
        private System.Windows.Forms.Label CurrentAsteriskLabel;
        private System.Windows.Forms.TextBox VersioinTextBox;
        private System.Windows.Forms.Label VersionLabel;
        private Gardenor.Common.Controls.EnumerationValuePanel TouchEnumerationValuePanel;
        private System.Windows.Forms.Panel ColorPanel;
        private System.Windows.Forms.Label TextLabel;
        private System.Windows.Forms.Label SettingAsteriskLabel;
        private System.Windows.Forms.Label TextLabelB;
    }
}
