namespace uEye.Defines
{
    public enum XSMode : int
    {
        /// <summary>
        /// Only one mode is defined.
        /// </summary>
        Hs = 0x0010
    }
}
