/*
 * Declares the P/Invoke entry points into the NW_CheckSaturation native library. Callers control
 * the library's debug level and register debug, console and file callbacks. They run a job for a
 * device id through a Start and End pair with a completion callback, and read or write
 * CheckSaturationSettings by reference with an explicit byte size. The delegate types and
 * DebugLevel come from the TouchScreen interop namespace.
 */
using Durian.Interop.TouchScreen;
using System.Runtime.InteropServices;

namespace Durian.Interop.CheckSaturation
{
	public static class CheckSaturationInterop
	{
		#region Safe functions

		[DllImport("NW_CheckSaturation", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern DebugLevel NWCheckSaturation_GetDebugLevel();

		[DllImport("NW_CheckSaturation", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWCheckSaturation_SetDebugLevel(DebugLevel debugLevel);

		/// <summary>
		/// On Windows, names with and without the .dll suffix resolve to the same library, because
		/// the loader appends the extension when it is absent.
		/// </summary>
		[DllImport("NW_CheckSaturation.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWCheckSaturation_SetOnDebugCallback(MessageCallback debugCallback);

		/// <summary>
		/// The registered delegate must stay referenced from managed code while native code can
		/// call it.
		/// </summary>
		[DllImport("NW_CheckSaturation.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWCheckSaturation_SetOnConsoleCallback(MessageCallback consoleCallback);

		/// <summary>
		/// I1 reads a one-byte native bool. End takes the same device id.
		/// </summary>
		[DllImport("NW_CheckSaturation", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWCheckSaturation_Start(uint deviceId, CompleteCallback OnCompleteCallback);

		[DllImport("NW_CheckSaturation", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWCheckSaturation_End(uint deviceId);

		/// <summary>
		/// The struct and the size both go by reference, so the native side can fill the settings
		/// and update the size.
		/// </summary>
		[DllImport("NW_CheckSaturation", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWCheckSaturation_GetSettings(ref CheckSaturationSettings settings, ref uint size);

		[DllImport("NW_CheckSaturation", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWCheckSaturation_SetSettings(ref CheckSaturationSettings settings, uint size);

		[DllImport("NW_CheckSaturation.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWCheckSaturation_SetOnFileCallback(FileCallback fileCallback);

		#endregion Safe functions
	}
}
