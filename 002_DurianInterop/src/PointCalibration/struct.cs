/*
 * Two structures whose fields are laid out in declaration order for exchange with native code: one
 * pin record and one block of point-calibration settings.
 */
using System.Runtime.InteropServices;

namespace Durian.Interop.PointCalibration
{
    /// <summary>
    /// Pack = 1 leaves no padding, so the size is 8 + 8 + 4 + 1 = 21 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PointCalibrationPinStruct
    {
        public double X;
        public double Y;
        public uint Type;
        [MarshalAs(UnmanagedType.U1)]
        public bool Ready;
    };

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct PointCalibrationSettings
    {
        public float fJigRadius;
        /// <summary>
        /// These bools have no MarshalAs, so each marshals as a 4-byte BOOL.
        /// </summary>
        public bool bDeveloperMode;
        public bool bStepMode;
        public uint uTriggerThresholdTimeFast;
        public uint uPolyfitCoefNumX;
        public uint uPolyfitCoefNumY;
        public uint uCoefTransformMethod;
    }
}
