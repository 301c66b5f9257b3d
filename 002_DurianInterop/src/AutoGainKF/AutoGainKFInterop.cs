/*
 * Declares the P/Invoke entry points into the NW_AutoGainKF native library, following the same
 * pattern as AutoGain with its own AutoGainKFSettings struct and an extra exception callback.
 * Callers set a debug level and register debug, console, file and exception callbacks. They start
 * and end a job for a device id with a completion callback, and exchange settings by reference
 * with an explicit byte size. The delegates and DebugLevel are declared in the TouchScreen interop
 * namespace.
 */
using Durian.Interop.TouchScreen;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;

namespace Durian.Interop.AutoGainKF
{
	public static class AutoGainKFInterop
	{
		/// <summary>
		/// Every import uses Cdecl, which must match how the native library exports its functions.
		/// </summary>
		[DllImport("NW_AutoGainKF", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern DebugLevel NWAutoGainKF_GetDebugLevel();

		[DllImport("NW_AutoGainKF", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAutoGainKF_SetDebugLevel(DebugLevel debugLevel);

		/// <summary>
		/// The delegate must stay referenced from managed code while native code can invoke it, or
		/// the garbage collector may free it.
		/// </summary>
		[DllImport("NW_AutoGainKF", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAutoGainKF_SetOnDebugCallback(MessageCallback debugCallback);

		[DllImport("NW_AutoGainKF", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAutoGainKF_SetOnConsoleCallback(MessageCallback consoleCallback);

		/// <summary>
		/// The bool returns are marshaled as one byte (I1), not as a four-byte Win32 BOOL.
		/// </summary>
		[DllImport("NW_AutoGainKF", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWAutoGainKF_Start(uint deviceId, CompleteCallback OnCompleteCallback);

		[DllImport("NW_AutoGainKF", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWAutoGainKF_End(uint deviceId);

		/// <summary>
		/// The size is passed by reference so the native side can read it and write it back, while
		/// SetSettings below takes it by value.
		/// </summary>
		[DllImport("NW_AutoGainKF", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWAutoGainKF_GetSettings(ref AutoGainKFSettings settings, ref uint size);

		[DllImport("NW_AutoGainKF", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWAutoGainKF_SetSettings(ref AutoGainKFSettings settings, uint size);

		[DllImport("NW_AutoGainKF", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAutoGainKF_SetOnFileCallback(FileCallback fileCallback);

		/// <summary>
		/// The same lifetime rule as the other callbacks applies.
		/// </summary>
		[DllImport("NW_AutoGainKF", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAutoGainKF_SetOnExceptionCallback(ExceptionCallback exceptionCallback);
	}
}
