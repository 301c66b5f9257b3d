/*
 * Names the commands of the trigger debounce call, each an int cast of the matching
 * Interface.DEFINES.TRIGGER_DEBOUNCE constant; the two setters come first, then the getters for
 * mode, delay time, its limits and step, and the defaults.
 */
namespace uEye.Defines
{
    /// <summary>
    /// Commands of the trigger debounce call; values as in Interface.DEFINES.TRIGGER_DEBOUNCE.
    /// </summary>
    public enum uEyeTriggerDebounceCommand : int
    {
        e_cmd_set_mode = (int)Interface.DEFINES.TRIGGER_DEBOUNCE.SET_MODE,
        e_cmd_set_delaytime = (int)Interface.DEFINES.TRIGGER_DEBOUNCE.SET_DELAY_TIME,
        e_cmd_get_supported_modes = (int)Interface.DEFINES.TRIGGER_DEBOUNCE.GET_SUPPORTED_MODES,
        e_cmd_get_mode = (int)Interface.DEFINES.TRIGGER_DEBOUNCE.GET_MODE,
        e_cmd_get_delaytime = (int)Interface.DEFINES.TRIGGER_DEBOUNCE.GET_DELAY_TIME,
        /// <summary>
        /// Delay minimum, maximum and step are separate queries, one value each.
        /// </summary>
        e_cmd_get_delaytime_minimum = (int)Interface.DEFINES.TRIGGER_DEBOUNCE.GET_DELAY_TIME_MIN,
        e_cmd_get_delaytime_maximum = (int)Interface.DEFINES.TRIGGER_DEBOUNCE.GET_DELAY_TIME_MAX,
        e_cmd_get_delaytime_increment = (int)Interface.DEFINES.TRIGGER_DEBOUNCE.GET_DELAY_TIME_INC,
        e_cmd_get_default_mode = (int)Interface.DEFINES.TRIGGER_DEBOUNCE.GET_DEFAULT_MODE,
        e_cmd_get_delaytime_default = (int)Interface.DEFINES.TRIGGER_DEBOUNCE.GET_DELAY_TIME_DEFAULT
    }
}
