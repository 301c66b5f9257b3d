/*
 * Binds cdecl entry points in NW_PuckSetup.dll for puck setup. Settings are written per device,
 * and the session can be restarted for a device. Samples are then pushed one call at a time, each
 * with a camera id, timestamp, touch count and two edge values. Each call returns a PUCK_MSG_CODE
 * and fills a PUCK_ERR_CODE. Sample counts per camera cell and per screen cell can be queried, and
 * progress text arrives through a notification delegate. Boolean results are marshaled as one
 * byte.
 */
using System.Runtime.InteropServices;
using Durian.Interop.TouchScreen;

namespace Durian.Interop.PuckSetup
{
    public static class PuckSetupInterop
    {
        [DllImport("NW_PuckSetup.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern DebugLevel NWPuckSetup_GetDebugLevel();

        [DllImport("NW_PuckSetup.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWPuckSetup_SetDebugLevel(DebugLevel p_eDebugLevel);

        [DllImport("NW_PuckSetup.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWPuckSetup_SetOnDebugCallback(MessageCallback p_pCallback);

        [DllImport("NW_PuckSetup.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWPuckSetup_SetOnConsoleCallback(MessageCallback p_pCallback);

        [DllImport("NW_PuckSetup.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWPuckSetup_SetOnFileCallback(FileCallback p_pCallback);

        /// <summary>
        /// fCamX, fCamY and fCamR marshal as fixed 8-float arrays and fCamCoeffs as 56 floats, so
        /// allocate them at those lengths before passing the struct.
        /// </summary>
        [DllImport("NW_PuckSetup.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWPuckSetup_GetSettings(ref PuckSetupSettings settings, ref uint size);

        /// <summary>
        /// Unlike GetSettings, this call also takes a device id, and size is passed by value.
        /// </summary>
        [DllImport("NW_PuckSetup.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWPuckSetup_SetSettings(uint deviceId, ref PuckSetupSettings settings, uint size);

        [DllImport("NW_PuckSetup.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern PUCK_MSG_CODE NWPuckSetup_Restart(uint deviceId);

        /// <summary>
        /// The return is a PUCK_MSG_CODE (PS_INIT through PS_ABORT). errorCode is an out parameter
        /// that receives a PUCK_ERR_CODE from the library.
        /// </summary>
        [DllImport("NW_PuckSetup.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern PUCK_MSG_CODE NWPuckSetup_Process(
            uint deviceId,
            byte camID,
            uint uTimestamp,
            byte uTouchCount,
            float fEdge0,
            float fEdge1,
            out PUCK_ERR_CODE errorCode);

        /// <summary>
        /// Returns a ushort count indexed by camera and cell, while GetScreenSampleCount indexes by
        /// screen row and column.
        /// </summary>
        [DllImport("NW_PuckSetup.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern ushort NWPuckSetup_GetCameraSampleCount(
            byte camID,
            byte cellIdx);

        [DllImport("NW_PuckSetup.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern ushort NWPuckSetup_GetScreenSampleCount(
            byte row,
            byte col);

        /// <summary>
        /// The delegate's string has no MarshalAs and UnmanagedFunctionPointer sets no CharSet, so
        /// it is read as ANSI. Keep the delegate referenced for as long as the library may call it.
        /// </summary>
        [DllImport("NW_PuckSetup.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWPuckSetup_SetNotificationCallback(NWPuckSetupNotification callback);
    }
}
