/*
 * Saves every board's parameters, and each FCB's settings, as an XML array of BoardData, and
 * writes such a file back into the product. Each button handler copies the file box into fileName
 * and hands Backup or Restore to the inherited Process. Both methods open a DeviceManager by the
 * inherited DeviceKey and move all board data at once through DeviceStorageHelper, reporting
 * progress through SetProgress. Backup writes the CCB first and then the FCBs in the device's ID
 * order. Restore matches FCB entries to boards only by their position in the file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

using Gardenor.Device;
using Gardenor.Device.Client;
using Gardenor.Device.Client.SerializableData;

namespace Gardenor.Client.InspectionAdjustmentTool {
	/// <summary>
	/// The whole product (the CCB and every FCB): backup of all board parameters and FCB settings
	/// into an XML file, and restore of such a file into the product.
	/// </summary>
	public class ProductControl : EventControl {
		public ProductControl()
				: this( null, null, null ) {
		}
		public ProductControl( string deviceKey, StringProvider stringProvider, Object _lock )
				: base( deviceKey, stringProvider, _lock ) {
			InitializeComponent();
			// The default backup file is ProductBackup.xml in the program's folder.
			this.FileTextBox.Text = Path.Combine( Application.StartupPath, "ProductBackup.xml" );
		}
		/// <summary>
		/// Turns every input on or off together, then lets the base class do the same for its own
		/// part.
		/// </summary>
		public override void SetEnable( bool enable ) {
			this.BackupButton.Enabled = enable;
			this.RestoreButton.Enabled = enable;
			this.FileTextBox.Enabled = enable;
			this.BrowseButton.Enabled = enable;
			base.SetEnable( enable );
		}

		//Events
		private void BrowseButton_Click( object sender, EventArgs e ) {
			using( SaveFileDialog dialog = new SaveFileDialog() ) {
				dialog.Filter = "XML (*.xml)|*.xml";
				// The same dialog also picks the file that Restore reads, so choosing an existing
				// file shows no overwrite warning.
				dialog.OverwritePrompt = false;
				dialog.FileName = this.FileTextBox.Text;
				if( dialog.ShowDialog( this ) == DialogResult.OK )
					this.FileTextBox.Text = dialog.FileName;
			}
		}
		private void BackupButton_Click( object sender, EventArgs e ) {
			// Backup and Restore read this field rather than the text box, so the name is fixed
			// when the button is clicked.
			this.fileName = this.FileTextBox.Text;
			this.Process( new MethodInvoker( this.Backup ) );
		}
		private void RestoreButton_Click( object sender, EventArgs e ) {
			this.fileName = this.FileTextBox.Text;
			this.Process( new MethodInvoker( this.Restore ) );
		}

		//Work
		/// <summary>
		/// Reads every board into the file, the CCB first and then the FCBs in the device's order;
		/// each entry carries its board's chip information.
		/// </summary>
		private void Backup() {
			string deviceKey = this.DeviceKey;
			if( String.IsNullOrEmpty( deviceKey ) )
				throw new DeviceNullException();
			// The manager is disposed when the method ends, even if reading or writing throws.
			using( DeviceManager deviceManager = DeviceManager.Create() ) {
				this.ShowMessage( this.StringProvider.ProductBackup );
				deviceManager.Open( deviceKey );
				DeviceData deviceData;
				using( DeviceStorageHelper helper = new DeviceStorageHelper( deviceManager ) )
					deviceData = helper.LoadDeviceData( new ProcessStatusHandler( this.SetProgress ) );

				// The CCB first, then the FCBs in the order of the device's ID collection.
				List<BoardData> boards = new List<BoardData>();
				Gardenor.Device.Client.SerializableData.CcbData ccbData = new Gardenor.Device.Client.SerializableData.CcbData();
				ccbData.Parameter = deviceData.CcbData.Parameter;
				ccbData.ChipInformation = deviceManager.GetChipInformation( DeviceID.DeviceCcb );
				boards.Add( ccbData );
				// DeviceCount indexes both FcbDataCollection and DeviceIDCollection, so entry i
				// always holds the settings and the chip information of the same board.
				for( int i = 0; i < deviceManager.DeviceCount; i++ ) {
					Gardenor.Device.Client.SerializableData.FcbData fcbData = new Gardenor.Device.Client.SerializableData.FcbData();
					fcbData.Parameter = deviceData.FcbDataCollection[i].Parameter;
					fcbData.Setting = deviceData.FcbDataCollection[i].Setting;
					fcbData.ChipInformation = deviceManager.GetChipInformation( deviceManager.DeviceIDCollection[i] );
					boards.Add( fcbData );
				}

				// FileMode.Create replaces an existing file of the same name.
				using( FileStream stream = new FileStream( this.fileName, FileMode.Create ) )
					new XmlSerializer( typeof( BoardData[] ) ).Serialize( stream, boards.ToArray() );
				this.ShowMessage( String.Format( this.StringProvider.SaveTo_X_, this.fileName ) );
			}
		}
		/// <summary>
		/// Writes the file back: the CCB entry to the CCB and the FCB entries to the FCBs in the
		/// device's order. A board without an entry keeps an empty setting, which the storage
		/// helper refuses before anything is written.
		/// </summary>
		private void Restore() {
			string deviceKey = this.DeviceKey;
			if( String.IsNullOrEmpty( deviceKey ) )
				throw new DeviceNullException();
			BoardData[] boards;
			// The file is read before the device is opened, so a missing or malformed file fails
			// without touching the device.
			using( FileStream stream = new FileStream( this.fileName, FileMode.Open, FileAccess.Read ) )
				boards = (BoardData[])new XmlSerializer( typeof( BoardData[] ) ).Deserialize( stream );
			using( DeviceManager deviceManager = DeviceManager.Create() ) {
				this.ShowMessage( this.StringProvider.ProductRestore );
				deviceManager.Open( deviceKey );
				// The CCB starts from its defaults, so a file with no CCB entry restores default
				// CCB parameters; with several CCB entries, the last one wins.
				DeviceData deviceData = DeviceData.Default;
				deviceData.CcbData = Gardenor.Device.Client.CcbData.Default;
				deviceData.FcbDataCollection = new Gardenor.Device.Client.FcbData[deviceManager.DeviceCount];
				int index = 0;
				foreach( BoardData board in boards ) {
					Gardenor.Device.Client.SerializableData.CcbData ccbData = board as Gardenor.Device.Client.SerializableData.CcbData;
					Gardenor.Device.Client.SerializableData.FcbData fcbData = board as Gardenor.Device.Client.SerializableData.FcbData;
					if( ccbData != null )
						deviceData.CcbData.Parameter = ccbData.Parameter;
					else if( fcbData != null && index < deviceData.FcbDataCollection.Length ) {
						deviceData.FcbDataCollection[index] = Gardenor.Device.Client.FcbData.Default;
						deviceData.FcbDataCollection[index].Parameter = fcbData.Parameter;
						deviceData.FcbDataCollection[index].Setting = fcbData.Setting;
						index++;
					}
				}
				// Boards the file does not cover get a default FcbData. For example, with 3
				// entries and 4 boards, index stops at 3 and slot 3 is filled here.
				for( ; index < deviceData.FcbDataCollection.Length; index++ )
					deviceData.FcbDataCollection[index] = Gardenor.Device.Client.FcbData.Default;
				using( DeviceStorageHelper helper = new DeviceStorageHelper( deviceManager ) )
					helper.SaveDeviceData( deviceData, new ProcessStatusHandler( this.SetProgress ) );
				this.ShowMessage( this.StringProvider.Done );
			}
		}

		private void InitializeComponent() {
			this.ColorPanel = new Panel();
			this.TextLabel = new Label();
			this.FileLabel = new Label();
			this.FileTextBox = new TextBox();
			this.BrowseButton = new Button();
			this.BackupButton = new Button();
			this.RestoreButton = new Button();
			this.SuspendLayout();
			// 
			// ColorPanel
			// 
			this.ColorPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			this.ColorPanel.BackColor = Color.SteelBlue;
			this.ColorPanel.Location = new Point( 0, 0 );
			this.ColorPanel.Name = "ColorPanel";
			this.ColorPanel.Size = new Size( 6, 150 );
			// 
			// TextLabel
			// 
			this.TextLabel.AutoSize = true;
			this.TextLabel.Font = new Font( this.Font, FontStyle.Bold );
			this.TextLabel.Location = new Point( 12, 6 );
			this.TextLabel.Name = "TextLabel";
			this.TextLabel.Text = "Product";
			// 
			// FileLabel
			// 
			this.FileLabel.AutoSize = true;
			this.FileLabel.Location = new Point( 12, 36 );
			this.FileLabel.Name = "FileLabel";
			this.FileLabel.Text = "Backup file:";
			// 
			// FileTextBox
			// 
			this.FileTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.FileTextBox.Location = new Point( 12, 56 );
			this.FileTextBox.Name = "FileTextBox";
			this.FileTextBox.Size = new Size( 240, 22 );
			this.FileTextBox.TabIndex = 0;
			// 
			// BrowseButton
			// 
			this.BrowseButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.BrowseButton.Location = new Point( 258, 55 );
			this.BrowseButton.Name = "BrowseButton";
			this.BrowseButton.Size = new Size( 32, 24 );
			this.BrowseButton.TabIndex = 1;
			this.BrowseButton.Text = "...";
			this.BrowseButton.UseVisualStyleBackColor = true;
			this.BrowseButton.Click += new EventHandler( this.BrowseButton_Click );
			// 
			// BackupButton
			// 
			this.BackupButton.Location = new Point( 12, 90 );
			this.BackupButton.Name = "BackupButton";
			this.BackupButton.Size = new Size( 100, 28 );
			this.BackupButton.TabIndex = 2;
			this.BackupButton.Text = "Backup";
			this.BackupButton.UseVisualStyleBackColor = true;
			this.BackupButton.Click += new EventHandler( this.BackupButton_Click );
			// 
			// RestoreButton
			// 
			this.RestoreButton.Location = new Point( 120, 90 );
			this.RestoreButton.Name = "RestoreButton";
			this.RestoreButton.Size = new Size( 100, 28 );
			this.RestoreButton.TabIndex = 3;
			this.RestoreButton.Text = "Restore";
			this.RestoreButton.UseVisualStyleBackColor = true;
			this.RestoreButton.Click += new EventHandler( this.RestoreButton_Click );
			// 
			// ProductControl
			// 
			this.Controls.Add( this.TextLabel );
			this.Controls.Add( this.FileLabel );
			this.Controls.Add( this.FileTextBox );
			this.Controls.Add( this.BrowseButton );
			this.Controls.Add( this.BackupButton );
			this.Controls.Add( this.RestoreButton );
			this.Controls.Add( this.ColorPanel );
			this.Name = "ProductControl";
			this.Size = new Size( 300, 150 );
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		private string fileName;
		private Panel ColorPanel;
		private Label TextLabel;
		private Label FileLabel;
		private TextBox FileTextBox;
		private Button BrowseButton;
		private Button BackupButton;
		private Button RestoreButton;
	}
}
