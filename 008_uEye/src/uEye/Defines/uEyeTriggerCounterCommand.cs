namespace uEye.Defines
{
    /// <summary>
    /// Query of the trigger counter call; value as in Interface.DEFINES.TRIGGER.
    /// </summary>
    public enum uEyeTriggerCounterCommand : int
    {
        e_cmd_get = Interface.DEFINES.TRIGGER.GET_TRIGGER_COUNTER
    }
}
