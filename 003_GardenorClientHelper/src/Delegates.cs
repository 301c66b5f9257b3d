using System;
using System.Runtime.InteropServices;

namespace Gardenor.Client.Helper
{
    /// <summary>
    /// Receives the position of each reading as it is taken.
    /// </summary>
    public delegate void StdSendPointHandler(X_PointD point);

    /// <summary>
    /// Called by the native fitter while it fits: current steps done of max.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void StdSendProgressHandler(Int32 current, Int32 max);

    /// <summary>
    /// Called by the native fitter for each reading it makes of a CodeCollection; sender is the
    /// fitter's context.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void StdSendFrameDataHandler(FrameData frameData, IntPtr sender);
}
