using System.Runtime.InteropServices;

namespace Durian.Interop.PuckLinearise
{
    /// <summary>
    /// Field order and types must match the native settings struct exactly; dRadius, a double,
    /// follows seven uints, so default alignment inserts four bytes of padding before it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct PuckLineariseSettings
    {
        public uint nNumOfCameras;           //!< [in] Number of Cameras
        public uint nHorizontalDistance;     //!< [in] Distance to screen horizontal from center(mm)
        public uint nVerticalDistance;       //!< [in] Distance to screen vertical from center(mm)
        public uint nMaxFrames;              //!< [in] Max Frames to collect
        public uint nMinFrames;              //!< [in] Min Frames to collect
        public uint nMinDelta;               //!< [in] Min Delta between previous gridPoints to calculate linearisation
        public uint nMaxIteration;           //!< [in] Max Iteration count during linearisation process
        public double dRadius;               //!< [in] JigRadius
        public float fErrorThreshold;        //!< [in] Error threshold value
    };
}
