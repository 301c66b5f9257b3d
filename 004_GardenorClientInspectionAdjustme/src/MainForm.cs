/*
 * Shows the form for choosing a device and building its controls. Refreshing the device list or
 * changing the selection clears the three containers; a selection then builds one ProductControl,
 * one CcbControl and one FcbControl per device ID, all sharing the form's string provider and lock
 * object. Each control's events are wired back to the form, so Enable events switch the form
 * between Idle and Busy, and OnStatusChanged enables or disables the inputs to match. Snapshots
 * draw the whole form to a bitmap and save it either into the auto-save folder or to a file picked
 * in a dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using Gardenor.Common.Controls;
using Gardenor.Device;

namespace Gardenor.Client.InspectionAdjustmentTool
{
	/// <summary>
	/// Main form for current application
	/// </summary>
	public class MainForm : BaseForm
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the MainForm class.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();

			// One lock object is created per form and passed to every Product, Ccb and Fcb
			// control, so all controls of every selected device share the same object.
			_lock = new object();
			ShowMessage(MainStringProvider.Ready);
		}

		#endregion

		#region Override(BaseForm)

		/// <summary>
		/// The method that is called to notify the subscriber of a status changed event.
		/// </summary>
		/// <param name="e">Provides data for OnStatusChanged method</param>
		protected override void OnStatusChanged(StatusChangedEventArgs e)
		{
			// Statuses other than Idle and Busy leave the controls' enabled state unchanged and go
			// straight to the base handler.
			switch (e.status)
			{
			case Status.Idle:
				this.DeviceComboListControl.Enabled = true;
				this.MainProductControlContainerControl.SetEnable(true);
				this.MainFcbControlContainerControl.SetEnable(true);
				this.MainCcbControlContainerControl.SetEnable(true);
				this.MainAutoSaveControl.Enabled = true;
				break;

			case Status.Busy:
				this.DeviceComboListControl.Enabled = false;
				this.MainProductControlContainerControl.SetEnable(false);
				this.MainFcbControlContainerControl.SetEnable(false);
				this.MainCcbControlContainerControl.SetEnable(false);
				this.MainAutoSaveControl.Enabled = false;
				break;
			}

			base.OnStatusChanged(e);
		}

		#endregion

		#region Override(Dispose)

		/// <summary>
		/// Releases the unmanaged resources used by the MainForm and optionally releases the managed resources
		/// </summary>
		/// <param name="disposing">true to release both managed and unmanaged resources</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion

		#region Designer

		private IContainer components = null;

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
			this.DeviceComboListControl = new ComboListControl();
			this.MainAutoSaveControl = new AutoSaveControl();
			this.SnapshotButton = new Button();
			this.SnapshotSaveFileDialog = new SaveFileDialog();
			this.MainProductControlContainerControl = new ProductControlContainerControl();
			this.MainCcbControlContainerControl = new CcbControlContainerControl();
			this.MainFcbControlContainerControl = new FcbControlContainerControl();
			this.MainStringProvider = new StringProvider(this.components);
			this.SuspendLayout();
			// 
			// DeviceComboListControl
			// 
			resources.ApplyResources(this.DeviceComboListControl, "DeviceComboListControl");
			this.DeviceComboListControl.Name = "DeviceComboListControl";
			this.DeviceComboListControl.RequestButtonClick += new EventHandler(this.DeviceComboListControl_RequestButtonClick);
			this.DeviceComboListControl.SelectedItemChanged += new EventHandler(this.DeviceComboListControl_SelectedItemChanged);
			// 
			// MainAutoSaveControl
			// 
			resources.ApplyResources(this.MainAutoSaveControl, "MainAutoSaveControl");
			this.MainAutoSaveControl.Name = "MainAutoSaveControl";
			// 
			// SnapshotButton
			// 
			resources.ApplyResources(this.SnapshotButton, "SnapshotButton");
			this.SnapshotButton.Name = "SnapshotButton";
			this.SnapshotButton.UseVisualStyleBackColor = true;
			this.SnapshotButton.Click += new EventHandler(this.SnapshotButton_Click);
			// 
			// SnapshotSaveFileDialog
			// 
			this.SnapshotSaveFileDialog.DefaultExt = "bmp";
			resources.ApplyResources(this.SnapshotSaveFileDialog, "SnapshotSaveFileDialog");
			// 
			// MainProductControlContainerControl
			// 
			resources.ApplyResources(this.MainProductControlContainerControl, "MainProductControlContainerControl");
			this.MainProductControlContainerControl.Name = "MainProductControlContainerControl";
			// 
			// MainCcbControlContainerControl
			// 
			resources.ApplyResources(this.MainCcbControlContainerControl, "MainCcbControlContainerControl");
			this.MainCcbControlContainerControl.Name = "MainCcbControlContainerControl";
			// 
			// MainFcbControlContainerControl
			// 
			resources.ApplyResources(this.MainFcbControlContainerControl, "MainFcbControlContainerControl");
			this.MainFcbControlContainerControl.Name = "MainFcbControlContainerControl";
			// 
			// MainStringProvider
			// 
			resources.ApplyResources(this.MainStringProvider, "MainStringProvider");
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.SnapshotButton);
			this.Controls.Add(this.MainProductControlContainerControl);
			this.Controls.Add(this.MainCcbControlContainerControl);
			this.Controls.Add(this.MainAutoSaveControl);
			this.Controls.Add(this.MainFcbControlContainerControl);
			this.Controls.Add(this.DeviceComboListControl);
			this.DateTimeFormat = "HH:mm:ss";
			this.Name = "MainForm";
			this.Controls.SetChildIndex(this.DeviceComboListControl, 0);
			this.Controls.SetChildIndex(this.MainFcbControlContainerControl, 0);
			this.Controls.SetChildIndex(this.MainAutoSaveControl, 0);
			this.Controls.SetChildIndex(this.MainCcbControlContainerControl, 0);
			this.Controls.SetChildIndex(this.MainProductControlContainerControl, 0);
			this.Controls.SetChildIndex(this.SnapshotButton, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private ComboListControl DeviceComboListControl;
		private FcbControlContainerControl MainFcbControlContainerControl;
		private AutoSaveControl MainAutoSaveControl;
		private CcbControlContainerControl MainCcbControlContainerControl;
		private ProductControlContainerControl MainProductControlContainerControl;
		private Button SnapshotButton;
		private SaveFileDialog SnapshotSaveFileDialog;
		private StringProvider MainStringProvider;

		#endregion

		#region Events

		private void DeviceComboListControl_RequestButtonClick(object sender, EventArgs e)
		{
			try
			{
				// Existing device controls are cleared before the list is re-enumerated, so none
				// stays bound to a device from the previous list.
				this.MainProductControlContainerControl.ResetControl();
				this.MainCcbControlContainerControl.ResetControl();
				this.MainFcbControlContainerControl.ClearControls();

				DeviceComboListControl.SetContent(DeviceManager.EnumDeviceNames());

				ShowMessage(MainStringProvider.DeviceRefreshed);
			}
			catch (Exception ex)
			{
				// Any exception, including one from device enumeration, is shown as a status
				// message instead of leaving the handler.
				ShowMessage(ex.Message);
			}
		}

		private void DeviceComboListControl_SelectedItemChanged(object sender, EventArgs e)
		{
			// Clearing runs before the empty-selection check, so selecting nothing leaves all
			// three containers empty.
			this.MainProductControlContainerControl.ResetControl();
			this.MainCcbControlContainerControl.ResetControl();
			this.MainFcbControlContainerControl.ClearControls();

			string deviceName = DeviceComboListControl.SelectedValue as string;
			if (string.IsNullOrEmpty(deviceName))
			{
				return; // early exit
			}

			// The manager is opened only to read DeviceIDCollection while controls are built and
			// is disposed after the block. The controls receive the device name, not this manager.
			using (DeviceManager deviceManager = DeviceManager.Create())
			{
				deviceManager.Open(deviceName);

				ProductControl productControl = new ProductControl(deviceName, this.MainStringProvider, this._lock);
				this.RegisterCallback(productControl);
				this.MainProductControlContainerControl.SetControl(productControl);

				CcbControl ccbControl = new CcbControl(deviceName, this.MainStringProvider, this._lock);
				this.RegisterCallback(ccbControl);
				this.MainCcbControlContainerControl.SetControl(ccbControl);

				List<FcbControl> fcbControlList = new List<FcbControl>();
				// An empty DeviceIDCollection yields an empty list, so the Fcb container gets no
				// controls.
				foreach (DeviceID deviceID in deviceManager.DeviceIDCollection)
				{
					FcbControl fcbControl = new FcbControl(deviceName, deviceID, this.MainStringProvider, this._lock);
					this.RegisterCallback(fcbControl);
					fcbControlList.Add(fcbControl);
				}
				this.MainFcbControlContainerControl.AddControls(fcbControlList);
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Routes messages and errors to the form's output, Shot to SnapShot and Progress to the
		/// progress display. Enable(false) sets Busy and Enable(true) sets Idle. A null control is
		/// ignored, and handlers are only added here, never removed.
		/// </summary>
		private void RegisterCallback(EventControl control)
		{
			if (control == null)
			{
				return; // early exit
			}

			// message
			control.Message += ShowMessage;
			// error
			control.Error += delegate(string message)
			{
				ShowError(message, true);
			};
			// snapshot
			control.Shot += SnapShot;
			// status
			control.Progress += base.SetProgress;
			control.Enable += delegate(bool enable)
			{
				if (enable)
				{
					base.SetStatus(Status.Idle);
				}
				else
				{
					base.SetStatus(Status.Busy);
				}
			};
		}

		/// <summary>
		/// Snap Shot
		/// </summary>
		private void SnapShot()
		{
			// Invoke runs SnapShot again on the UI thread and blocks the raising thread until the
			// bitmap is saved.
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(SnapShot)); // recursive call
				return; // early exit
			}

			string path = MainAutoSaveControl.Path;
			// With a null Path no bitmap is drawn and nothing is written.
			if (path == null)
			{
				return;
			}

			using (Bitmap snap = new Bitmap(Width, Height))
			{
				DrawToBitmap(snap, new Rectangle(Point.Empty, Size));
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}
				// The file name is the form caption followed by a yyyyMMdd_HHmmss timestamp and
				// ".bmp".
				string filePath = Path.Combine(path,
					string.Format("{0}_{1}.bmp", this.Text, DateTime.Now.ToString("yyyyMMdd_HHmmss")));
				snap.Save(filePath, ImageFormat.Bmp);
				ShowMessage(string.Format(this.MainStringProvider.SaveTo_X_, filePath));
			}
		}

		#endregion

		#region UI Event Handlers

		private void SnapshotButton_Click(object sender, EventArgs e)
		{
			// The form is drawn before the dialog opens, so the image shows the form as it was at
			// the click. If the dialog is cancelled, the bitmap is disposed unsaved.
			using (Bitmap snap = new Bitmap(Width, Height))
			{
				DrawToBitmap(snap, new Rectangle(Point.Empty, Size));
				SnapshotSaveFileDialog.FileName = string.Format(
					"{0}_{1}.bmp", this.Text, DateTime.Now.ToString("yyyyMMdd_HHmmss"));
				if (SnapshotSaveFileDialog.ShowDialog(this) != DialogResult.OK)
				{
					return; // early exit
				}
				string filePath = SnapshotSaveFileDialog.FileName;
				snap.Save(filePath, ImageFormat.Bmp);
				ShowMessage(string.Format(this.MainStringProvider.SaveTo_X_, filePath));
			}
		}

		#endregion

		private object _lock;
	}
}
