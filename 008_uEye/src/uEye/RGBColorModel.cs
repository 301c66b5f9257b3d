namespace uEye
{
    using System;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The uEye cameras can output data in the color models RGB, YUV or Y.
    /// This function can be used to set, read and check the color model of a uEye camera.
    /// The standard mode of the uEye cameras is RGB.
    /// </summary>
    public class RGBColorModel : uEye.IBaseCamera
    {
        /// <summary>
        /// Initializes a new instance of the RGBColorModel class with the specified <see cref="hCam">handle</see>.
        /// </summary>
        /// <param name="hCam">Camera handle.</param>
        public RGBColorModel(ref Int32 hCam) : base(ref hCam) { }
        /// <summary>
        /// Initializes a new instance of the RGBColorModel class without a <see cref="hCam">handle</see>.
        /// </summary>
        public RGBColorModel() : base() { }

        /// <summary>
        /// Sets a color model.
        /// </summary>
        /// <param name="modelMode">A color model.</param>
        public Defines.Status Set(Defines.ColorModelMode modelMode)
        {
            // Starts as a failure code so that anything other than the native result never reads
            // as success; the call below always overwrites it.
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            UInt32 u32Mode;

            // The enum is copied into a local because the native call needs the address of a
            // UInt32 it may write back into.
            u32Mode = (UInt32)modelMode;

            unsafe
            {
                // The buffer size passed is 4 bytes, the size of one UInt32; the native side reads
                // and may rewrite exactly that one value.
                Status = uEye.Interface.C.ColorTemperature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.ColorTemperatureCommand.SetModel), &u32Mode, (UInt32)Marshal.SizeOf(u32Mode));
            }

            // Assigning back to the by-value parameter has no effect for the caller, since
            // modelMode is not ref or out.
            modelMode = (Defines.ColorModelMode)u32Mode;

            return (Defines.Status)Status;
        }
        /// <summary>
        /// Sets a color model.
        /// </summary>
        /// <param name="u32Model">A color model.</param>
        public Defines.Status Set(UInt32 u32Model)
        {
            Int32 Status = (Int32)Defines.Status.FUNCTION_NOT_SUPPORTED;
            unsafe
            {
                // The parameter itself is passed by address, which is allowed because a by-value
                // parameter lives on the stack and needs no pinning.
                Status = uEye.Interface.C.ColorTemperature(this.m_CameraHandle, (UInt32)Defines.ColorTemperatureCommand.SetModel, &u32Model, (UInt32)Marshal.SizeOf(u32Model));
            }
            return (Defines.Status)Status;
        }

        /// <summary>
        /// Gets the color model currently used by the camera.
        /// </summary>
        /// <param name="modelMode">The color model currently used by the camera.</param>
        public Defines.Status Get(out Defines.ColorModelMode modelMode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            UInt32 u32Mode;

            unsafe
            {
                // u32Mode is never initialised here, so if the call fails the caller receives
                // whatever the stack held, cast to the enum.
                Status = uEye.Interface.C.ColorTemperature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.ColorTemperatureCommand.GetModel), &u32Mode, (UInt32)Marshal.SizeOf(u32Mode));
            }
            modelMode = (Defines.ColorModelMode)u32Mode;

            return (Defines.Status)Status;
        }
        /// <summary>
        /// Gets the color model currently used by the camera.
        /// </summary>
        /// <param name="u32Model">The color model currently used by the camera.</param>
        public Defines.Status Get(out UInt32 u32Model)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            unsafe
            {
                // An out parameter may refer to a heap location such as an array element or field,
                // so it is pinned before its address goes to native code.
                fixed (UInt32* Data = &u32Model)
                {
                    Status = uEye.Interface.C.ColorTemperature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.ColorTemperatureCommand.GetModel), Data, (UInt32)Marshal.SizeOf(u32Model));
                }
            }
            return (Defines.Status)Status;
        }

        /// <summary>
        /// Gets the color models supported by the uEye camera.
        /// </summary>
        /// <param name="u32Supported">The color models supported by the uEye camera.</param>
        public Defines.Status GetSupported(out UInt32 u32Supported)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            unsafe
            {
                fixed (UInt32* Data = &u32Supported)
                {
                    // The result is a bit mask of supported models, not a single model; test
                    // individual bits rather than comparing for equality.
                    Status = uEye.Interface.C.ColorTemperature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.ColorTemperatureCommand.GetSupported), Data, (UInt32)Marshal.SizeOf(u32Supported));
                }
            }
            return (Defines.Status)Status;
        }
        /// <summary>
        /// Gets the color models supported by the uEye camera.
        /// </summary>
        /// <param name="modelMode">The color models supported by the uEye camera.</param>
        public Defines.Status GetSupported(out Defines.ColorModelMode modelMode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            UInt32 u32Mode;

            unsafe
            {
                Status = uEye.Interface.C.ColorTemperature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.ColorTemperatureCommand.GetSupported), &u32Mode, (UInt32)Marshal.SizeOf(u32Mode));
            }
            // Casting the mask to ColorModelMode can yield a value that matches no single named
            // member when several bits are set.
            modelMode = (Defines.ColorModelMode)u32Mode;

            return (Defines.Status)Status;
        }

        /// <summary>
        /// Gets the color mode used as the initial color mode.
        /// </summary>
        /// <param name="u32Default">The color mode used as the initial color mode.</param>
        public Defines.Status GetDefault(out UInt32 u32Default)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            unsafe
            {
                fixed (UInt32* Data = &u32Default)
                {
                    // Same pattern as Get: the native code writes the default model into the
                    // pinned out parameter.
                    Status = uEye.Interface.C.ColorTemperature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.ColorTemperatureCommand.GetDefault), Data, (UInt32)Marshal.SizeOf(u32Default));
                }
            }
            return (Defines.Status)Status;
        }
        /// <summary>
        /// Gets the color mode used as the initial color mode.
        /// </summary>
        /// <param name="modelMode">The color mode used as the initial color mode.</param>
        public Defines.Status GetDefault(out Defines.ColorModelMode modelMode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;
            UInt32 u32Mode;

            unsafe
            {
                Status = uEye.Interface.C.ColorTemperature(this.m_CameraHandle, System.Convert.ToUInt32(Defines.ColorTemperatureCommand.GetDefault), &u32Mode, (UInt32)Marshal.SizeOf(u32Mode));
            }
            modelMode = (Defines.ColorModelMode)u32Mode;

            return (Defines.Status)Status;
        }
    }
}
