/*
 * Declares the P/Invoke entry points into the NW_AutoGain native library and the sequential struct
 * that carries its settings across the boundary. Callers set a debug level and register debug,
 * console and file callbacks. They run a job for a device id with Start and End, and read or write
 * AutoGainSettings by reference along with an explicit byte size. The delegate types and
 * DebugLevel come from the TouchScreen interop namespace.
 */
using Durian.Interop.TouchScreen;
using System.Runtime.InteropServices;

namespace Durian.Interop.AutoGain
{
	public static class AutoGainInterop
	{
		#region Safe functions

		/// <summary>
		/// Cdecl must match the native export's calling convention. CharSet.Unicode only affects
		/// string marshaling, and no parameter in this class is a string.
		/// </summary>
		[DllImport("NW_AutoGain", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern DebugLevel NWAutoGain_GetDebugLevel();

		[DllImport("NW_AutoGain", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAutoGain_SetDebugLevel(DebugLevel debugLevel);

		/// <summary>
		/// The native side keeps only a function pointer, so managed code must hold a reference to
		/// the delegate for as long as it may be called, or the garbage collector can reclaim it.
		/// </summary>
		[DllImport("NW_AutoGain", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAutoGain_SetOnDebugCallback(MessageCallback debugCallback);

		[DllImport("NW_AutoGain", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAutoGain_SetOnConsoleCallback(MessageCallback consoleCallback);

		[DllImport("NW_AutoGain", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		public static extern void NWAutoGain_SetOnFileCallback(FileCallback fileCallback);

		/// <summary>
		/// I1 marshals the return as a one-byte native bool instead of the default four-byte Win32
		/// BOOL. End takes the same device id.
		/// </summary>
		[DllImport("NW_AutoGain", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWAutoGain_Start(uint deviceId, CompleteCallback OnCompleteCallback);

		[DllImport("NW_AutoGain", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWAutoGain_End(uint deviceId);

		/// <summary>
		/// Both the struct and the size go by reference, so the native side can fill the struct and
		/// read and write back the size. SetSettings takes the size by value.
		/// </summary>
		[DllImport("NW_AutoGain", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWAutoGain_GetSettings(ref AutoGainSettings settings, ref uint size);

		[DllImport("NW_AutoGain", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWAutoGain_SetSettings(ref AutoGainSettings settings, uint size);

		#endregion Safe functions
	}

	/// <summary>
	/// Sequential layout with one-byte bools gives 16 bytes: nMaxShutter at 0, the bools at 4 and
	/// 5, two padding bytes, then the two uints at 8 and 12.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct AutoGainSettings
	{
		public uint nMaxShutter;
		[MarshalAs(UnmanagedType.U1)]
		public bool bSaveScope;
		[MarshalAs(UnmanagedType.U1)]
		public bool bFailOnAperture;
		public uint nApertureAttempts;
		public uint nADCHeadroom;
	}
}
