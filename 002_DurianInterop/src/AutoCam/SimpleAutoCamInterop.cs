/*
 * Binds the native simple auto camera library's entry points to static managed methods through
 * P/Invoke, all cdecl. The shape matches the other camera bindings. The debug level and the debug,
 * console, file and exception callbacks are set separately. Start takes a device id and a
 * completion callback, End takes the device id, and SimpleAutoCamSettings is exchanged by
 * reference. Each bool result is read from a single byte.
 */
using System.Runtime.InteropServices;
using Durian.Interop.TouchScreen;

namespace Durian.Interop.AutoCam
{
	public static class SimpleAutoCamInterop
	{
		[DllImport("NW_SimpleAutocam.dll", EntryPoint = "NWSimpleAutoCam_GetDebugLevel", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern DebugLevel NWSimpleAutoCam_GetDebugLevel();

		[DllImport("NW_SimpleAutocam.dll", EntryPoint = "NWSimpleAutoCam_SetDebugLevel", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWSimpleAutoCam_SetDebugLevel(DebugLevel debugLevel);

		/// <summary>
		/// The marshaler does not keep the delegate alive, so the caller must hold a reference
		/// while callbacks can still arrive.
		/// </summary>
		[DllImport("NW_SimpleAutocam.dll", EntryPoint = "NWSimpleAutoCam_SetOnDebugCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWSimpleAutoCam_SetOnDebugCallback(MessageCallback debugCallback);

		[DllImport("NW_SimpleAutocam.dll", EntryPoint = "NWSimpleAutoCam_SetOnConsoleCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWSimpleAutoCam_SetOnConsoleCallback(MessageCallback consoleCallback);

		/// <summary>
		/// The completion delegate must stay referenced until the native side can no longer call
		/// it.
		/// </summary>
		[DllImport("NW_SimpleAutocam.dll", EntryPoint = "NWSimpleAutoCam_Start", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWSimpleAutoCam_Start(uint deviceId, CompleteCallback OnCompleteCallback);

		[DllImport("NW_SimpleAutocam.dll", EntryPoint = "NWSimpleAutoCam_End", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWSimpleAutoCam_End(uint deviceId);

		/// <summary>
		/// size goes by reference so the native side can write it back; SetSettings passes it by
		/// value.
		/// </summary>
		[DllImport("NW_SimpleAutocam.dll", EntryPoint = "NWSimpleAutoCam_GetSettings", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWSimpleAutoCam_GetSettings(ref SimpleAutoCamSettings settings, ref uint size);

		[DllImport("NW_SimpleAutocam.dll", EntryPoint = "NWSimpleAutoCam_SetSettings", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWSimpleAutoCam_SetSettings(ref SimpleAutoCamSettings settings, uint size);

		[DllImport("NW_SimpleAutocam.dll", EntryPoint = "NWSimpleAutoCam_SetOnFileCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWSimpleAutoCam_SetOnFileCallback(FileCallback fileCallback);

		/// <summary>
		/// Exception reports arrive as raw pointers with sizes, as ExceptionCallback declares.
		/// </summary>
		[DllImport("NW_SimpleAutocam.dll", EntryPoint = "NWSimpleAutoCam_SetOnExceptionCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWSimpleAutoCam_SetOnExceptionCallback(ExceptionCallback exceptionCallback);
	}
}
