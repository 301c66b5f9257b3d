using System;
using System.ComponentModel;

namespace Gardenor.Client.InspectionAdjustmentTool
{
	/// <summary>
	/// Holds the texts the panels report; they are filled from the form's resources
	/// (MainForm.resx, "MainStringProvider.*").
	/// </summary>
	public class StringProvider : Component
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the StringProvider class.
		/// </summary>
		public StringProvider()
		{
		}

		/// <summary>
		/// Initializes a new instance of the StringProvider class and adds it to the container.
		/// </summary>
		/// <param name="container">The container of the form</param>
		public StringProvider(IContainer container)
		{
			container.Add(this);
		}

		#endregion

		#region Properties

		/// <summary>Shown when the program is ready.</summary>
		public string Ready { get; set; }

		/// <summary>Shown after the device list has been refreshed.</summary>
		public string DeviceRefreshed { get; set; }

		/// <summary>Shown after a snapshot is saved; {0} is the file.</summary>
		public string SaveTo_X_ { get; set; }

		/// <summary>Shown when the light source PWM read from the board is not the one the tool knows.</summary>
		public string InvalidLightPwmParameters { get; set; }

		/// <summary>Shown when the CCB setting is being loaded.</summary>
		public string CcbLoadSetting { get; set; }

		/// <summary>Shown when the CCB setting is being saved.</summary>
		public string CcbSaveSetting { get; set; }

		/// <summary>Shown when an operation has finished.</summary>
		public string Done { get; set; }

		/// <summary>Shown when an FCB preview starts.</summary>
		public string FcbPreview { get; set; }

		/// <summary>Shown when the edited values are applied to an FCB.</summary>
		public string FcbApplySetting { get; set; }

		/// <summary>Shown when the FCB status is being read.</summary>
		public string GetFcbStatus { get; set; }

		/// <summary>Shown when an FCB setting is being saved.</summary>
		public string FcbSaveSetting { get; set; }

		/// <summary>Shown when an FCB setting is being loaded.</summary>
		public string FcbLoadSetting { get; set; }

		/// <summary>Shown when the whole product is being read into the backup file.</summary>
		public string ProductBackup { get; set; }

		/// <summary>Shown when the whole product is being written from the backup file.</summary>
		public string ProductRestore { get; set; }

		#endregion
	}
}
