/*
 * A panel that loads one device's light-source pulse setting into a numeric box and writes it
 * back. LoadSetting opens the device and records its chip information. It then shows the device
 * version, loads the settings cache, reads the PWM and displays its pulse. SaveSetting opens the
 * device again and refuses to write unless the chip UID matches the one recorded by the last load.
 * It then writes the fixed frequency and period with the edited pulse and saves the cache. Both
 * button handlers pass their work to Process, and the setters move onto the UI thread when they
 * are called from another thread.
 */
using System;
using System.Windows.Forms;

using Gardenor.Device;

namespace Gardenor.Client.InspectionAdjustmentTool {
	public partial class CcbControl : BoardControl {
		/// <summary>
		/// Only the pulse can be edited: the frequency and period are fixed, and a device reporting
		/// other values is rejected on load.
		/// </summary>
		private static readonly LedPwm DefaultLedPwm = new LedPwm(){Frequence = 24000000,Period = 792,Pulse = 0};

		public CcbControl()
				: this( null, null, null ) {
		}
		public CcbControl( string deviceKey, StringProvider stringProvider, Object _lock )
				: base( deviceKey, DeviceID.DeviceCcb, stringProvider, _lock ) {
			InitializeComponent();
			// Starts empty, so a save with no earlier load compares the device UID against
			// ChipInformation.Empty's UID.
			this.ci = ChipInformation.Empty;
			this.Text = DeviceID.DeviceCcb.ToString();
		}
		/// <summary>
		/// Both labels always show the same caption.
		/// </summary>
		public override string Text {
			get { return this.TextLabel.Text; }
			set {
				this.TextLabel.Text = value;
				this.TextLabelB.Text = value;
			}
		}
		public override void SetEnable( bool enable ) {
			this.LoadButton.Enabled = enable;
			this.SaveButton.Enabled = enable;
			base.SetEnable( enable );
		}

		private void SetLedPwm( LedPwm ledPwm ) {
			if( this.InvokeRequired ) {
				// BeginInvoke queues the call and returns immediately, so the caller does not wait
				// for the box to update.
				this.BeginInvoke( new Action<LedPwm>( this.SetLedPwm ), new Object[] { ledPwm } );
				return;
			}
			// The period caps the pulse, so the box allows 0 to 792.
			this.PulseEasyEditNumericUpDown.Maximum = DefaultLedPwm.Period;
			// A device with any other frequency or period gets an error, and the box is reset to 0
			// rather than showing a pulse measured against a different period.
			if( ledPwm.Frequence != DefaultLedPwm.Frequence || ledPwm.Period != DefaultLedPwm.Period ) {
				this.ShowError( this.StringProvider.InvalidLightPwmParameters );
				this.PulseEasyEditNumericUpDown.Value = 0;
			} else
				this.PulseEasyEditNumericUpDown.Value = ledPwm.Pulse;
		}
		private void SetVersion( string version ) {
			if( this.InvokeRequired ) {
				this.BeginInvoke( new Action<string>( this.SetVersion ), new Object[] { version } );
				return;
			}
			this.VersioinTextBox.Text = version;
		}

		//Events
		private void LoadButton_Click( object sender, EventArgs e ) {
			this.Process( new MethodInvoker( this.LoadSetting ) );
		}

		//Work
		private void LoadSetting() {
			string deviceKey = this.DeviceKey;
			if( String.IsNullOrEmpty( deviceKey ) )
				throw new DeviceNullException();
			using( DeviceManager deviceManager = DeviceManager.Create() ) {
				this.ShowMessage( this.StringProvider.CcbLoadSetting );
				deviceManager.Open( deviceKey );
				// Kept for SaveSetting's UID check.
				this.ci = deviceManager.GetChipInformation( this.DeviceID );
				this.SetVersion( deviceManager.GetDeviceVersion( this.DeviceID ) );
				deviceManager.CacheLoadFromCcbSetting();
				LedPwm ledPwm = deviceManager.GetSettingLightSourcePwm();
				this.SetLedPwm( ledPwm );
				this.ShowMessage( this.StringProvider.Done );
			}
			this.SnapShot();
		}
		private void SaveButton_Click( object sender, EventArgs e ) {
			this.Process( new MethodInvoker( this.SaveSetting ) );
		}
		private void SaveSetting() {
			string deviceKey = this.DeviceKey;
			if( String.IsNullOrEmpty( deviceKey ) )
				throw new DeviceNullException();
			using( DeviceManager deviceManager = DeviceManager.Create() ) {
				this.ShowMessage( this.StringProvider.CcbSaveSetting );
				deviceManager.Open( deviceKey );
				ChipInformation ci = deviceManager.GetChipInformation( this.DeviceID );
				// Stops a save meant for the loaded chip from reaching a different chip under the
				// same key.
				if( !String.Equals( this.ci.UID, ci.UID ) )
					throw new DeviceChipUidCheckFailedException();
				deviceManager.CacheLoadFromCcbSetting();
				LedPwm ledPwm = DefaultLedPwm;
				// Invoke reads the box on the UI thread and blocks until it returns; the boxed
				// decimal is unboxed and then narrowed, so 396 becomes (UInt16)396.
				ledPwm.Pulse = (UInt16)(decimal)this.Invoke( new Func<decimal>( () => this.PulseEasyEditNumericUpDown.Value ) );
				deviceManager.SetSettingLightSourcePwm( ledPwm );
				deviceManager.CacheSaveToCcbSetting();
				this.ShowMessage( this.StringProvider.Done );
			}
		}
	}
}
