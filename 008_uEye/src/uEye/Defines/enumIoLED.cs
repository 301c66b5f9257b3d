namespace uEye.Defines
{
    /// <summary>
    /// LED payload for the toggle command. The folder holds no value of its own for it; LED_STATE_1 and LED_STATE_2 are 0 and 1, so toggle takes the next number.
    /// </summary>
    public enum enumIoLED : int
    {
        IOLED_MODE_TOGGLE = 2
    }
}
