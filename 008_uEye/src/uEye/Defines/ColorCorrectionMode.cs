namespace uEye.Defines
{
    public enum ColorCorrectionMode : int
    { 
        /// <summary>
        /// Enable and EnableNormal share the value 1, so converting 1 to a string yields only one
        /// of the two names.
        /// </summary>
        Disable = 0x0000,
        Enable = 0x0001,                   //!< enables factor for warm color temperature
        EnableNormal = 0x0001,             //!< enables default color correction factors
        /// <summary>
        /// These bits select alternative factor sets.
        /// </summary>
        EnableBG40Enhanced = 0x0002,       //!< enables color correction factors for color temperature = 4000K
        EnableHqEnhanced = 0x0004,         //!< enables color correction factors for color temperature > 4000K
        IrAutomatic = 0x0080              //!< Automatic IR correction depending on the current camera settings.
    }
}
