using System;
using System.Runtime.InteropServices;

namespace Durian.Interop.PixelMap
{
    /// <summary>
    /// Contains variablees related to the pixelmap feature.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct PixelMapSettings
    {
        /// <summary>
        /// Field order and types must match the native settings struct exactly.
        /// </summary>
        public UInt32 nWidth;
        public UInt32 nMaxShutter;
        [MarshalAs(UnmanagedType.U1)]
        public Boolean bTestGaps;
        [MarshalAs(UnmanagedType.U1)]
        public Boolean bTestBitCount;
        [MarshalAs(UnmanagedType.U1)]
        public Boolean bTestBitCountMin;
        [MarshalAs(UnmanagedType.U1)]
        public Boolean bTestBoundary;
        [MarshalAs(UnmanagedType.U1)]
        public Boolean bTestGradient;
        [MarshalAs(UnmanagedType.U1)]
        public Boolean bTestLightLeakage;
        [MarshalAs(UnmanagedType.U1)]
        public Boolean bTestPixartLightLeakage; // tests pointsense light leakage to ensure no surface artifacts appear
        public Byte nGradientLimit;
        public Byte nSpanLimit;
        public float fTopBlankMargin;
        public float fBottomBlankMargin;
        public float fTopBlankMargin2;
        public float fBottomBlankMargin2;
        [MarshalAs(UnmanagedType.U1)]
        public Boolean bDistributionAnalysis;			// distribution analysis test check
        /// <summary>
        /// Holds a ratio of the column average, within 10% to 50% per the field's meaning.
        /// </summary>
        public float fDistributionRatio;        // maximum deviation of number of pulses per column to the column-average-value of number of pulses (10%..50%)
        public UInt32 nCoGOffset;        // offset to shift ideal linear regression with CoG towards + or -
        /// <summary>
        /// 64 turns the light leakage test off.
        /// </summary>
        public UInt32 nLightLeakageThreshold; // 64 = disabled
        public Byte nCamMask;
        /// <summary>
        /// In seconds; 240 gives four minutes.
        /// </summary>
        public Int32 nTimeOut;			// timeout for adaptive PixelMap in [sec], e.g. 240 = 4min.
        public UInt32 nMaxFilter;
        public UInt32 nNoiseFilter;
        public UInt32 nRowMask;
        public UInt32 nStart1;
        public UInt32 nLength1;
        public float fThreshold1;
        public UInt32 nStart2;
        public UInt32 nLength2;
        public float fThreshold2;
    }
}
