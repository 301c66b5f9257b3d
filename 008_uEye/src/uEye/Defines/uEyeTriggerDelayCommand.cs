namespace uEye.Defines
{
    /// <summary>
    /// Queries of the trigger delay call; values as in Interface.DEFINES.TRIGGER.
    /// </summary>
    public enum uEyeTriggerDelayCommand : int
    {
        e_cmd_get_td_value = Interface.DEFINES.TRIGGER.GET_TRIGGER_DELAY,
        e_cmd_get_tdmin_value = Interface.DEFINES.TRIGGER.GET_MIN_TRIGGER_DELAY,
        e_cmd_get_tdmax_value = Interface.DEFINES.TRIGGER.GET_MAX_TRIGGER_DELAY,
        e_cmd_get_td_incrementation_value = Interface.DEFINES.TRIGGER.GET_TRIGGER_DELAY_GRANULARITY
    }
}
