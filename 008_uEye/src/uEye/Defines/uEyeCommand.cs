namespace uEye.Defines
{
    /// <summary>
    /// Commands of the pixel clock call; values as in Interface.DEFINES.PIXELCLOCK.
    /// </summary>
    public enum uEyeCommand : int
    {
        GetRange = Interface.DEFINES.PIXELCLOCK.GET_RANGE,
        GetDefault = Interface.DEFINES.PIXELCLOCK.GET_DEFAULT,
        Get = Interface.DEFINES.PIXELCLOCK.GET,
        Set = Interface.DEFINES.PIXELCLOCK.SET
    }
}
