/*
 * Binds NW_PixelMap.dll in the same shape as the Hedgehog and Linearise bindings: global debug
 * level and message, file and exception callbacks, PixelMapSettings exchanged as a whole, and
 * Start and End per device instance. Every import uses Cdecl and Unicode strings, and Boolean
 * results cross as one byte.
 */
using System;
using System.Runtime.InteropServices;

namespace Durian.Interop.PixelMap
{
    /// <summary>
    /// Interop layer for NW_PixelMap.dll, direct calls to Windows OS components should not be called here, and intsead should be
    /// done in the infostructure framework. This interop class should provide a direct layer between DurianLauncher and the 
    /// NW_PixelMap.dll library only.
    /// </summary>
    public static class PixelMapInterop
    {
        #region Scripting Interop

        [DllImport("NW_PixelMap.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern Durian.Interop.TouchScreen.DebugLevel NWPixelMap_GetDebugLevel();

        [DllImport("NW_PixelMap.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWPixelMap_SetDebugLevel(Durian.Interop.TouchScreen.DebugLevel debugLevel);

        [DllImport("NW_PixelMap.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWPixelMap_SetOnDebugCallback(Durian.Interop.TouchScreen.MessageCallback debugCallback);

        [DllImport("NW_PixelMap.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWPixelMap_SetOnConsoleCallback(Durian.Interop.TouchScreen.MessageCallback consoleCallback);

        /// <summary>
        /// Takes the shared TouchScreen.FileCallback type, the same one the Hedgehog and Linearise
        /// libraries register.
        /// </summary>
        [DllImport("NW_PixelMap.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWPixelMap_SetOnFileCallback(Durian.Interop.TouchScreen.FileCallback fileCallback);

        /// <summary>
        /// size goes by reference so the library can write a value back; PixelMapSettings, with its
        /// one-byte Boolean fields, must keep the field order and types of the native struct.
        /// </summary>
        [DllImport("NW_PixelMap.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean NWPixelMap_GetSettings(
            ref PixelMapSettings settings, ref UInt32 size);

        [DllImport("NW_PixelMap.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean NWPixelMap_SetSettings(
            ref PixelMapSettings settings, UInt32 size);

        /// <summary>
        /// The completion delegate becomes a native function pointer; keep a reference to it for as
        /// long as the library may call it.
        /// </summary>
        [DllImport("NW_PixelMap.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean NWPixelMap_Start(
            UInt32 instance,
            CompleteCallback pixelMapEndCallback);

        /// <summary>
        /// Unlike the Hedgehog and Linearise End calls, this one also passes an error value as a
        /// plain UInt32.
        /// </summary>
        [DllImport("NW_PixelMap.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean NWPixelMap_End(UInt32 p_nInstance, UInt32 p_eError);

        [DllImport("NW_PixelMap.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWPixelMap_SetOnExceptionCallback(ExceptionCallback exceptionCallback);

        #endregion
    }
}
