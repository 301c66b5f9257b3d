using System.Runtime.InteropServices;
using Durian.Interop.TouchScreen;

namespace Durian.Interop.Deadzone
{
    /// <summary>
    /// Same pattern as the other wrappers but for NW_LedDeadzone.dll. The doc comments sit after
    /// the attributes, so the compiler does not attach them to the members.
    /// </summary>
    public static class LedDeadzoneInterop
    {
        [DllImport("NW_LedDeadzone.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        /// <summary>
        /// A public method to access the Debug Level of the LedDeadzone Algorithm.
        /// </summary>
        /// <returns>The Debug Level.</returns>
        public static extern DebugLevel NWLedDeadzone_GetDebugLevel();

        [DllImport("NW_LedDeadzone.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        /// <summary>
        /// A public method to set the Debug Level of the LedDeadzone Algorithm.
        /// </summary>
        /// <param name="debugLevel">The Debug Level to ensure.</param>
        public static extern void NWLedDeadzone_SetDebugLevel(DebugLevel debugLevel);

        [DllImport("NW_LedDeadzone.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        /// <summary>
        /// A public method to ensure the setting of the OnDebug <c>Callback</c>
        /// </summary>
        /// <param name="debugCallback">The <c>Callback</c> to ensure.</param>
        public static extern void NWLedDeadzone_SetOnDebugCallback(MessageCallback debugCallback);

        [DllImport("NW_LedDeadzone.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        /// <summary>
        /// A public method to ensure the setting of the OnConsole <c>Callback</c>
        /// </summary>
        /// <param name="consoleCallback">The <c>Callback</c> to ensure.</param>
        public static extern void NWLedDeadzone_SetOnConsoleCallback(MessageCallback consoleCallback);

        /// <summary>
        /// The end callback must stay referenced until the operation has finished calling it.
        /// </summary>
        [DllImport("NW_LedDeadzone.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        /// <summary>
        /// A public method to start the LedDeadzone operation.
        /// </summary>
        /// <param name="deviceId">The Id of the device controling this instance of the operation.</param>
        /// <param name="pEndCallback">Function pointer called when the operation is finished.</param>
        /// <returns>Completion status.</returns>
        public static extern bool NWLedDeadzone_Start(uint deviceId, CompleteCallback pEndCallback);

        [DllImport("NW_LedDeadzone.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        /// <summary>
        /// A public method to end the LedDeadzone operation.
        /// </summary>
        /// <param name="deviceId">The Id of the device controling this instance of the operation.</param>
        /// <param name="p_eError">The error code to report.</param>
        /// <returns>Completion status.</returns>
        public static extern bool NWLedDeadzone_End(uint deviceId, uint p_eError);

        /// <summary>
        /// Set size to Marshal.SizeOf(typeof(LedDeadzoneSettings)) before the call; the native side
        /// may write back through the reference.
        /// </summary>
        [DllImport("NW_LedDeadzone.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        /// <summary>
        /// A public method to access all the LedDeadzone algorithm settings.
        /// </summary>
        /// <param name="settings">The settings to fetch.</param>
        /// <param name="size">The number of bytes being copied to and from the contianer specified.</param>
        public static extern bool NWLedDeadzone_GetSettings(ref LedDeadzoneSettings settings, ref uint size);

        [DllImport("NW_LedDeadzone.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        /// <summary>
        /// A public method to set all the LedDeadzone algorithm settings.
        /// </summary>
        /// <param name="settings">The settings to ensure.</param>
        /// <param name="size">The number of bytes being copied to and from the contianer specified.</param>
        public static extern bool NWLedDeadzone_SetSettings(ref LedDeadzoneSettings settings, uint size);

        [DllImport("NW_LedDeadzone.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        /// <summary>
        /// A public method to ensure the setting of the file <c>Callback</c>
        /// </summary>
        /// <param name="fileCallback">The <c>Callback</c> to ensure.</param>
        public static extern void NWLedDeadzone_SetOnFileCallback(FileCallback fileCallback);

        [DllImport("NW_LedDeadzone.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        /// <summary>
        /// A public method to ensure the setting of the OnException <c>Callback</c>
        /// </summary>
        /// <param name="exceptionCallback">The <c>Callback</c> to ensure.</param>
        public static extern void NWLedDeadzone_SetOnExceptionCallback(ExceptionCallback exceptionCallback);
    }
}
