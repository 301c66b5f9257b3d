/*
 * Declares the P/Invoke entry points of NW_Hedgehog.dll together with the settings struct,
 * progress delegate and state enum they exchange. Debug level and message, file and exception
 * callbacks are set globally, settings are read and written as one HedgehogSettings block, and a
 * run is started, steered with ChangeState and ended per device instance. Every import uses the
 * Cdecl convention and Unicode strings, and every Boolean result is marshaled as a one-byte value.
 */
using System;
using System.Runtime.InteropServices;

namespace Durian.Interop.Hedgehog
{
    /// <summary>
    /// Interop for NW_Hedgehog.dll 
    /// </summary>
    public static class HedgehogInterop
    {
        #region Scripting Interop

        [DllImport("NW_Hedgehog.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern TouchScreen.DebugLevel NWHedgehog_GetDebugLevel();

        [DllImport("NW_Hedgehog.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWHedgehog_SetDebugLevel(
            TouchScreen.DebugLevel p_eDebugLevel);

        /// <summary>
        /// The delegate becomes a native function pointer; if the library keeps it after this call
        /// returns, the caller must hold a reference to the delegate so the garbage collector does
        /// not reclaim it.
        /// </summary>
        [DllImport("NW_Hedgehog.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWHedgehog_SetOnDebugCallback(
            TouchScreen.MessageCallback p_pCallback);

        [DllImport("NW_Hedgehog.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWHedgehog_SetOnConsoleCallback(
            TouchScreen.MessageCallback p_pCallback);

        /// <summary>
        /// Both delegates become native function pointers for the same instance; the progress
        /// callback reports HedgehogState values, so the enum numbering must match the library.
        /// </summary>
        [DllImport("NW_Hedgehog.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean NWHedgehog_Start(
            UInt32 instance,
            HedgehogProgressCallback hedgehogProgressCallback,
            CompleteCallback lineariseEndCallback);

        [DllImport("NW_Hedgehog.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean NWHedgehog_End(UInt32 p_nInstance);

        /// <summary>
        /// size is passed by reference so the library can write a value back, whereas SetSettings
        /// takes it by value; HedgehogSettings must match the native layout field for field.
        /// </summary>
        [DllImport("NW_Hedgehog.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean NWHedgehog_GetSettings(
            ref HedgehogSettings settings, ref UInt32 size);

        [DllImport("NW_Hedgehog.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean NWHedgehog_SetSettings(
            ref HedgehogSettings settings, UInt32 size);

        [DllImport("NW_Hedgehog.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWHedgehog_ChangeState(UInt32 p_nInstance,
            HedgehogState p_eState);

        [DllImport("NW_Hedgehog.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWHedgehog_SetOnFileCallback(TouchScreen.FileCallback fileCallback);

        [DllImport("NW_Hedgehog.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWHedgehog_SetOnExceptionCallback(ExceptionCallback exceptionCallback);

        #endregion
    }

    public delegate void HedgehogProgressCallback(UInt32 deviceId, HedgehogState hedgehogState);

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct HedgehogSettings
    {             
        public UInt32 nNumOfCoeffsToUse;     // the number of camera calibration coefficients to use to calculate touch position
        public Single fMaxpErrJig;               // the maximum p error allowed in the jig
        public Single fMaxqualJig;                // the maximum quality error allowed in the jig
        public Single fMaxrotErrAssCam;          // the maximum rot error allowed for the assembled camera
        public Single fMaxqualCam;               // the maximum quality error allowed for the camera in the jig
        public Byte nNumPins;
       
        [MarshalAs(UnmanagedType.U1)]
        public Boolean bPerfectPlacement;
        [MarshalAs(UnmanagedType.U1)]
        public Boolean bSetCalibration;          // if true, does calibration at the same time as linearisation
        [MarshalAs(UnmanagedType.U1)]
        public Boolean bRemoveMessage;
        /// <summary>
        /// ByValArray embeds exactly 30 fpoint_t values inline in the struct; a managed array of
        /// any other length makes the marshaler throw when the struct is passed in.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.Struct, SizeConst = 30)]
        public Driver.DriverInterop.fpoint_t[] afPinCoords;
    }

    /// <summary>
    /// Members take the implicit values 0, 1 and 2, which are what cross into ChangeState and the
    /// progress callback, so inserting or reordering members changes their meaning on the native
    /// side.
    /// </summary>
    public enum HedgehogState
    {
        Start,
        SavedTriggerScope,
        Hedgehog
    }
}
