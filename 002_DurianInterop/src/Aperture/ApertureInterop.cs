/*
 * Binds the native aperture library's entry points to static managed methods through P/Invoke,
 * every one using the cdecl convention. The debug, console, file and exception setters register
 * delegates with the library. Settings move between managed and native code as an ApertureSettings
 * passed by reference. Start and End take a device id, and Start also hands over the progress,
 * sliding-direction and completion callbacks. Each bool result is marshaled from a single byte, so
 * the native side must return one byte for it.
 */
using System.Runtime.InteropServices;
using Durian.Interop.TouchScreen;

namespace Durian.Interop.Aperture
{
	public static class ApertureInterop
	{
		[DllImport("NW_Aperture.dll", EntryPoint = "NWAperture_GetDebugLevel", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern DebugLevel NWAperture_GetDebugLevel();

		[DllImport("NW_Aperture.dll", EntryPoint = "NWAperture_SetDebugLevel", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAperture_SetDebugLevel(DebugLevel debugLevel);

		/// <summary>
		/// The marshaler makes a native function pointer for the delegate but does not keep the
		/// delegate alive, so the caller must hold a reference while native code may still call it.
		/// </summary>
		[DllImport("NW_Aperture.dll", EntryPoint = "NWAperture_SetOnDebugCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAperture_SetOnDebugCallback(MessageCallback debugCallback);

		[DllImport("NW_Aperture.dll", EntryPoint = "NWAperture_SetOnConsoleCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAperture_SetOnConsoleCallback(MessageCallback consoleCallback);

		/// <summary>
		/// All three delegates become function pointers for this call, and each must stay
		/// referenced for as long as the run can still report, or the collector may free it first.
		/// </summary>
		[DllImport("NW_Aperture.dll", EntryPoint = "NWAperture_Start", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWAperture_Start(uint deviceId, ApertureProgressCallback apertureProgressCallback, ApertureSlidingDirectionCallback apertureSlidingDirectionCallback, CompleteCallback apertureEndCallback);

		[DllImport("NW_Aperture.dll", EntryPoint = "NWAperture_End", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWAperture_End(uint deviceId);

		/// <summary>
		/// Both arguments go by reference, so the native side can fill the struct and write back
		/// size; SetSettings, by contrast, takes size by value.
		/// </summary>
		[DllImport("NW_Aperture.dll", EntryPoint = "NWAperture_GetSettings", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWAperture_GetSettings(ref ApertureSettings settings, ref uint size);

		[DllImport("NW_Aperture.dll", EntryPoint = "NWAperture_SetSettings", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWAperture_SetSettings(ref ApertureSettings settings, uint size);

		[DllImport("NW_Aperture.dll", EntryPoint = "NWAperture_SetOnFileCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAperture_SetOnFileCallback(FileCallback fileCallback);

		[DllImport("NW_Aperture.dll", EntryPoint = "NWAperture_SetOnExceptionCallback", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAperture_SetOnExceptionCallback(ExceptionCallback exceptionCallback);
	}
}
