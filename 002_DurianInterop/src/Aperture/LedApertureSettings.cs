/*
 * Mirrors the native LED aperture settings struct in sequential order. It mixes one-byte,
 * two-byte, four-byte and float fields, so any reordering or type change moves the offsets of
 * everything after it.
 */
using System.Runtime.InteropServices;

namespace Durian.Interop.Aperture
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct LedApertureSettings
	{
		/// <summary>
		/// U1 keeps each bool to one byte, as in the native layout, instead of the four-byte
		/// default.
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool bRestoreOnFail;

		public ushort nLedShutter;

		public uint nAutoRefreshRate;

		public uint nMinPeakValue;

		public float fPeakThreshold;

		public uint nPeakSeparationRange;

		public uint nSearchRange;

		public float fPixTolerance;

		public uint nSampleLimit;

		public float fStartOffset;

		public float fStopOffset;

		public uint nMinScopeSpan;

		[MarshalAs(UnmanagedType.U1)]
		public bool bSaveAllScopes;

		public byte nCamMask;

		public byte nScopeReverseMask;

		public ushort nMaxMissedScopes;

		public ushort nShutterIncrement;

		public ushort nMaxLoop;

		public byte nLedGain;

		[MarshalAs(UnmanagedType.U1)]
		public bool bThinPixelMap;

		[MarshalAs(UnmanagedType.U1)]
		public bool bAutoAdjustOffset;

		public float fLedToRetroDistX;

		public float fLedToRetorDistY;

		public byte nCamMaskToFindStartPeak;

		public byte nCamMaskToFindStopPeak;
	}
}
