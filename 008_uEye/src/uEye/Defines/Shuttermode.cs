namespace uEye.Defines
{
    public enum Shuttermode : int
    { 
        /// <summary>
        /// Reported as bits so that a sensor can advertise both shutter types.
        /// </summary>
        Rolling = 0x00000001,
        Global = 0x00000002
    }
}
