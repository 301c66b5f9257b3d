namespace Gardenor.Client.Tuner
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.CloseThisButton = new System.Windows.Forms.Button();
            this.ContentPanel = new System.Windows.Forms.Panel();
            this.MainProgressBar = new System.Windows.Forms.ProgressBar();
            this.ResultRetryButton = new System.Windows.Forms.Button();
            this.ClearButton = new System.Windows.Forms.Button();
            this.ResultCancelButton = new System.Windows.Forms.Button();
            this.ResultApplyButton = new System.Windows.Forms.Button();
            this.NoticeLabel = new System.Windows.Forms.Label();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.UndoButton = new System.Windows.Forms.Button();
            this.ResetButton = new System.Windows.Forms.Button();
            this.DeviceLabel = new System.Windows.Forms.Label();
            this.DeviceComboBox = new System.Windows.Forms.ComboBox();
            this.RefreshButton = new System.Windows.Forms.Button();
            this.StartButton = new System.Windows.Forms.Button();
            this.StopButton = new System.Windows.Forms.Button();
            this.titleLabel = new System.Windows.Forms.Label();
            this.PaintPanel = new ImagePanel();
            this.ContentPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // CloseThisButton
            // 
            this.CloseThisButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.CloseThisButton, "CloseThisButton");
            this.CloseThisButton.Name = "CloseThisButton";
            this.CloseThisButton.UseVisualStyleBackColor = true;
            this.CloseThisButton.Click += new System.EventHandler(this.CloseThisButton_Click);
            // 
            // ContentPanel
            // 
            resources.ApplyResources(this.ContentPanel, "ContentPanel");
            this.ContentPanel.BackColor = System.Drawing.Color.Gray;
            this.ContentPanel.Controls.Add(this.MainProgressBar);
            this.ContentPanel.Controls.Add(this.ResultRetryButton);
            this.ContentPanel.Controls.Add(this.ClearButton);
            this.ContentPanel.Controls.Add(this.ResultCancelButton);
            this.ContentPanel.Controls.Add(this.ResultApplyButton);
            this.ContentPanel.Controls.Add(this.NoticeLabel);
            this.ContentPanel.Controls.Add(this.CloseThisButton);
            this.ContentPanel.Controls.Add(this.StatusLabel);
            this.ContentPanel.Controls.Add(this.UndoButton);
            this.ContentPanel.Controls.Add(this.ResetButton);
            this.ContentPanel.Controls.Add(this.DeviceLabel);
            this.ContentPanel.Controls.Add(this.DeviceComboBox);
            this.ContentPanel.Controls.Add(this.RefreshButton);
            this.ContentPanel.Controls.Add(this.StartButton);
            this.ContentPanel.Controls.Add(this.StopButton);
            this.ContentPanel.Controls.Add(this.titleLabel);
            this.ContentPanel.Name = "ContentPanel";
            this.ContentPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ContentPanel_MouseDown);
            this.ContentPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ContentPanel_MouseMove);
            this.ContentPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ContentPanel_MouseUp);
            // 
            // MainProgressBar
            // 
            resources.ApplyResources(this.MainProgressBar, "MainProgressBar");
            this.MainProgressBar.Name = "MainProgressBar";
            // 
            // ResultRetryButton
            // 
            resources.ApplyResources(this.ResultRetryButton, "ResultRetryButton");
            this.ResultRetryButton.Name = "ResultRetryButton";
            this.ResultRetryButton.UseVisualStyleBackColor = true;
            this.ResultRetryButton.Click += new System.EventHandler(this.RetryButton_Click);
            // 
            // ClearButton
            // 
            resources.ApplyResources(this.ClearButton, "ClearButton");
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.ClearButton_Click);
            // 
            // ResultCancelButton
            // 
            resources.ApplyResources(this.ResultCancelButton, "ResultCancelButton");
            this.ResultCancelButton.Name = "ResultCancelButton";
            this.ResultCancelButton.UseVisualStyleBackColor = true;
            this.ResultCancelButton.Click += new System.EventHandler(this.CancelItButton_Click);
            // 
            // ResultApplyButton
            // 
            resources.ApplyResources(this.ResultApplyButton, "ResultApplyButton");
            this.ResultApplyButton.Name = "ResultApplyButton";
            this.ResultApplyButton.UseVisualStyleBackColor = true;
            this.ResultApplyButton.Click += new System.EventHandler(this.ApplyButton_Click);
            // 
            // NoticeLabel
            // 
            resources.ApplyResources(this.NoticeLabel, "NoticeLabel");
            this.NoticeLabel.BackColor = System.Drawing.Color.Transparent;
            this.NoticeLabel.Name = "NoticeLabel";
            // 
            // StatusLabel
            // 
            resources.ApplyResources(this.StatusLabel, "StatusLabel");
            this.StatusLabel.Name = "StatusLabel";
            // 
            // UndoButton
            // 
            resources.ApplyResources(this.UndoButton, "UndoButton");
            this.UndoButton.Name = "UndoButton";
            this.UndoButton.UseVisualStyleBackColor = true;
            this.UndoButton.Click += new System.EventHandler(this.UndoButton_Click);
            // 
            // ResetButton
            // 
            resources.ApplyResources(this.ResetButton, "ResetButton");
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.UseVisualStyleBackColor = true;
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // DeviceLabel
            // 
            resources.ApplyResources(this.DeviceLabel, "DeviceLabel");
            this.DeviceLabel.Name = "DeviceLabel";
            // 
            // DeviceComboBox
            // 
            this.DeviceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DeviceComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.DeviceComboBox, "DeviceComboBox");
            this.DeviceComboBox.Name = "DeviceComboBox";
            this.DeviceComboBox.SelectedIndexChanged += new System.EventHandler(this.DeviceListComboBox_SelectedIndexChanged);
            // 
            // RefreshButton
            // 
            resources.ApplyResources(this.RefreshButton, "RefreshButton");
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.UseVisualStyleBackColor = true;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // StartButton
            // 
            resources.ApplyResources(this.StartButton, "StartButton");
            this.StartButton.Name = "StartButton";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // StopButton
            // 
            resources.ApplyResources(this.StopButton, "StopButton");
            this.StopButton.Name = "StopButton";
            this.StopButton.UseVisualStyleBackColor = true;
            this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.ForeColor = System.Drawing.Color.Silver;
            this.titleLabel.Name = "titleLabel";
            // 
            // PaintPanel
            // 
            this.PaintPanel.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.PaintPanel, "PaintPanel");
            this.PaintPanel.EnableCustomDraw = false;
            this.PaintPanel.Name = "PaintPanel";
            // 
            // MainForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.DimGray;
            this.CancelButton = this.CloseThisButton;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.ContentPanel);
            this.Controls.Add(this.PaintPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ContentPanel.ResumeLayout(false);
            this.ContentPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ComboBox DeviceComboBox;
        private System.Windows.Forms.Label DeviceLabel;
        private ImagePanel PaintPanel;
        private System.Windows.Forms.Button StartButton;
        private System.Windows.Forms.Panel ContentPanel;
        private System.Windows.Forms.Button ResetButton;
        private System.Windows.Forms.Button RefreshButton;
        private System.Windows.Forms.Button UndoButton;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Button CloseThisButton;
        private System.Windows.Forms.Label NoticeLabel;
        private System.Windows.Forms.Button ResultApplyButton;
        private System.Windows.Forms.Button StopButton;
        private System.Windows.Forms.Button ResultCancelButton;
        private System.Windows.Forms.Button ClearButton;
        private System.Windows.Forms.Button ResultRetryButton;
        private System.Windows.Forms.ProgressBar MainProgressBar;
        private System.Windows.Forms.Label titleLabel;
    }
}
