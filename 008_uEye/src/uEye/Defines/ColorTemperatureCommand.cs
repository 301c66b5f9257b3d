namespace uEye.Defines
{
    /// <summary>
    /// Colour model commands of the colour temperature call; values as in Interface.DEFINES.COLOR_TEMPERATURE.
    /// </summary>
    public enum ColorTemperatureCommand : int
    {
        SetModel = (int)Interface.DEFINES.COLOR_TEMPERATURE.SET_RGB_COLOR_MODEL,
        GetSupported = (int)Interface.DEFINES.COLOR_TEMPERATURE.GET_SUPPORTED_RGB_COLOR_MODELS,
        GetModel = (int)Interface.DEFINES.COLOR_TEMPERATURE.GET_RGB_COLOR_MODEL,
        GetDefault = (int)Interface.DEFINES.COLOR_TEMPERATURE.GET_RGB_COLOR_MODEL_DEFAULT
    }
}
