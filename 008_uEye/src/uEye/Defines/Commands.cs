namespace uEye.Defines
{
    /// <summary>
    /// Query and switch arguments shared by the display mode, colour correction, gamma and global shutter calls; values as in Interface.DEFINES (DISPLAY_MODE, COLOR_CORRECTION, HARDWARE, GLOBAL_SHUTTER).
    /// </summary>
    public enum Commands : int
    {
        GetMode = Interface.DEFINES.COLOR_CORRECTION.GET_MODE,
        GetSupported = Interface.DEFINES.COLOR_CORRECTION.GET_SUPPORTED_MODE,
        GetDefault = Interface.DEFINES.COLOR_CORRECTION.GET_DEFAULT_MODE,
        GetFactor = Interface.DEFINES.COLOR_CORRECTION.GET_FACTOR,
        GetGamma = Interface.DEFINES.HARDWARE.GET_HW_GAMMA,
        Set = Interface.DEFINES.GLOBAL_SHUTTER.SET_GLOBAL_SHUTTER_ON,
        Reset = Interface.DEFINES.GLOBAL_SHUTTER.SET_GLOBAL_SHUTTER_OFF,
        GetGlobalShutter = Interface.DEFINES.GLOBAL_SHUTTER.GET_GLOBAL_SHUTTER,
        GetSupportedGlobalShutter = Interface.DEFINES.GLOBAL_SHUTTER.GET_SUPPORTED_GLOBAL_SHUTTER
    }
}
