namespace uEye
{
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The functions of this function group are used for controlling the shutter mode of the HighSpeed cameras UI54xxxXS and UI1554xxXS.
    /// </summary>
    public class XSHSMode : uEye.IBaseCamera
    {
        /// <summary>
        /// Initializes a new instance of the XSHSMode class with the specified <see cref="hCam">handle</see>.
        /// </summary>
        /// <param name="hCam">Camera handle.</param>
        public XSHSMode(ref Int32 hCam) : base(ref hCam) { }
        /// <summary>
        /// Initializes a new instance of the XSHSMode class without a <see cref="hCam">handle</see>.
        /// </summary>
        public XSHSMode() : base() { }

        /// <summary>
        /// Sets the sensor scaler mode.
        /// </summary>
        /// <param name="u32Mode">A sensor scaler mode.</param>
	    public unsafe Defines.Status Set(UInt32 u32Mode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DeviceFeatureCommand.SetXsHsMode), &u32Mode, (UInt32)Marshal.SizeOf(u32Mode));
            return (Defines.Status)Status;
        }
        /// <summary>
        /// Sets the sensor scaler mode.
        /// </summary>
        /// <param name="mode">A sensor scaler mode.</param>
        public Defines.Status Set(Defines.XSMode mode)
        {
            // Delegates to the UInt32 overload, so both overloads go through one native call.
            return this.Set((UInt32)mode);
        }

        /// <summary>
        /// Gets the sensor scaler mode.
        /// </summary>
        /// <param name="u32Mode">The current sensor scaler mode.</param>
        public unsafe Defines.Status Get(out UInt32 u32Mode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            unsafe
            {
                fixed (UInt32* Data = &u32Mode)
                {
                    Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DeviceFeatureCommand.GetXsHsMode), Data, (UInt32)Marshal.SizeOf(u32Mode));
                }
            }

            return (Defines.Status)Status;
        }
        /// <summary>
        /// Gets the sensor scaler mode.
        /// </summary>
        /// <param name="mode">The current sensor scaler mode.</param>
        public Defines.Status Get(out Defines.XSMode mode)
        {
            Defines.Status Status = Defines.Status.SUCCESS;
            UInt32 u32Mode = 0;

            mode = 0;

            Status = this.Get(out u32Mode);
            if (Status == Defines.Status.SUCCESS)
            {
                // Only a successful read is cast; otherwise the caller sees 0.
                mode = (Defines.XSMode)u32Mode;
            }

            return Status;
        }

        /// <summary>
        /// Gets the default sensor scaler mode.
        /// </summary>
        /// <param name="u32DefMode">The default sensor scaler mode.</param>
        public unsafe Defines.Status GetDefault(out UInt32 u32DefMode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            unsafe
            {
                fixed (UInt32* Data = &u32DefMode)
                {
                    // The default mode is written straight into the pinned out parameter.
                    Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DeviceFeatureCommand.GetDefaultXsHsMode), Data, (UInt32)Marshal.SizeOf(u32DefMode));
                }
            }

            return (Defines.Status)Status;
        }
        /// <summary>
        /// Gets the default sensor scaler mode.
        /// </summary>
        /// <param name="mode">The default sensor scaler mode.</param>
        public Defines.Status GetDefault(out Defines.XSMode mode)
        {
            Defines.Status Status = Defines.Status.SUCCESS;
            UInt32 u32Mode = 0;

            mode = 0;

            Status = this.GetDefault(out u32Mode);
            if (Status == Defines.Status.SUCCESS)
            {
                mode = (Defines.XSMode)u32Mode;
            }

            return Status;
        }

        /// <summary>
        /// Gets the supported color modes.
        /// </summary>
        /// <param name="u32Supported">The supported color modes.</param>
        public unsafe Defines.Status GetSupported(out UInt32 u32Supported)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            UInt32 u32Mode = 0;
            u32Supported = 0;

            Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DeviceFeatureCommand.GetSupportedXsHsModes), &u32Mode, (UInt32)Marshal.SizeOf(u32Mode));

            if (Status == (Int32)Defines.Status.SUCCESS)
            {
                // All four named XS modes are cleared from the mask, so only the remaining bits
                // reach callers, including the enum overload and IsSupported.
                u32Mode &= ~(UInt32)Defines.XSMode.HighSpeedBinning;
                u32Mode &= ~(UInt32)Defines.XSMode.HighSpeed;
                u32Mode &= ~(UInt32)Defines.XSMode.XtraSensitiveBinning;
                u32Mode &= ~(UInt32)Defines.XSMode.XtraSensitive;

                u32Supported = u32Mode;
            }

            return (Defines.Status)Status;
        }
        /// <summary>
        /// Gets the supported color modes.
        /// </summary>
        /// <param name="mode">The supported color modes.</param>
        public Defines.Status GetSupported(out Defines.XSMode mode)
        {
            Defines.Status Status = Defines.Status.SUCCESS;
            UInt32 u32Mode = 0;
            mode = 0;

            Status = this.GetSupported(out u32Mode);
            if (Status == Defines.Status.SUCCESS)
            {
                // Receives the already-masked value from the UInt32 overload.
                mode = (Defines.XSMode)u32Mode;
            }

            return Status;
        }

        /// <summary>
        /// Gets a value indicating whether the HighSpeed camera supports the specified sensor scaler mode.
        /// </summary>
        /// <param name="mode">A sensor scaler mode.</param>
        public bool IsSupported(Defines.XSMode mode)
        {
            Defines.Status Status = Defines.Status.SUCCESS;
            bool bIsSupported = false;
            Defines.XSMode xsMode = 0;

            Status = this.GetSupported(out xsMode);
            if (Status == Defines.Status.SUCCESS)
            {
                // Because the named modes are stripped above, asking for any of them returns false
                // even if the camera reports it.
                bIsSupported = ((xsMode & mode) == mode);
            }

            return bIsSupported;
        }
    }
}
