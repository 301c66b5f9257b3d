using System;
using System.Runtime.InteropServices;

namespace Durian.Interop.DrawTest
{
    /// <summary>
    /// Callback for updates to the angle offsets of a running DrawTest instance.
    /// </summary>
    /// <param name="deviceId">Id of the device running the operation.</param>
    /// <param name="p_afAngleOffset">Buffer used to store the angle offsets.</param>
    public delegate void DrawTestAngleOffsetCallback(uint deviceId, [MarshalAs(UnmanagedType.LPArray, SizeConst = 6)] float[] p_afAngleOffset);
}
