using System;

namespace BlackBox.Core.Tasks {
	public static class TaskCommon {
		/// <summary>
		/// The folder the NWZ files and logs are written to; the program's folder until the save
		/// path option sets it.
		/// </summary>
		public static string FileOutputPath = AppDomain.CurrentDomain.BaseDirectory;
	}
}
