using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gardenor.Client.InspectionAdjustmentTool {
	/// <summary>
	/// Holds one FcbControl per camera board, one under the other, scrolling when they do not fit.
	/// </summary>
	public class FcbControlContainerControl : UserControl {
		private List<FcbControl> controls = new List<FcbControl>();
		private FlowLayoutPanel panel = null;
		private IContainer components = null;

		public FcbControlContainerControl() {
			this.InitializeComponent();
		}

		/// <summary>
		/// Disposes and detaches every held control; also runs when nothing is held.
		/// </summary>
		public void ClearControls() {
			foreach( FcbControl control in this.controls ) {
				this.panel.Controls.Remove( control );
				control.Dispose();
			}
			this.controls.Clear();
		}
		/// <summary>
		/// Adds the controls after those already held; null entries are ignored.
		/// </summary>
		public void AddControls( List<FcbControl> controls ) {
			if( controls == null )
				return;
			foreach( FcbControl control in controls ) {
				if( control == null )
					continue;
				this.controls.Add( control );
				this.panel.Controls.Add( control );
			}
		}
		public void SetEnable( bool enable ) {
			foreach( FcbControl control in this.controls )
				control.SetEnable( enable );
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		private void InitializeComponent() {
			this.components = new Container();
			this.panel = new FlowLayoutPanel();
			this.panel.Name = "panel";
			this.panel.Dock = DockStyle.Fill;
			this.panel.FlowDirection = FlowDirection.TopDown;
			this.panel.WrapContents = false;
			this.panel.AutoScroll = true;
			this.Controls.Add( this.panel );
		}
	}
}
