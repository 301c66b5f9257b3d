/*
 * Hosts at most one ProductControl, filling the whole area, and forwards enable requests to it.
 * SetControl ignores null and throws if a control is already present, so ResetControl must run
 * first. ResetControl disposes the hosted control and clears it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Gardenor.Client.InspectionAdjustmentTool {
	public class ProductControlContainerControl : UserControl {
		private ProductControl control = null;
		private IContainer components = null;

		public ProductControlContainerControl() {
			this.InitializeComponent();
		}

		public void ResetControl() {
			if( this.control != null )
				this.control.Dispose();
			this.Controls.Remove( this.control );
			this.control = null;
		}
		public void SetControl( ProductControl control ) {
			if( control == null )
				return;
			// A second control without ResetControl would leave the first one undisposed.
			if( this.control != null )
				throw new Exception();
			this.control = control;
			this.control.Dock = DockStyle.Fill;
			this.control.Location = System.Drawing.Point.Empty;
			this.Controls.Add( this.control );
		}
		public void SetEnable( bool enable ) {
			if( this.control != null )
				this.control.SetEnable( enable );
		}

		protected override void Dispose( bool disposing ) {
			if( disposing && components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		private void InitializeComponent() {
			this.components = new Container();
		}
	}
}
