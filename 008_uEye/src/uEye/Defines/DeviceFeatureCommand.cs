/*
 * Gives the device feature call typed command names, each cast to int from
 * Interface.DEFINES.DEVICE_FEATURE. The Set and Get members come in pairs for the linescan mode,
 * the linescan number, the shutter mode and the XS/HS mode.
 */
namespace uEye.Defines
{
    /// <summary>
    /// Commands of the device feature call; values as in Interface.DEFINES.DEVICE_FEATURE. Every GetSupported* command reads the one supported-features word.
    /// </summary>
    public enum DeviceFeatureCommand : int
    {
        /// <summary>
        /// These three members have the same value. Enum.ToString and Enum.GetName may return any
        /// one of the three names, and a switch cannot hold case labels for more than one of them.
        /// </summary>
        GetSupportedLinescanModes = (int)Interface.DEFINES.DEVICE_FEATURE.GET_SUPPORTED_FEATURES,
        GetSupportedShutterModes = (int)Interface.DEFINES.DEVICE_FEATURE.GET_SUPPORTED_FEATURES,
        GetSupportedXsHsModes = (int)Interface.DEFINES.DEVICE_FEATURE.GET_SUPPORTED_FEATURES,
        SetLinescanMode = (int)Interface.DEFINES.DEVICE_FEATURE.SET_LINESCAN_MODE,
        GetLinescanMode = (int)Interface.DEFINES.DEVICE_FEATURE.GET_LINESCAN_MODE,
        SetLinescanNumber = (int)Interface.DEFINES.DEVICE_FEATURE.SET_LINESCAN_NUMBER,
        GetLinescanNumber = (int)Interface.DEFINES.DEVICE_FEATURE.GET_LINESCAN_NUMBER,
        SetShutterMode = (int)Interface.DEFINES.DEVICE_FEATURE.SET_SHUTTER_MODE,
        GetShutterMode = (int)Interface.DEFINES.DEVICE_FEATURE.GET_SHUTTER_MODE,
        SetXsHsMode = (int)Interface.DEFINES.DEVICE_FEATURE.SET_PREFER_XS_HS_MODE,
        GetXsHsMode = (int)Interface.DEFINES.DEVICE_FEATURE.GET_PREFER_XS_HS_MODE,
        /// <summary>
        /// The only default query here, and only for the XS/HS mode.
        /// </summary>
        GetDefaultXsHsMode = (int)Interface.DEFINES.DEVICE_FEATURE.GET_DEFAULT_PREFER_XS_HS_MODE
    }
}
