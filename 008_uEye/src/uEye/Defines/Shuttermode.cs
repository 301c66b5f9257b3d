namespace uEye.Defines
{
    public enum Shuttermode : int
    { 
        /// <summary>
        /// Reported as bits so that a sensor can advertise both shutter types.
        /// </summary>
        Rolling = 0x00000001,
        Global = 0x00000002,
        // Slow and Fast have no numbers in this folder; they take free bits of the supported-features word.
        Slow = 0x00000200,
        Fast = 0x00000400
    }
}
