/*
 * Mirrors the native aperture settings block field for field. With sequential layout, the order
 * and widths here must match the native struct, so moving, adding or retyping a field shifts every
 * later offset.
 */
using System.Runtime.InteropServices;

namespace Durian.Interop.Aperture
{
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct ApertureSettings
	{
		/// <summary>
		/// Each bool carries U1 so it takes one byte, matching a one-byte native flag rather than
		/// the four-byte Win32 BOOL default.
		/// </summary>
		[MarshalAs(UnmanagedType.U1)]
		public bool bSaveAllScopes;

		[MarshalAs(UnmanagedType.U1)]
		public bool bEnableStylusSlide;

		public uint nReflectionMargin;

		[MarshalAs(UnmanagedType.U1)]
		public bool bAutoStartPixLister;

		public int nListerStartPixelOffset;

		[MarshalAs(UnmanagedType.U1)]
		public bool bUseStylusSize;

		public uint nStylusSizeStartPixel;

		public uint nStylusSizeStopPixel;

		[MarshalAs(UnmanagedType.U1)]
		public bool bIsOldLargeFormat;

		public uint nSaturateShutter;

		[MarshalAs(UnmanagedType.U1)]
		public bool b4CamAutoAperture;

		public uint nCornerMin;

		public uint nCornerMax;

		public uint nStartPixMinC1;

		public uint nStartPixMinC2;

		public uint nStartPixMax;

		public uint nStopPixMin;

		public uint nStopPixMax;

		public uint nMinCornerSignal;

		[MarshalAs(UnmanagedType.U1)]
		public bool bRestoreOnFail;

		[MarshalAs(UnmanagedType.U1)]
		public bool bAutoStartPixRPacket;

		[MarshalAs(UnmanagedType.U1)]
		public bool bNitroMiddleCam;

		public byte nCamMask;

		public byte nSpecularOffset;

		public byte nPeakOffset;
	}
}
