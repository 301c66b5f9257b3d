/*
 * Two static classes expose matching sets of cdecl entry points, one bound to NW_ReticuleID.dll
 * and one to NW_ReticuleIDKF.dll. Each offers debug-level control and registration of debug,
 * console, file and exception callbacks. Each also has a Start call that takes an instance number
 * and a completion delegate, and an End call taking an instance number. Settings are read and
 * written through ReticuleIdSettings or ReticuleIdKFSettings plus a byte size. Boolean results are
 * marshaled as a single byte.
 */
using System.Runtime.InteropServices;
using Durian.Interop.TouchScreen;

namespace Durian.Interop.ReticuleId
{
    public static class ReticuleIdInterop
    {
        [DllImport("NW_ReticuleID.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern DebugLevel NWReticuleID_GetDebugLevel();

        [DllImport("NW_ReticuleID.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWReticuleID_SetDebugLevel(DebugLevel p_eDebugLevel);

        [DllImport("NW_ReticuleID.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWReticuleID_SetOnDebugCallback(MessageCallback p_pCallback);

        [DllImport("NW_ReticuleID.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWReticuleID_SetOnConsoleCallback(MessageCallback p_pCallback);

        /// <summary>
        /// The CompleteCallback becomes a native function pointer. If the library calls it after
        /// Start returns, the caller must keep the delegate referenced until then so it is not
        /// collected.
        /// </summary>
        [DllImport("NW_ReticuleID.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        [return:MarshalAs(UnmanagedType.I1)]
        public static extern bool NWReticuleID_Start(uint instance, CompleteCallback reticuleIDEndCallback);

        /// <summary>
        /// Takes only the instance number, with no error value, unlike the SecondarySpecular End
        /// call.
        /// </summary>
        [DllImport("NW_ReticuleID.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        [return:MarshalAs(UnmanagedType.I1)]
        public static extern bool NWReticuleID_End(uint p_nInstance);

        /// <summary>
        /// ReticuleIdSettings marshals to 12 bytes: a bool at offset 0, three padding bytes, the
        /// uint at 4, the second bool at 8, then padding to a multiple of 4. size is passed by
        /// reference so the library may write back a value.
        /// </summary>
        [DllImport("NW_ReticuleID.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        [return:MarshalAs(UnmanagedType.I1)]
        public static extern bool NWReticuleID_GetSettings(ref ReticuleIdSettings settings, ref uint size);

        /// <summary>
        /// Here size goes by value. The settings struct is still passed by reference.
        /// </summary>
        [DllImport("NW_ReticuleID.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        [return:MarshalAs(UnmanagedType.I1)]
        public static extern bool NWReticuleID_SetSettings(ref ReticuleIdSettings settings, uint size);

        [DllImport("NW_ReticuleID.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWReticuleID_SetOnFileCallback(FileCallback fileCallback);

        /// <summary>
        /// The same lifetime rule applies: the exception delegate must stay referenced while the
        /// library may call it.
        /// </summary>
        [DllImport("NW_ReticuleID.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWReticuleID_SetOnExceptionCallback(ExceptionCallback exceptionCallback);
    }

    /// <summary>
    /// Mirrors ReticuleIdInterop entry for entry, but binds to NW_ReticuleIDKF.dll with
    /// NWReticuleIDKF_ names and its own settings type.
    /// </summary>
    public static class ReticuleIdKFInterop
    {
        [DllImport("NW_ReticuleIDKF.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern DebugLevel NWReticuleIDKF_GetDebugLevel();

        [DllImport("NW_ReticuleIDKF.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWReticuleIDKF_SetDebugLevel(DebugLevel p_eDebugLevel);

        [DllImport("NW_ReticuleIDKF.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWReticuleIDKF_SetOnDebugCallback(MessageCallback p_pCallback);

        [DllImport("NW_ReticuleIDKF.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWReticuleIDKF_SetOnConsoleCallback(MessageCallback p_pCallback);

        /// <summary>
        /// The completion delegate given here needs the same lifetime care as the one passed to
        /// NWReticuleID_Start.
        /// </summary>
        [DllImport("NW_ReticuleIDKF.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWReticuleIDKF_Start(uint instance, CompleteCallback reticuleIDKFEndCallback);

        [DllImport("NW_ReticuleIDKF.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWReticuleIDKF_End(uint p_nInstance);

        /// <summary>
        /// ReticuleIdKFSettings marshals to 8 bytes: the uint at offset 0, the bool at 4, then
        /// three padding bytes.
        /// </summary>
        [DllImport("NW_ReticuleIDKF.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWReticuleIDKF_GetSettings(ref ReticuleIdKFSettings settings, ref uint size);

        [DllImport("NW_ReticuleIDKF.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWReticuleIDKF_SetSettings(ref ReticuleIdKFSettings settings, uint size);

        [DllImport("NW_ReticuleIDKF.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWReticuleIDKF_SetOnFileCallback(FileCallback fileCallback);

        /// <summary>
        /// Keep this delegate referenced while the library may still invoke it.
        /// </summary>
        [DllImport("NW_ReticuleIDKF.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWReticuleIDKF_SetOnExceptionCallback(ExceptionCallback exceptionCallback);
    }
}
