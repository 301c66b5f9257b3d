namespace uEye
{
    using System;


    /// <summary>
    /// The functions of this function group are used for controlling the color correction. The color correction is used for adapting the image to the color response of a monitor. For this purpose, an interpolated 3x3 matrix is stored for each of the 15 supported color temperatures (1,000K - 10,000K). The correction factor can be individually adjusted.
    /// </summary>
    public class ColorCorrection : uEye.IBaseCamera
    {
        /// <summary>
        /// Initializes a new instance of the ColorCorrection class with the specified <see cref="hCam">handle</see>.
        /// </summary>
        /// <param name="hCam">Camera handle.</param>
        public ColorCorrection(ref Int32 hCam) : base(ref hCam) { }
        /// <summary>
        /// Initializes a new instance of the ColorCorrection class without a <see cref="hCam">handle</see>.
        /// </summary>
        public ColorCorrection() : base() { }

        /// <summary>
        /// Sets a color correction.
        /// </summary>
        /// <param name="correctionMode">A color correction mode.</param>
        /// <param name="f64Factor">The new color correction factor.</param>
        public  Defines.Status Set( Defines.ColorCorrectionMode correctionMode, double f64Factor)
	    {
		    // The factor is passed by address, so the native call can read the requested value and
		    // may also write back to the local copy.
		    Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            unsafe
            {
                // Convert.ToInt32 on an enum converts through its numeric value, so this matches
                // the Int32 overload below.
                Status = uEye.Interface.C.SetColorCorrection(m_CameraHandle, System.Convert.ToInt32(correctionMode), &f64Factor);
            }
            return (Defines.Status)Status;
	    }
        /// <summary>
        /// Sets a color correction.
        /// </summary>
        /// <param name="s32Mode">A color correction mode.</param>
        /// <param name="f64Factor">The new color correction factor.</param>
        public Defines.Status Set(Int32 s32Mode, double f64Factor)
	    {
		    Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            unsafe
            {
                Status = uEye.Interface.C.SetColorCorrection(m_CameraHandle, s32Mode, &f64Factor);
            }
            return (Defines.Status)Status;
	    }

        /// <summary>
        /// Gets the current color correction mode of the camera.
        /// </summary>
        /// <param name="correctionMode">The current color correction mode.</param>
        /// <param name="f64Factor">The current color correction factor.</param>
        public Defines.Status Get(out Defines.ColorCorrectionMode correctionMode, out double f64Factor)
	    {
		    Int32 Status = 0;
            Int32 Mode = 0;
            double value = 0;

            unsafe
            {
                fixed (double* Data = &f64Factor)
                {
                    // With GetMode the native return value is itself the mode, not a status; the
                    // factor buffer is only a required placeholder.
                    Status = uEye.Interface.C.SetColorCorrection(m_CameraHandle, (Int32)Defines.Commands.GetMode, &value);
                    correctionMode = (Defines.ColorCorrectionMode)Status;

                    // The second call writes the factor into the pinned out parameter, and only
                    // its result becomes the returned status.
                    Mode = uEye.Interface.C.SetColorCorrection(m_CameraHandle, (Int32)Defines.Commands.GetFactor, Data);
                }
            }
            // A failure of the GetMode query is not reported, because only the factor query's
            // result is returned.
            return (Defines.Status)Mode;
	    }
        /// <summary>
        /// Gets the current color correction mode of the camera.
        /// </summary>
        /// <param name="s32Mode">The current color correction mode.</param>
        /// <param name="f64Factor">The current color correction factor.</param>
        public Defines.Status Get(out Int32 s32Mode, out double f64Factor)
	    {
		    Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            double f64CorFactor = 0;

            unsafe
            {
                fixed (double* Data = &f64Factor)
                {
                    // s32Mode receives the raw return value, so an error code from the call would
                    // appear here as a mode.
                    s32Mode = uEye.Interface.C.SetColorCorrection(m_CameraHandle, (Int32)Defines.Commands.GetMode, &f64CorFactor);
                    Status = uEye.Interface.C.SetColorCorrection(m_CameraHandle, (Int32)Defines.Commands.GetFactor, Data);
                }
            }
            return (Defines.Status)Status;
	    }

        /// <summary>
        /// Gets the supported color correction mode of the camera.
        /// </summary>
        /// <param name="correctionMode">The supported color correction mode.</param>
        public unsafe Defines.Status GetSupported(out Defines.ColorCorrectionMode correctionMode)
	    {
		    Int32 Status = (Int32)Defines.Status.SUCCESS;
            Int32 Mode;
            double value = 0;

            // With GetSupported the return value is the supported-mode mask; the method then
            // reports SUCCESS.
            Mode = uEye.Interface.C.SetColorCorrection(m_CameraHandle, (Int32)Defines.Commands.GetSupported, &value);
            correctionMode = (Defines.ColorCorrectionMode)Mode;

            return (Defines.Status)Status;
	    }
        /// <summary>
        /// Gets the supported color correction mode of the camera.
        /// </summary>
        /// <param name="s32Supported">The supported color correction mode.</param>
        public unsafe Defines.Status GetSupported(out Int32 s32Supported)
	    {
		    Int32 Status = (Int32)Defines.Status.SUCCESS;
            double f64CorFactor = 0;

            // The mask comes back as the function result; the status returned below reports
            // success.
            s32Supported = uEye.Interface.C.SetColorCorrection(m_CameraHandle, (Int32)Defines.Commands.GetSupported, &f64CorFactor);

            return (Defines.Status)Status;
	    }

        /// <summary>
        /// Gets the default color correction mode of the camera.
        /// </summary>
        /// <param name="correctionMode">The default color correction mode.</param>
        public unsafe Defines.Status GetDefault(out Defines.ColorCorrectionMode correctionMode)
        {
            Int32 Status = (Int32)Defines.Status.SUCCESS;
            Int32 Mode = 0;
            double value = 0;

            // The return value carries the default mode; the dummy double only fills the pointer
            // argument.
            Mode = uEye.Interface.C.SetColorCorrection(m_CameraHandle, (Int32)Defines.Commands.GetDefault, &value);
            correctionMode = (Defines.ColorCorrectionMode)Mode;

            return (Defines.Status)Status;
        }
        /// <summary>
        /// Gets the default color correction mode of the camera.
        /// </summary>
        /// <param name="s32Default">The default color correction mode.</param>
        public unsafe Defines.Status GetDefault(out Int32 s32Default)
        {
            Int32 Status = (Int32)Defines.Status.SUCCESS;
            double f64CorFactor = 0;

            // As above, the default mode arrives as the function result and the returned status
            // reports success.
            s32Default = uEye.Interface.C.SetColorCorrection(m_CameraHandle, (Int32)Defines.Commands.GetDefault, &f64CorFactor);
            return (Defines.Status)Status;
        }
    }
}
