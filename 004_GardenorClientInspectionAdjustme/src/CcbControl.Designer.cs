using System;
using System.ComponentModel;
using System.Windows.Forms;

using Gardenor.Common.Controls;

namespace Gardenor.Client.InspectionAdjustmentTool {
	partial class CcbControl {
		private IContainer components = null;

		protected override void Dispose( bool disposing ) {
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region 컴포넌트 디자이너에서 생성한 코드
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager( typeof( CcbControl ) );
			this.TextLabelB = new Label();

			this.ColorPanel = new Panel();
			this.TextLabel = new Label();

			this.LoadButton = new Button();
			this.SaveButton = new Button();
			this.VersioinTextBox = new TextBox();
			this.VersionLabel = new Label();			
			this.PulseEasyEditNumericUpDown = new EasyEditNumericUpDown();
			this.LightPulseLabel = new Label();
			( (ISupportInitialize)( this.PulseEasyEditNumericUpDown ) ).BeginInit();
			this.SuspendLayout();
			// 
			// TextLabelB
			// 
			resources.ApplyResources( this.TextLabelB, "TextLabelB" );
			this.TextLabelB.Name = "TextLabelB";
			// 
			// ColorPanel
			// 
			resources.ApplyResources( this.ColorPanel, "ColorPanel" );
			this.ColorPanel.BackColor = System.Drawing.Color.Sienna;
			this.ColorPanel.ForeColor = System.Drawing.Color.DarkCyan;
			this.ColorPanel.Name = "ColorPanel";
			// 
			// TextLabel
			// 
			resources.ApplyResources( this.TextLabel, "TextLabel" );
			this.TextLabel.Name = "TextLabel";
			// 
			// LoadButton
			// 
			resources.ApplyResources( this.LoadButton, "LoadButton" );
			this.LoadButton.Name = "LoadButton";
			this.LoadButton.UseVisualStyleBackColor = true;
			this.LoadButton.Click += new EventHandler( this.LoadButton_Click );
			// 
			// SaveButton
			// 
			resources.ApplyResources( this.SaveButton, "SaveButton" );
			this.SaveButton.Name = "SaveButton";
			this.SaveButton.UseVisualStyleBackColor = true;
			this.SaveButton.Click += new EventHandler( this.SaveButton_Click );			
			// 
			// VersioinTextBox
			// 
			resources.ApplyResources( this.VersioinTextBox, "VersioinTextBox" );
			this.VersioinTextBox.Name = "VersioinTextBox";
			this.VersioinTextBox.ReadOnly = true;
			// 
			// VersionLabel
			// 
			resources.ApplyResources( this.VersionLabel, "VersionLabel" );
			this.VersionLabel.Name = "VersionLabel";
			// 
			// PulseEasyEditNumericUpDown
			// 
			resources.ApplyResources( this.PulseEasyEditNumericUpDown, "PulseEasyEditNumericUpDown" );
			this.PulseEasyEditNumericUpDown.Name = "PulseEasyEditNumericUpDown";
			// 
			// LightPulseLabel
			// 
			resources.ApplyResources( this.LightPulseLabel, "LightPulseLabel" );
			this.LightPulseLabel.Name = "LightPulseLabel";
			// 
			// CcbControl
			// 
			resources.ApplyResources( this, "$this" );
			this.Controls.Add( this.TextLabel );			
			this.Controls.Add( this.LightPulseLabel );
			this.Controls.Add( this.PulseEasyEditNumericUpDown );
			this.Controls.Add( this.VersioinTextBox );
			this.Controls.Add( this.VersionLabel );
			this.Controls.Add( this.SaveButton );
			this.Controls.Add( this.LoadButton );
			this.Controls.Add( this.ColorPanel );
			this.Controls.Add( this.TextLabelB );
			this.Name = "CcbControl";
			( (ISupportInitialize)( this.PulseEasyEditNumericUpDown ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();

		}
		#endregion

		private Label TextLabelB;
		private Panel ColorPanel;
		private Label TextLabel;
		private Button LoadButton;
		private Button SaveButton;
		private TextBox VersioinTextBox;
		private Label VersionLabel;
		private EasyEditNumericUpDown PulseEasyEditNumericUpDown;
		private Label LightPulseLabel;
		private Gardenor.Device.ChipInformation ci;
	}
}
