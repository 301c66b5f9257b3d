using System;

namespace Durian.Interop.DrawTest
{
	/// <summary>
	/// Callback for updates to status of the DrawTest Line between 2 screen co-ordinates.
	/// </summary>
	/// <param name="deviceId">Id of the device operating the operation.</param>
	/// <param name="X1">X value of the first co-ordinate</param>
	/// <param name="Y1">Y value of the first co-ordinate</param>
	/// <param name="X2">X value of the second co-ordinate</param>
	/// <param name="Y2">Y value of the second co-ordinate</param>
	/// <param name="wstrLine">Line status</param>
	/// <param name="lineLength">Length of line status</param>
	public delegate void DrawTestLineCallback(uint deviceId, float X1, float Y1, float X2, float Y2, IntPtr wstrLine, int lineLength);
}
