namespace uEye
{
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The functions of this function group are used for controlling the shutter mode of the UI52x Series cameras.
    /// </summary>
    public class ShutterMode : uEye.IBaseCamera
    {
        /// <summary>
        /// Initializes a new instance of the ShutterMode class with the specified <see cref="hCam">handle</see>.
        /// </summary>
        /// <param name="hCam">Camera handle.</param>
        public ShutterMode(ref Int32 hCam) : base(ref hCam) { }
        /// <summary>
        /// Initializes a new instance of the ShutterMode class without a <see cref="hCam">handle</see>.
        /// </summary>
        public ShutterMode() : base() { }

        /// <summary>
        /// Sets the shutter mode.
        /// </summary>
        /// <param name="u32Mode">A shutter mode.</param>
        public unsafe Defines.Status Set( UInt32 u32Mode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            // Same DeviceFeature calling pattern as the line-scan setters, with a 4-byte mode
            // value.
            Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DeviceFeatureCommand.SetShutterMode), &u32Mode, (UInt32)Marshal.SizeOf(u32Mode));
            return (Defines.Status)Status;
        }
        /// <summary>
        /// Sets the shutter mode.
        /// </summary>
        /// <param name="mode">A shutter mode.</param>
        public unsafe Defines.Status Set( Defines.Shuttermode mode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            UInt32 u32Mode;

            u32Mode = (UInt32)mode;

            Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32( Defines.DeviceFeatureCommand.SetShutterMode), &u32Mode, (UInt32)Marshal.SizeOf(u32Mode));

            return (Defines.Status)Status;
        }

        /// <summary>
        /// Gets the shutter mode.
        /// </summary>
        /// <param name="u32Mode">The current shutter mode.</param>
        public unsafe Defines.Status Get(out UInt32 u32Mode)
         {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            unsafe
            {
                fixed (UInt32* Data = &u32Mode)
                {
                    Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DeviceFeatureCommand.GetShutterMode), Data, (UInt32)Marshal.SizeOf(u32Mode));
                }
            }
            return (Defines.Status)Status;
        }
        /// <summary>
        /// Gets the shutter mode.
        /// </summary>
        /// <param name="mode">The current shutter mode.</param>
        public unsafe Defines.Status Get(out Defines.Shuttermode mode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            UInt32 u32Mode = 0;

            mode = 0;

            Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DeviceFeatureCommand.GetShutterMode), &u32Mode, (UInt32)Marshal.SizeOf(u32Mode));
            // Assigned without checking the status, so a failure returns whatever the buffer held,
            // which starts at 0 here.
            mode = (Defines.Shuttermode)u32Mode;

            return (Defines.Status)Status;
        }

        /// <summary>
        /// Gets the supported shutter mode.
        /// </summary>
        /// <param name="u32Supported">The supported shutter modes.</param>
        public unsafe Defines.Status GetSupported(out UInt32 u32Supported)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            UInt32 u32Mode = 0;
            u32Supported = 0;

            Status = uEye.Interface.C.DeviceFeature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.DeviceFeatureCommand.GetSupportedShutterModes), &u32Mode, (UInt32)Marshal.SizeOf(u32Mode));

            if (Status == (Int32)Defines.Status.SUCCESS)
            {
                // Slow, Fast and Global are stripped from the mask; since the enum overload is
                // built on this one, IsSupported can never report those modes.
                u32Mode &= ~(UInt32)Defines.Shuttermode.Slow;
                u32Mode &= ~(UInt32)Defines.Shuttermode.Fast;
                u32Mode &= ~(UInt32)Defines.Shuttermode.Global;

                u32Supported = u32Mode;
            }

            return (Defines.Status)Status;
        }
        /// <summary>
        /// Gets the supported shutter mode.
        /// </summary>
        /// <param name="mode">The supported shutter modes.</param>
        public Defines.Status GetSupported(out Defines.Shuttermode mode)
        {
            Defines.Status Status = Defines.Status.SUCCESS;
            UInt32 u32Mode = 0;
            mode = 0;

            Status = this.GetSupported(out u32Mode);
            if (Status == Defines.Status.SUCCESS)
            {
                // Inherits the masked value, so Slow, Fast and Global bits are never set here.
                mode = (Defines.Shuttermode)u32Mode;
            }

            return Status;
        }

        /// <summary>
        /// Gets a value indicating whether the adapter supports shutter mode as specified.
        /// </summary>
        /// <param name="mode">A shutter mode.</param>
        public bool IsSupported(Defines.Shuttermode mode)
        {
            Defines.Status Status = Defines.Status.SUCCESS;
            bool bIsSupported = false;
            Defines.Shuttermode shuttermode = 0;

            Status = this.GetSupported(out shuttermode);
            if (Status == Defines.Status.SUCCESS)
            {
                // Needs all requested bits present; a request that includes a stripped bit is
                // always false.
                bIsSupported = ((shuttermode & mode) == mode);
            }

            return bIsSupported;
        }
    }
}
