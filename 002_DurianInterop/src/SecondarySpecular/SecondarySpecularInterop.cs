/*
 * Binds cdecl entry points in NW_SecondarySpecular.dll. A caller sets the debug level and
 * registers debug, console, file and exception callbacks. It reads or writes
 * SecondarySpecularSettings with a byte size, then starts an operation for a device id with a
 * completion delegate. The operation is ended with the device id and a uint error value. Boolean
 * results are marshaled as one byte.
 */
using System.Runtime.InteropServices;
using Durian.Interop.TouchScreen;

namespace Durian.Interop.SecondarySpecular
{
    public static class SecondarySpecularInterop
    {
        [DllImport("NW_SecondarySpecular.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern DebugLevel NWSecondarySpecular_GetDebugLevel();

        [DllImport("NW_SecondarySpecular.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWSecondarySpecular_SetDebugLevel(DebugLevel debugLevel);

        [DllImport("NW_SecondarySpecular.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWSecondarySpecular_SetOnDebugCallback(MessageCallback debugCallback);

        [DllImport("NW_SecondarySpecular.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWSecondarySpecular_SetOnConsoleCallback(MessageCallback consoleCallback);

        /// <summary>
        /// The completion delegate is turned into a native function pointer, so keep it referenced
        /// for as long as the library may call it back.
        /// </summary>
        [DllImport("NW_SecondarySpecular.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        [return:MarshalAs(UnmanagedType.I1)]
        public static extern bool NWSecondarySpecular_Start(uint deviceId, CompleteCallback secondarySpecularCallback);

        /// <summary>
        /// Besides the device id, End carries a uint error value p_eError to the library.
        /// </summary>
        [DllImport("NW_SecondarySpecular.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        [return:MarshalAs(UnmanagedType.I1)]
        public static extern bool NWSecondarySpecular_End(uint deviceId, uint p_eError);

        /// <summary>
        /// SecondarySpecularSettings marshals to 12 bytes with no padding, and size is passed by
        /// reference so the library may write it back.
        /// </summary>
        [DllImport("NW_SecondarySpecular.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        [return:MarshalAs(UnmanagedType.I1)]
        public static extern bool NWSecondarySpecular_GetSettings(ref SecondarySpecularSettings settings, ref uint size);

        /// <summary>
        /// size is passed by value here, and the struct is still passed by reference.
        /// </summary>
        [DllImport("NW_SecondarySpecular.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        [return:MarshalAs(UnmanagedType.I1)]
        public static extern bool NWSecondarySpecular_SetSettings(ref SecondarySpecularSettings settings, uint size);

        [DllImport("NW_SecondarySpecular.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWSecondarySpecular_SetOnFileCallback(FileCallback fileCallback);

        /// <summary>
        /// As with the other callbacks, this delegate must stay referenced while native code may
        /// invoke it.
        /// </summary>
        [DllImport("NW_SecondarySpecular.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWSecondarySpecular_SetOnExceptionCallback(ExceptionCallback exceptionCallback);
    }
}
