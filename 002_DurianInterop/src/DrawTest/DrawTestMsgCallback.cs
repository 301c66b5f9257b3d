using System;

namespace Durian.Interop.DrawTest
{
	/// <summary>
	/// Callback for updates to or clearing of drawtest status.
	/// </summary>
	/// <param name="deviceId">Id of the device operating the operation.</param>
	/// <param name="msg">The status to report.</param>
	/// <param name="msgLength">The length of the status to report.</param>
	public delegate void DrawTestMsgCallback(uint deviceId, IntPtr msg, int msgLength);
}
