/*
 * Binds the native auto camera library's entry points to static managed methods through P/Invoke,
 * all cdecl. Start takes a device id and a completion callback, End takes the device id, and
 * AutoCamSettings moves in and out by reference. The debug level and the debug, console, file and
 * exception callbacks are set separately. Every bool result is marshaled from a single byte.
 */
using System.Runtime.InteropServices;
using Durian.Interop.TouchScreen;

namespace Durian.Interop.AutoCam
{
	public static class AutoCamInterop
	{
		[DllImport("NW_Autocam.dll", EntryPoint = "NWAutoCam_GetDebugLevel", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern DebugLevel NWAutoCam_GetDebugLevel();

		[DllImport("NW_Autocam.dll", EntryPoint = "NWAutoCam_SetDebugLevel", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAutoCam_SetDebugLevel(DebugLevel debugLevel);

		/// <summary>
		/// The marshaler does not keep the delegate alive, so the caller must hold a reference
		/// while the library may still call it.
		/// </summary>
		[DllImport("NW_Autocam.dll", EntryPoint = "NWAutoCam_SetOnDebugCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAutoCam_SetOnDebugCallback(MessageCallback debugCallback);

		[DllImport("NW_Autocam.dll", EntryPoint = "NWAutoCam_SetOnConsoleCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAutoCam_SetOnConsoleCallback(MessageCallback consoleCallback);

		/// <summary>
		/// OnCompleteCallback becomes a function pointer for the native side, so keep the delegate
		/// referenced while the run can still report completion.
		/// </summary>
		[DllImport("NW_Autocam.dll", EntryPoint = "NWAutoCam_Start", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWAutoCam_Start(uint deviceId, CompleteCallback OnCompleteCallback);

		[DllImport("NW_Autocam.dll", EntryPoint = "NWAutoCam_End", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWAutoCam_End(uint deviceId);

		/// <summary>
		/// Passing size by reference lets the native side write it back; SetSettings takes it by
		/// value.
		/// </summary>
		[DllImport("NW_Autocam.dll", EntryPoint = "NWAutoCam_GetSettings", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWAutoCam_GetSettings(ref AutoCamSettings settings, ref uint size);

		[DllImport("NW_Autocam.dll", EntryPoint = "NWAutoCam_SetSettings", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWAutoCam_SetSettings(ref AutoCamSettings settings, uint size);

		[DllImport("NW_Autocam.dll", EntryPoint = "NWAutoCam_SetOnFileCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAutoCam_SetOnFileCallback(FileCallback fileCallback);

		[DllImport("NW_Autocam.dll", EntryPoint = "NWAutoCam_SetOnExceptionCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAutoCam_SetOnExceptionCallback(ExceptionCallback exceptionCallback);
	}
}
