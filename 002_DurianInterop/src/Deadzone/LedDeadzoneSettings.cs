/*
 * Holds the LedDeadzone algorithm settings, which are passed by reference to
 * NWLedDeadzone_GetSettings and NWLedDeadzone_SetSettings together with a byte size, so the native
 * side reads and writes it as a raw block.
 */
using System.Runtime.InteropServices;

namespace Durian.Interop.Deadzone
{
    /// <summary>
    /// Sequential layout keeps fields in declaration order, so reordering, adding or retyping a
    /// field shifts every later field in the block.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct LedDeadzoneSettings
    {
        /// <summary>
        /// U1 marshals this bool, and the other two, as one byte each, where the default bool
        /// marshaling would use four.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bRestoreOnFail;
        public uint nLedShutter;
        public uint nAutoRefreshRate;
        public uint nMinPeakValue;
        public float fPeakThreshold;
        public uint nPeakSeparationRange;
        public byte nPeakOffset;
        public float fPixTolerance;
        public uint nSampleLimit;
        public float fStartOffset;
        public float fStopOffset;
        public uint nReticuleIdOffset;
        [MarshalAs(UnmanagedType.U1)]
        public bool bSaveAllScopes;
        public byte nCamMask;
        [MarshalAs(UnmanagedType.U1)]
        public bool bAccurateMode;
        public ushort nNormalShutter;
        public uint nEdgeThreshold;
        public double dSignalStrengthRatio;
        public byte nMaxHalfWidth;
        public ushort nDeadzoneOffset;
        public int nTimeOut;
    }
}
