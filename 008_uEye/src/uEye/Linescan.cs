namespace uEye
{
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The functions of this function group are used for controlling the line scan mode of the uEye CCD USB2 SE cameras.
    /// </summary>
    public class Linescan : uEye.IBaseCamera
    {
        /// <summary>
        /// Initializes a new instance of the Linescan class with the specified <see cref="hCam">handle</see>.
        /// </summary>
        /// <param name="hCam">Camera handle.</param>
        public Linescan(ref Int32 hCam) : base(ref hCam) { }
        /// <summary>
        /// Initializes a new instance of the Linescan class without a <see cref="hCam">handle</see>.
        /// </summary>
        public Linescan() : base() { }

        /// <summary>
        /// Sets the line scan mode.
        /// </summary>
        /// <param name="u32Mode">A line scan mode.</param>
        public unsafe Defines.Status Set( UInt32 u32Mode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            // Set commands go through DeviceFeature with a pointer to a 4-byte UInt32 and its
            // size.
            Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DeviceFeatureCommand.SetLinescanMode), &u32Mode, (UInt32)Marshal.SizeOf(u32Mode));
            return (Defines.Status)Status;

        }
        /// <summary>
        /// Sets the line scan mode.
        /// </summary>
        /// <param name="mode">A line scan mode.</param>
        public unsafe Defines.Status Set(Defines.LinescanMode mode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            UInt32 u32Mode;

            u32Mode = (UInt32)mode;

            Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DeviceFeatureCommand.SetLinescanMode), &u32Mode, (UInt32)Marshal.SizeOf(u32Mode));

            return (Defines.Status)Status;
        }

        /// <summary>
        /// Sets every uEye.Types.Linescan.numberth line and every uEye.Types.Linescan.numberth column of the captured image to 0.
        /// </summary>
        /// <param name="u32Number">Value for the numberth lines and columns.</param>
        public unsafe Defines.Status SetNumber(UInt32 u32Number)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            // The value controls which lines and columns are blanked, e.g. 4 blanks every 4th line
            // and column.
            Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32( Defines.DeviceFeatureCommand.SetLinescanNumber), &u32Number, (UInt32)Marshal.SizeOf(u32Number));
            return (Defines.Status)Status;
        }

        /// <summary>
        /// Gets the line scan mode.
        /// </summary>
        /// <param name="u32Mode">The current line scan mode.</param>
        public unsafe Defines.Status Get(out UInt32 u32Mode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            unsafe
            {
                // The out parameter is pinned because its address is handed to native code.
                fixed (UInt32* Data = &u32Mode)
                {
                    Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DeviceFeatureCommand.GetLinescanMode), Data, (UInt32)Marshal.SizeOf(u32Mode));
                }
            }
            return (Defines.Status)Status;
        }
        /// <summary>
        /// Gets the line scan mode.
        /// </summary>
        /// <param name="mode">The current line scan mode.</param>
        public unsafe Defines.Status Get(out Defines.LinescanMode mode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            UInt32 u32Mode = 0;

            // mode starts at 0 and only receives the device value on success, so callers get 0
            // after a failure.
            mode = 0;

            Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DeviceFeatureCommand.GetLinescanMode), &u32Mode, (UInt32)Marshal.SizeOf(u32Mode));
            if(Status == (Int32)Defines.Status.SUCCESS)
            {
                mode = (Defines.LinescanMode)u32Mode;
            }

            return (Defines.Status)Status;
        }

        /// <summary>
        /// Gets the value of the numberth lines and columns.
        /// </summary>
        /// <param name="u32Number">Value of the numberth lines and columns.</param>
        public unsafe Defines.Status GetNumber(out UInt32 u32Number)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            unsafe
            {
                fixed (UInt32* Data = &u32Number)
                {
                    Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DeviceFeatureCommand.GetLinescanNumber), Data, (UInt32)Marshal.SizeOf(u32Number));
                }
            }
            return (Defines.Status)Status;
        }

        /// <summary>
        /// Gets the supported line scan mode.
        /// </summary>
        /// <param name="u32Supported">The supported line scan modes.</param>
        public unsafe Defines.Status GetSupported(out UInt32 u32Supported)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            UInt32 u32Mode = 0;
            u32Supported = 0;

            // The reply is a bit mask with one bit per mode.
            Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DeviceFeatureCommand.GetSupportedLinescanModes), &u32Mode, (UInt32)Marshal.SizeOf(u32Mode));

            if (Status == (Int32)Defines.Status.SUCCESS)
            {
                // The Enable, Vertical and Emulation bits are cleared, so the UInt32 overload
                // reports only the remaining bits; the enum overload below keeps them.
                u32Mode &= ~(UInt32)Defines.LinescanMode.Enable;
                u32Mode &= ~(UInt32)Defines.LinescanMode.Vertical;
                u32Mode &= ~(UInt32)Defines.LinescanMode.Emulation;

                u32Supported = u32Mode;
            }

            return (Defines.Status)Status;
        }
        /// <summary>
        /// Gets the supported line scan mode.
        /// </summary>
        /// <param name="mode">The supported line scan modes.</param>
        public unsafe Defines.Status GetSupported(out Defines.LinescanMode mode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            UInt32 u32Mode = 0;

            Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DeviceFeatureCommand.GetSupportedLinescanModes), &u32Mode, (UInt32)Marshal.SizeOf(u32Mode));
            // Unlike the UInt32 overload, no bits are masked and the value is assigned even after
            // a failure.
            mode = (Defines.LinescanMode)u32Mode;

            return (Defines.Status)Status;
        }

        /// <summary>
        /// Gets a value indicating whether the adapter supports line scan as specified.
        /// </summary>
        /// <param name="mode">A line scan mode.</param>
        public bool IsSupported(Defines.LinescanMode mode)
        {
            Defines.Status Status = Defines.Status.SUCCESS;
            bool bIsSupported = false;
            Defines.LinescanMode linescanMode = 0;

            Status = this.GetSupported(out linescanMode);
            if (Status == Defines.Status.SUCCESS)
            {
                // Every bit of mode must be present, so a combined mode is only supported if all
                // its flags are; mode 0 always passes when the query succeeds.
                bIsSupported = ((linescanMode & mode) == mode);
            }

            return bIsSupported;
        }
    }
}
