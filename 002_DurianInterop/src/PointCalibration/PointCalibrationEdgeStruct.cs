namespace Durian.Interop.PointCalibration
{
    /// <summary>
    /// Edge point calibration structure.
    /// </summary>
    public struct PointCalibrationEdgeStruct
    {
        /// <summary>Left edge</summary>
        public float Left;
        /// <summary>Right edge</summary>
        public float Right;
        /// <summary>Center</summary>
        public float Center;
    }
}
