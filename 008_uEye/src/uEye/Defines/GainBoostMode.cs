namespace uEye.Defines
{
    /// <summary>
    /// Arguments of the gain boost call; values as in Interface.DEFINES.GAIN.
    /// </summary>
    public enum GainBoostMode : int
    {
        OFF = Interface.DEFINES.GAIN.SET_BOOST_OFF,
        ON = Interface.DEFINES.GAIN.SET_BOOST_ON,
        TEST = Interface.DEFINES.GAIN.GET_SUPPORTED_BOOST,
        GET = Interface.DEFINES.GAIN.GET_BOOST
    }
}
