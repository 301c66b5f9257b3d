/*
 * Mirrors the native simple auto camera settings struct in sequential order, so field order and
 * widths must match the native side.
 */
using System.Runtime.InteropServices;

namespace Durian.Interop.AutoCam
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct SimpleAutoCamSettings
	{
		public uint nMaxShutter;

		/// <summary>
		/// This field is private, so managed callers cannot set it; a struct read by GetSettings
		/// carries the native value back unchanged.
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		private bool bRestoreShutterOnFail;

		public uint nResetShutterValue;

		[MarshalAs(UnmanagedType.U1)]
		public bool bSaveScope;

		public uint nMax;

		public uint nMin;

		public uint nTolerance;

		[MarshalAs(UnmanagedType.U1)]
		public bool bIsOldLargeFormat;

		[MarshalAs(UnmanagedType.U1)]
		public bool bFailOnMaxShutter;

		public double dSaturationMultiplier;

		public uint nSaturationThreshold;

		public uint nSpikeMin;

		public uint nSpikeMax;

		public uint nAutoCamMin;

		public uint nAutoCamMax;

		public uint nScopesToAverage;

		public uint nSaturateShutter;

		public uint nSaturationScanDepth;

		public uint nSaturationScanStep;
	}
}
