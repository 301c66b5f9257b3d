using System;
using System.Runtime.InteropServices;

namespace Durian.Interop.DrawTest
{
	/// <summary>
	/// Callback for updates to deltas for each camera on a given funnel. 
	/// </summary>
	/// <param name="deviceId">Id of the device operating the operation.</param>
	/// <param name="p_afDelta">Buffer containing the new delta values.</param>
	public delegate void DrawTestDeltaCallback(uint deviceId, [MarshalAs(UnmanagedType.LPArray, SizeConst = 6)] float[] p_afDelta);
}
