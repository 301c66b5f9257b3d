namespace Durian.Interop.TouchScreen
{
    //
    // Touchscreen Camera Sensor type enum
    //
    public enum CameraType
    {
        /// <summary>
        /// Unknown is pinned to 0, so a zeroed value reads as unknown.
        /// </summary>
        CT_Unknown = 0,
        CT_LIS500,
        CT_P9,
        CT_Kingfish
    };
}
