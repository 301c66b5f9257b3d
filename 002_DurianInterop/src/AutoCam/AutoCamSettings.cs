/*
 * Mirrors the native auto camera settings struct in sequential order, with bytes, ushorts, uints,
 * ints and doubles interleaved. The native struct must declare the same fields in the same order
 * and widths, or every later offset shifts.
 */
using System.Runtime.InteropServices;

namespace Durian.Interop.AutoCam
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct AutoCamSettings
	{
		public uint nMaxShutter;

		/// <summary>
		/// U1 marshals the bool as one byte rather than the four-byte Win32 BOOL default.
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool bRestoreShutterOnFail;

		public uint nResetShutterValue;

		[MarshalAs(UnmanagedType.U1)]
		public bool bSaveScope;

		public uint nMaxRetryLoop;

		[MarshalAs(UnmanagedType.U1)]
		public bool bAdjustStartPixel;

		public uint nMaxCeiling;

		public uint nMaxFloor;

		public uint nIdealMin;

		public uint nIdealMax;

		public uint nMin;

		public uint nTolerance;

		[MarshalAs(UnmanagedType.U1)]
		public bool bIsOldLargeFormat;

		[MarshalAs(UnmanagedType.U1)]
		public bool bUseBasicAutoShutter;

		public uint nStep;

		[MarshalAs(UnmanagedType.U1)]
		public bool bFailOnMaxShutter;

		[MarshalAs(UnmanagedType.U1)]
		public bool bLimitedMode;

		[MarshalAs(UnmanagedType.U1)]
		public bool bUseBinaryAutoShutter;

		/// <summary>
		/// Under sequential layout with default packing, doubles are aligned to eight bytes, so the
		/// padding before them depends on the fields in front.
		/// </summary>
		public double dPenShutterMultiplier;

		public double dSaturationMultiplier;

		public uint nSaturationThreshold;

		public uint nSpikeMin;

		public uint nSpikeMax;

		public uint nAutoCamMin;

		public uint nAutoCamMax;

		public uint nScopesToAverage;

		public uint nSaturateShutter;

		public uint nDiscardIfChangeIsLessThan;

		[MarshalAs(UnmanagedType.U1)]
		public bool bDynamicGain;

		public uint nStartGain;

		public uint nIdealMaxShutter;

		/// <summary>
		/// With no MarshalAs here, this bool takes the default four-byte BOOL form, unlike the
		/// one-byte flags elsewhere in the struct; adding U1 would change the offsets of all fields
		/// after it.
		/// </summary>
		public bool bUseDeadZones;

		public uint nSaturationScanDepth;

		public uint nSaturationScanStep;

		public byte nCamMask;

		public ushort nStartPixelOffset;

		public ushort nStopPixelOffset;

		public byte nSaturationCamMask;

		public double dSaturationRatio;

		public uint nNoSpecularIdealMax;

		public uint nStartShutter;

		public byte nSpikeOffset;

		public ushort nMidCamOffset;

		[MarshalAs(UnmanagedType.U1)]
		public bool bArithmeticMean;

		public int nFluctuation;

		public uint nMinShutter;

		public byte nSecondaryMinMask;

		public ushort nSecondaryMinWidth;

		public byte nSecondaryMinRegions;

		[MarshalAs(UnmanagedType.U1)]
		public bool bTestDynamicRange;

		public double dMaxDynamicRange;
	}
}
