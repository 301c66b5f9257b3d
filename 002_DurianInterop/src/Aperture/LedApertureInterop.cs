/*
 * Binds the native LED aperture library to static managed methods through P/Invoke, all cdecl. It
 * mirrors the aperture bindings, but Start takes only a device id and a completion callback, and
 * settings travel as LedApertureSettings by reference. The debug level and the debug, console,
 * file and exception callbacks are each set through their own entry points. Each bool result is
 * read from one byte.
 */
using System.Runtime.InteropServices;
using Durian.Interop.TouchScreen;

namespace Durian.Interop.Aperture
{
	public static class LedApertureInterop
	{
		[DllImport("NW_LedAperture.dll", EntryPoint = "NWLedAperture_GetDebugLevel", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern DebugLevel NWLedAperture_GetDebugLevel();

		[DllImport("NW_LedAperture.dll", EntryPoint = "NWLedAperture_SetDebugLevel", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWLedAperture_SetDebugLevel(DebugLevel debugLevel);

		/// <summary>
		/// The marshaler does not keep registered delegates alive, so hold a reference for as long
		/// as the library can call back.
		/// </summary>
		[DllImport("NW_LedAperture.dll", EntryPoint = "NWLedAperture_SetOnDebugCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWLedAperture_SetOnDebugCallback(MessageCallback debugCallback);

		[DllImport("NW_LedAperture.dll", EntryPoint = "NWLedAperture_SetOnConsoleCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWLedAperture_SetOnConsoleCallback(MessageCallback consoleCallback);

		/// <summary>
		/// Returns a one-byte bool. The completion delegate must stay referenced while the run can
		/// still call it, because the native side holds only its function pointer.
		/// </summary>
		[DllImport("NW_LedAperture.dll", EntryPoint = "NWLedAperture_Start", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWLedAperture_Start(uint deviceId, CompleteCallback apertureEndCallback);

		[DllImport("NW_LedAperture.dll", EntryPoint = "NWLedAperture_End", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWLedAperture_End(uint deviceId);

		/// <summary>
		/// size is passed by reference so the native side can write it back, while SetSettings
		/// takes it by value.
		/// </summary>
		[DllImport("NW_LedAperture.dll", EntryPoint = "NWLedAperture_GetSettings", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWLedAperture_GetSettings(ref LedApertureSettings settings, ref uint size);

		[DllImport("NW_LedAperture.dll", EntryPoint = "NWLedAperture_SetSettings", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWLedAperture_SetSettings(ref LedApertureSettings settings, uint size);

		[DllImport("NW_LedAperture.dll", EntryPoint = "NWLedAperture_SetOnFileCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWLedAperture_SetOnFileCallback(FileCallback fileCallback);

		[DllImport("NW_LedAperture.dll", EntryPoint = "NWLedAperture_SetOnExceptionCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWLedAperture_SetOnExceptionCallback(ExceptionCallback exceptionCallback);
	}
}
