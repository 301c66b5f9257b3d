using System;

namespace Gardenor.Common.Controls
{
	/// <summary>
	/// Working state of a form: Idle accepts operations, Busy means one is running.
	/// </summary>
	public enum Status
	{
		Idle,
		Busy
	}

	/// <summary>
	/// Provides data for BaseForm.OnStatusChanged.
	/// </summary>
	public class StatusChangedEventArgs : EventArgs
	{
		/// <summary>
		/// The status the form has switched to.
		/// </summary>
		public readonly Status status;

		/// <summary>
		/// Initializes a new instance of the StatusChangedEventArgs class.
		/// </summary>
		/// <param name="status">The new status</param>
		public StatusChangedEventArgs(Status status)
		{
			this.status = status;
		}
	}
}
