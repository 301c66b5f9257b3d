using System.Runtime.InteropServices;
using Durian.Interop.TouchScreen;

namespace Durian.Interop.CheckScopes
{
    /// <summary>
    /// Thin P/Invoke wrappers over NW_CheckScopes.dll. Every entry uses Cdecl, so a changed
    /// signature must match the native export exactly or the stack is left unbalanced.
    /// </summary>
    public static class CheckScopesInterop
    {
        /// <summary>
        /// A public method to access the Debug Level of the CheckScopes algorithm instance.
        /// </summary>
        /// <returns>The Debug Level.</returns>
        [DllImport("NW_CheckScopes.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern DebugLevel NWCheckScopes_GetDebugLevel();

        /// <summary>
        /// A public method to set the Debug Level of the CheckScopes algorithm instance.
        /// </summary>
        /// <param name="debugLevel">The Debug Level to ensure.</param>
        [DllImport("NW_CheckScopes.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWCheckScopes_SetDebugLevel(DebugLevel debugLevel);

        /// <summary>
        /// A public method to ensure the setting of the OnDebug <c>Callback</c>
        /// </summary>
        /// <param name="debugCallback">The <c>Callback</c> to ensure.</param>
        [DllImport("NW_CheckScopes.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWCheckScopes_SetOnDebugCallback(MessageCallback debugCallback);

        /// <summary>
        /// A public method to ensure the setting of the OnConsole <c>Callback</c>
        /// </summary>
        /// <param name="consoleCallback">The <c>Callback</c> to ensure.</param>
        [DllImport("NW_CheckScopes.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWCheckScopes_SetOnConsoleCallback(MessageCallback consoleCallback);

        /// <summary>
        /// A public method to start the Check Scopes operation.
        /// </summary>
        /// <param name="deviceId">The Id of the device controling this instance of the operation.</param>
        /// <param name="apertureEndCallback">Function pointer called when every aperture is finished.</param>
        /// <returns>Completion status.</returns>
        [DllImport("NW_CheckScopes.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWCheckScopes_Start(uint deviceId, CompleteCallback apertureEndCallback);

        /// <summary>
        /// A public method to end the Check Scopes operation.
        /// </summary>
        /// <param name="deviceId">The Id of the device controling this instance of the operation.</param>
        /// <param name="p_eError">The error code to report.</param>
        /// <returns>Completion status.</returns>
        [DllImport("NW_CheckScopes.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWCheckScopes_End(uint deviceId, uint p_eError);

        /// <summary>
        /// A public method to access all the Check Scopes algorithm settings.
        /// </summary>
        /// <param name="settings">The settings to fetch.</param>
        /// <param name="size">The number of bytes being copied to and from the contianer specified.</param>
        [DllImport("NW_CheckScopes.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWCheckScopes_GetSettings(ref CheckScopesSettings settings, ref uint size);

        /// <summary>
        /// A public method to set all the Check Scopes algorithm settings.
        /// </summary>
        /// <param name="settings">The settings to ensure.</param>
        /// <param name="size">The number of bytes being copied to and from the contianer specified.</param>
        [DllImport("NW_CheckScopes.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWCheckScopes_SetSettings(ref CheckScopesSettings settings, uint size);

        /// <summary>
        /// A public method to ensure the setting of the file <c>Callback</c>
        /// </summary>
        /// <param name="fileCallback">The <c>Callback</c> to ensure.</param>
        [DllImport("NW_CheckScopes.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWCheckScopes_SetOnFileCallback(FileCallback fileCallback);

        /// <summary>
        /// A public method to ensure the setting of the OnException <c>Callback</c>
        /// </summary>
        /// <param name="exceptionCallback">The <c>Callback</c> to ensure.</param>
        [DllImport("NW_CheckScopes.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWCheckScopes_SetOnExceptionCallback(ExceptionCallback exceptionCallback);
    }
}
