namespace BlackBox {
	partial class MainForm {
		/// <summary>
		/// 必要なデザイナー変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Lục bỏ mọi tài nguyên đang được sử dụng.
		/// </summary>
		/// <param name="disposing">Đúng nếu tài nguyên được quản lý phải bị hủy bỏ, ngược lại là Sai.</param>
		protected override void Dispose(bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Mã do Trình thiết kế thành phần tạo ra

		/// <summary>
		/// Phương thức cần thiết để hỗ trợ Trình thiết kế - không được chỉnh sửa 
		/// nội dung của phương thức này bằng trình soạn thảo mã.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.btnStart = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnAbort = new System.Windows.Forms.Button();
			this.btnAbout = new System.Windows.Forms.Button();
			this.btnAbout.Visible = false;
			this.btnAbout.Enabled = false;
			this.pgsProgress = new System.Windows.Forms.ProgressBar();
			this.lblTask = new System.Windows.Forms.Label();
			this.infoPanel = new BlackBox.Gui.InfoPanel();
			this.scopeForm = new BlackBox.Gui.ScopeForm();
			this.SuspendLayout();
			// 
			// btnStart
			// 
			this.btnStart.Location = new System.Drawing.Point(215, 126);
			this.btnStart.Name = "btnStart";
			this.btnStart.Size = new System.Drawing.Size(211, 93);
			this.btnStart.TabIndex = 0;
			this.btnStart.Text = BlackBox.Core.LanguageManager.Instance.GetText("Start");
			this.btnStart.UseVisualStyleBackColor = true;
			this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(259, 415);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(125, 42);
			this.btnExit.TabIndex = 3;
			this.btnExit.Text = BlackBox.Core.LanguageManager.Instance.GetText("Exit");
			this.btnExit.UseVisualStyleBackColor = true;
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// btnAbort
			// 
			this.btnAbort.Location = new System.Drawing.Point(259, 367);
			this.btnAbort.Name = "btnAbort";
			this.btnAbort.Size = new System.Drawing.Size(125, 42);
			this.btnAbort.TabIndex = 1;
			this.btnAbort.Text = BlackBox.Core.LanguageManager.Instance.GetText("Abort");
			this.btnAbort.UseVisualStyleBackColor = true;
			this.btnAbort.Visible = false;
			this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
			// 
			// btnAbout
			// 
			this.btnAbout.Location = new System.Drawing.Point(505, 382);
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(125, 42);
			this.btnAbout.TabIndex = 1;
			this.btnAbout.Text = BlackBox.Core.LanguageManager.Instance.GetText("About");
			this.btnAbout.UseVisualStyleBackColor = true;
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// pgsProgress
			// 
			this.pgsProgress.Location = new System.Drawing.Point(141, 277);
			this.pgsProgress.Name = "pgsProgress";
			this.pgsProgress.Size = new System.Drawing.Size(357, 36);
			this.pgsProgress.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
			this.pgsProgress.TabIndex = 2;
			// 
			// lblTask
			// 
			this.lblTask.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTask.Location = new System.Drawing.Point(138, 235);
			this.lblTask.Name = "lblTask";
			this.lblTask.Size = new System.Drawing.Size(400, 33);
			this.lblTask.TabIndex = 4;
			this.lblTask.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// infoPanel
			// 
			this.infoPanel.ExecutionEnvironment = null;
			this.infoPanel.Location = new System.Drawing.Point(380, 100);
			this.infoPanel.Name = "infoPanel";
			this.infoPanel.Size = new System.Drawing.Size(250, 150);
			this.infoPanel.TabIndex = 5;
			this.infoPanel.Text = "infoPanel";
			// 
			// scopeForm
			// 
			this.scopeForm.ClientSize = new System.Drawing.Size(952, 513);
			this.scopeForm.KeyPreview = true;
			this.scopeForm.Location = new System.Drawing.Point(10, 80);
			this.scopeForm.Name = "scopeForm";
			this.scopeForm.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.scopeForm.Text = "Scopes";
			this.scopeForm.Visible = false;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(642, 469);
			this.ControlBox = false;
			this.Controls.Add(this.infoPanel);
			this.Controls.Add(this.lblTask);
			this.Controls.Add(this.btnAbort);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnAbout);
			this.Controls.Add(this.pgsProgress);
			this.Controls.Add(this.btnStart);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "MainForm";
			this.ShowIcon = false;
			this.Text = "BlackBox";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyUp);
			this.Resize += new System.EventHandler(this.MainForm_Resize);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Button btnStart;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnAbort;
		private System.Windows.Forms.Button btnAbout;
		private System.Windows.Forms.ProgressBar pgsProgress;
		private System.Windows.Forms.Label lblTask;
		private Gui.InfoPanel infoPanel;
		private Gui.ScopeForm scopeForm;
	}
}
