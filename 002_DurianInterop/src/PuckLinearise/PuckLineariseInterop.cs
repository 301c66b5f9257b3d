/*
 * Binds cdecl entry points in NW_PuckLinearise.dll for the puck linearisation library. The caller
 * sets the debug level and registers debug, console and file callbacks. Settings are read and
 * written as a PuckLineariseSettings struct passed by reference together with a byte size. Packet
 * text is then handed to the processing call for a given device id.
 */
using System.Runtime.InteropServices;
using Durian.Interop.TouchScreen;

namespace Durian.Interop.PuckLinearise
{
    public static class PuckLineariseInterop
    {
        [DllImport("NW_PuckLinearise.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern DebugLevel NWPuckLinearise_GetDebugLevel();

        [DllImport("NW_PuckLinearise.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWPuckLinearise_SetDebugLevel(DebugLevel p_eDebugLevel);

        /// <summary>
        /// If the library keeps this function pointer after the call returns, the caller must hold
        /// a reference to the delegate. The marshaled pointer does not keep the delegate from being
        /// garbage collected.
        /// </summary>
        [DllImport("NW_PuckLinearise.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWPuckLinearise_SetOnDebugCallback(MessageCallback p_pCallback);

        [DllImport("NW_PuckLinearise.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWPuckLinearise_SetOnConsoleCallback(MessageCallback p_pCallback);

        [DllImport("NW_PuckLinearise.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern void NWPuckLinearise_SetOnFileCallback(FileCallback p_pCallback);

        /// <summary>
        /// size is passed by reference, so the library may read the caller's value and write a
        /// different one back.
        /// </summary>
        [DllImport("NW_PuckLinearise.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern bool NWPuckLinearise_GetSettings(ref PuckLineariseSettings settings, ref uint size);

        [DllImport("NW_PuckLinearise.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern bool NWPuckLinearise_SetSettings(ref PuckLineariseSettings settings, uint size);

        [DllImport("NW_PuckLinearise.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode, ExactSpelling = false)]
        public static extern uint NWPuckLinearise_Process(
            uint deviceId,
            [MarshalAs(UnmanagedType.LPStr)] string strRPacketData);
    }
}
