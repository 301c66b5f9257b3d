namespace uEye.Defines
{
    /// <summary>
    /// Channel selector of the hardware gain factor call. The conversion asks what factor a scaled value would give without applying it, so these are the INQUIRE codes of Interface.DEFINES.GAIN_FACTOR.
    /// </summary>
    public enum HWGainType : int
    {
        Master = Interface.DEFINES.GAIN_FACTOR.INQUIRE_MASTER,
        RedChannel = Interface.DEFINES.GAIN_FACTOR.INQUIRE_RED,
        GreenChannel = Interface.DEFINES.GAIN_FACTOR.INQUIRE_GREEN,
        BlueChannel = Interface.DEFINES.GAIN_FACTOR.INQUIRE_BLUE
    }
}
