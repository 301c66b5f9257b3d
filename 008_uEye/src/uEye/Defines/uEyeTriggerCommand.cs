namespace uEye.Defines
{
    /// <summary>
    /// Burst size commands of the trigger call; values as in Interface.DEFINES.TRIGGER.
    /// </summary>
    public enum uEyeTriggerCommand : int
    {
        e_cmd_get_burst_size_supported = (int)Interface.DEFINES.TRIGGER.GET_BURST_SIZE_SUPPORTED,
        e_cmd_get_burst_size_range = (int)Interface.DEFINES.TRIGGER.GET_BURST_SIZE_RANGE,
        e_cmd_get_burst_size = (int)Interface.DEFINES.TRIGGER.GET_BURST_SIZE,
        e_cmd_set_burst_size = (int)Interface.DEFINES.TRIGGER.SET_BURST_SIZE
    }
}
