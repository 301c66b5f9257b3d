namespace uEye.Defines
{
    public enum DeviceParameter : int
    {
        /// <summary>
        /// Wait is 1 and DontWait is 0, so a plain boolean-style int maps straight onto these
        /// values.
        /// </summary>
        Wait = 1,
        DontWait = 0
    }
}
