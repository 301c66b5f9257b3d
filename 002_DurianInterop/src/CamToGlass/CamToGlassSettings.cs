/*
 * Defines a sequential-layout settings struct whose field order and widths must match its native
 * counterpart exactly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Durian.Interop.CamToGlass
{
	/// <summary>
	/// No field is a string or char, so CharSet has no effect. Padding after nGain, after
	/// nDefaultStopAperture and at the end gives Marshal.SizeOf 84 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct CamToGlassSettings
	{
		public ushort nShutter;
		public byte nGain;
		public uint nExpectedSpecularPos;
		public uint nMaxSpecularOffset;
		public byte nStartIndexPixMap;
		public byte nNumPixMapRow;
		public ushort nDefaultStartAperture;
		public ushort nDefaultStopAperture;
		public uint nLHSMinSignalLevel;
		public uint nLHSMaxSignalLevel;
		public uint nRHSMinSignalLevel;
		public uint nRHSMaxSignalLevel;
		public uint nStartPixelLimit;
		public uint nStopPixelLimit;
		public uint nPanOffset;
		public uint nAverageLimit;
		public uint nMinLimit;
		public uint nMaxLimit;
		public uint nMinSpecularSignalLevel;
		public uint nMinStartDipHeight;
		public uint nMinStopDipHeight;
		public uint nSpecularWidth;
		public uint nLHSRHSAvgSignalDiff;
		/// <summary>
		/// U1 keeps this bool to one byte at offset 80; the last three bytes are padding.
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool bUseDeadZones;
	}
}
