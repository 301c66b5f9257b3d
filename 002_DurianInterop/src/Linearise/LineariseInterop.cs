/*
 * Binds the entry points of NW_Linearise.dll in the same pattern as the Hedgehog and PixelMap
 * bindings: global debug and callback setup, whole-struct settings exchange, and Start and End per
 * device instance with a completion callback. It adds GetPeaks, which takes a sample buffer and
 * five further arrays.
 */
using System;
using System.Runtime.InteropServices;

namespace Durian.Interop.Linearise
{
    /// <summary>
    /// Interop for NW_Linearise.dll 
    /// </summary>
    public static class LineariseInterop
    {
        #region Scripting Interop

        [DllImport("NW_Linearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern TouchScreen.DebugLevel NWLinearise_GetDebugLevel();

        [DllImport("NW_Linearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWLinearise_SetDebugLevel(
            TouchScreen.DebugLevel p_eDebugLevel);

        [DllImport("NW_Linearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWLinearise_SetOnDebugCallback(
            TouchScreen.MessageCallback p_pCallback);

        [DllImport("NW_Linearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWLinearise_SetOnConsoleCallback(
            TouchScreen.MessageCallback p_pCallback);

        /// <summary>
        /// Only a completion callback is passed; unlike the Hedgehog start call there is no
        /// progress callback here.
        /// </summary>
        [DllImport("NW_Linearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean NWLinearise_Start(
            UInt32 instance,
            CompleteCallback lineariseEndCallback);

        [DllImport("NW_Linearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean NWLinearise_End(UInt32 p_nInstance);

        /// <summary>
        /// size is by reference here but by value in SetSettings; LineariseSettings must match the
        /// native layout exactly.
        /// </summary>
        [DllImport("NW_Linearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean NWLinearise_GetSettings(
            ref LineariseSettings settings, ref UInt32 size);

        [DllImport("NW_Linearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean NWLinearise_SetSettings(
            ref LineariseSettings settings, UInt32 size);

        [DllImport("NW_Linearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWLinearise_SetOnFileCallback(TouchScreen.FileCallback fileCallback);

        [DllImport("NW_Linearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWLinearise_SetOnExceptionCallback(ExceptionCallback exceptionCallback);

        /// <summary>
        /// UInt32 arrays are blittable, so each is pinned and passed as a pointer to its first
        /// element, and anything the library writes into them is seen by the caller directly. The
        /// declared sizes are 1024 for data and 60 for each of the five slice arrays; nLength
        /// travels alongside data, and nMax goes by reference so the library can both read and
        /// update it.
        /// </summary>
        [DllImport("NW_Linearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean NWLinearise_GetPeaks(
            UInt32 deviceId,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 1024)]UInt32[] data, UInt32 nLength,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 60)]UInt32[] p_pnPeaks,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 60)]UInt32[] p_pnTroughs,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 60)]UInt32[] p_pnSliceStart,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 60)]UInt32[] p_pnSliceEnd,
            [MarshalAs(UnmanagedType.LPArray, SizeConst = 60)]UInt32[] p_pnSliceLevel,
            ref UInt32 nMax);
        #endregion
    }
}
