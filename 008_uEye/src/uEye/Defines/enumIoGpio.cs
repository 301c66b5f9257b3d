namespace uEye.Defines
{
    /// <summary>
    /// GPIO bits of the IO call; values as in Interface.DEFINES.IO.
    /// </summary>
    public enum enumIoGpio : int
    {
        IOGPIO_1 = (int)Interface.DEFINES.IO.GPIO_1,
        IOGPIO_2 = (int)Interface.DEFINES.IO.GPIO_2,
        IOGPIO_3 = (int)Interface.DEFINES.IO.GPIO_3,
        IOGPIO_4 = (int)Interface.DEFINES.IO.GPIO_4
    }
}
