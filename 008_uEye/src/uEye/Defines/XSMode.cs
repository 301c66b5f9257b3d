namespace uEye.Defines
{
    public enum XSMode : int
    {
        /// <summary>
        /// Hs is the bit of the supported-features word. The four named modes have no numbers in
        /// this folder; they take free bits above it so they can be masked out of that word.
        /// </summary>
        Hs = 0x0010,
        HighSpeed = 0x0020,
        HighSpeedBinning = 0x0040,
        XtraSensitive = 0x0080,
        XtraSensitiveBinning = 0x0100
    }
}
