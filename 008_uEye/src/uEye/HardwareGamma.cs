namespace uEye
{
    using System;

    /// <summary>
    /// The functions of this function group are used for controlling the gamma correction function. In the case of uEye cameras with gamma correction in the hardware, the response characteristics of the uEye camera's sensor can be adapted. This allows the camera to provide color and grayscale images with a high contrast. Gamma correction has an influence on the color reproduction of a picture. A hardware gamma setting with values different from 1 will therefore influence the white balance of the picture.
    /// </summary>
    public class HardwareGamma : uEye.IBaseCamera
    {
        /// <summary>
        /// Initializes a new instance of the uEye.HardwareGamma class with the specified <see cref="hCam">handle</see>.
        /// </summary>
        /// <param name="hCam">Camera handle.</param>
        public HardwareGamma(ref Int32 hCam) : base(ref hCam) { }
        /// <summary>
        /// Initializes a new instance of the uEye.HardwareGamma class without a <see cref="hCam">handle</see>.
        /// </summary>
        public HardwareGamma() : base() { }

        /// <summary>
        /// Enables or disables the hardware gamma correction.
        /// </summary>
        /// <param name="bEnable">true = enable the gamma; false = disable the gamma.</param>
        public Defines.Status SetEnable(bool bEnable)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            Int32 sEnable = 0;

            // The native flag is an integer: 1 for enabled, 0 for disabled.
            sEnable = ((bEnable == false) ? 0 : 1);
            Status = uEye.Interface.C.SetHardwareGamma(m_CameraHandle, sEnable);

            return (Defines.Status)Status;
        }
        /// <summary>
        /// Gets the current settings of the hardware gamma correction.
        /// </summary>
        /// <param name="bEnable">true if hardware gamma correction is enabled.</param>
        public Defines.Status GetEnable(out bool bEnable)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            bEnable = false;

            // The result doubles as state and status: 1 means enabled, and that same value is
            // returned cast to Status.
            Status = uEye.Interface.C.SetHardwareGamma(m_CameraHandle, (Int32)Defines.Commands.GetGamma);
            if (Status == 1)
            {
                bEnable = true;
                Status = (Int32)Defines.Status.SUCCESS;
            }

            return (Defines.Status)Status;
        }

        /// <summary>
        /// Sets or gets whether the hardware gamma correction should be used.
        /// </summary>
        public bool Enabled
        {
            get
            {
                bool bState;
                // The status is discarded, so a failed query reads as false.
                this.GetEnable(out bState);
                return bState;
            }
            set
            {
                this.SetEnable(value);
            }
        }

        /// <summary>
        /// Gets the information on whether the camera supports hardware gamma correction.
        /// </summary>
        /// <param name="bSupported">true if hardware gamma correction is supported.</param>
        public Defines.Status GetSupported(out bool bSupported)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            Int32 Supported = 0;

            // Uses the supported-gamma query, not the GetGamma command of GetEnable, so a value of 1
            // means supported whether gamma is on or off.
            Supported = uEye.Interface.C.SetHardwareGamma(m_CameraHandle, uEye.Interface.DEFINES.HARDWARE.GET_HW_SUPPORTED_GAMMA);
            bSupported = ((Supported == 1) ? true : false);
            Status = (((Supported == 0) || (Supported == 1)) ? (Int32)Defines.Status.SUCCESS : Supported);

            return (Defines.Status)Status;
        }
        /// <summary>
        /// Gets whether the camera supports hardware gamma correction.
        /// </summary>
        public bool Supported
        {
            get
            {
                bool bSupported;
                // The status is ignored; any failure reads as unsupported.
                this.GetSupported(out bSupported);
                return bSupported;
            }
        }
    }
}
