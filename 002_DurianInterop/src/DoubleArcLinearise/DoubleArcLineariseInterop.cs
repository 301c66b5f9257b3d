using System;
using System.Runtime.InteropServices;
using Durian.Interop.TouchScreen;

namespace Durian.Interop.DoubleArcLinearise
{
    /// <summary>
    /// Interop for "NW_DoubleArcLinearise"
    /// </summary>
    public static class DoubleArcLineariseInterop
    {
        /// <summary>
        /// The doc comments follow the attributes, so they are not attached to the members.
        /// </summary>
        [DllImport("NW_DoubleArcLinearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        /// <summary>
        /// A public method to access the Debug Level of the DoubleArcLinearise algorithm instance.
        /// </summary>
        /// <returns>The Debug Level.</returns>
        public static extern DebugLevel NWDoubleArcLinearise_GetDebugLevel();

        [DllImport("NW_DoubleArcLinearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        /// <summary>
        /// A public method to set the Debug Level of the DoubleArcLinearise algorithm instance.
        /// </summary>
        /// <param name="p_eDebugLevel">The Debug Level to ensure.</param>
        public static extern void NWDoubleArcLinearise_SetDebugLevel(DebugLevel p_eDebugLevel);

        [DllImport("NW_DoubleArcLinearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        /// <summary>
        /// A public method to ensure the setting of the OnDebug <c>Callback</c>
        /// </summary>
        /// <param name="p_pCallback">The <c>Callback</c> to ensure.</param>
        public static extern void NWDoubleArcLinearise_SetOnDebugCallback(MessageCallback p_pCallback);

        [DllImport("NW_DoubleArcLinearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        /// <summary>
        /// A public method to ensure the setting of the OnConsole <c>Callback</c>
        /// </summary>
        /// <param name="p_pCallback">The <c>Callback</c> to ensure.</param>
        public static extern void NWDoubleArcLinearise_SetOnConsoleCallback(MessageCallback p_pCallback);

        /// <summary>
        /// The start callback delegate must be held by the caller until the linearise finishes.
        /// </summary>
        [DllImport("NW_DoubleArcLinearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        /// <summary>
        /// A public method to start the Double Arc Linearise operation.
        /// </summary>
        /// <param name="instance">The Id of the device controling this instance of the operation.</param>
        /// <param name="lineariseEndCallback">Function pointer called when the linearise is finished.</param>
        /// <returns>Completion status.</returns>
        public static extern bool NWDoubleArcLinearise_Start(uint instance, CompleteCallback lineariseEndCallback);

        /// <summary>
        /// Unlike the other End calls this one takes no error code.
        /// </summary>
        [DllImport("NW_DoubleArcLinearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        /// <summary>
        /// A public method to end the Double Arc Linearise operation.
        /// </summary>
        /// <param name="p_nInstance">The Id of the device controling this instance of the operation.</param>
        /// <returns>Completion status.</returns>
        public static extern bool NWDoubleArcLinearise_End(uint p_nInstance);

        [DllImport("NW_DoubleArcLinearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        /// <summary>
        /// A public method to access all the Double Arc Linearise algorithm settings.
        /// </summary>
        /// <param name="settings">The settings to fetch.</param>
        /// <param name="size">The number of bytes being copied to and from the contianer specified.</param>
        public static extern bool NWDoubleArcLinearise_GetSettings(ref DoubleArcLineariseSettings settings, ref uint size);

        [DllImport("NW_DoubleArcLinearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        /// <summary>
        /// A public method to set all the Double Arc Linearise algorithm settings.
        /// </summary>
        /// <param name="settings">The settings to ensure.</param>
        /// <param name="size">The number of bytes being copied to and from the contianer specified.</param>
        public static extern bool NWDoubleArcLinearise_SetSettings(ref DoubleArcLineariseSettings settings, uint size);

        [DllImport("NW_DoubleArcLinearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        /// <summary>
        /// A public method to ensure the setting of the file <c>Callback</c>
        /// </summary>
        /// <param name="fileCallback">The <c>Callback</c> to ensure.</param>
        public static extern void NWDoubleArcLinearise_SetOnFileCallback(FileCallback fileCallback);

        [DllImport("NW_DoubleArcLinearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        /// <summary>
        /// A public method to ensure the setting of the OnException <c>Callback</c>
        /// </summary>
        /// <param name="exceptionCallback">The <c>Callback</c> to ensure.</param>
        public static extern void NWDoubleArcLinearise_SetOnExceptionCallback(ExceptionCallback exceptionCallback);

        /// <summary>
        /// SizeConst is ignored for by-value array parameters; the marshaller passes the actual
        /// managed arrays. The data array should hold at least 1024 elements and the peaks array at
        /// least 60 so the native side cannot write past them. nMax goes in as a count and may come
        /// back changed.
        /// </summary>
        [DllImport("NW_DoubleArcLinearise.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        /// <summary>
        /// A public method to fetch the <paramref name="p_pPeaks"/> <c>Array</c> from instance <paramref name="deviceId"/> estimated from the <paramref name="data"/> given.
        /// </summary>
        /// <param name="deviceId">The Id of the device.</param>
        /// <param name="data">The data <c>Array</c></param>
        /// <param name="p_pPeaks">The peaks <c>Array</c> to estimate.</param>
        /// <param name="nMax">The number of peaks to fetch.</param>
        public static extern void NWDoubleArcLinearise_GetPeaks(uint deviceId, [MarshalAs(UnmanagedType.LPArray, SizeConst = 1024)] float[] data, [MarshalAs(UnmanagedType.LPArray, SizeConst = 60)] float[] p_pPeaks, ref uint nMax);
    }
}
