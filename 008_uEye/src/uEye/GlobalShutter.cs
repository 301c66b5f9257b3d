namespace uEye
{
    using System;

    /// <summary>
    /// The functions of this function group are used for controlling the virtual global shutter of the uEye CMOS XS and uEye LE cameras.
    /// </summary>
    public class GlobalShutter : uEye.IBaseCamera
    {
        /// <summary>
        /// Initializes a new instance of the GlobalShutter class with the specified <see cref="hCam">handle</see>.
        /// </summary>
        /// <param name="hCam">Camera handle.</param>
        public GlobalShutter(ref Int32 hCam) : base(ref hCam) { }

        /// <summary>
        /// Sets the virtual global shutter to on.
        /// </summary>
        public Defines.Status SetGlobalShutter_On()
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            // Set switches the shutter on and Reset switches it off; the native result is returned
            // as the status.
            Status = uEye.Interface.C.SetGlobalShutter(this.m_CameraHandle, (Int32)Defines.Commands.Set);

            return (Defines.Status)Status;
        }
        /// <summary>
        /// Sets the virtual global shutter to off.
        /// </summary>
        public Defines.Status SetGlobalShutter_Off()
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            Status = uEye.Interface.C.SetGlobalShutter(this.m_CameraHandle, (Int32)Defines.Commands.Reset);

            return (Defines.Status)Status;
        }

        /// <summary>
        /// Gets the virtual global shutter.
        /// </summary>
        /// <param name="s32Mode">The value of the virtual global shutter.(1,0,-1)</param>
        public Defines.Status GetMode ( Int32 s32Mode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            // s32Mode is passed by value, so the queried value reaches the caller as the returned
            // value.
            s32Mode = Status = uEye.Interface.C.SetGlobalShutter(this.m_CameraHandle, (Int32)Defines.Commands.GetGlobalShutter);

            return (Defines.Status)Status;
        }
        

        /// <summary>
        /// Returns information on whether the camera supports the virtual global shutter.
        /// </summary>
        /// <param name="bSupported">true if supported.</param>
        public Defines.Status GetSupported(out bool bSupported)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            Int32 Supported = 0;

            // Only a result of exactly 1 counts as supported; any other value, errors included,
            // gives false.
            Supported = uEye.Interface.C.SetGlobalShutter(this.m_CameraHandle, (Int32)Defines.Commands.GetSupportedGlobalShutter);
            Status = (Int32)Defines.Status.SUCCESS;

            if (Supported == 1)
            {
                bSupported = true;
            }
            else
            {
                bSupported = false;
            }

            return (Defines.Status)Status;
        }
    }
}
