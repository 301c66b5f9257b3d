namespace uEye
{
    using System;

    /// <summary>
    /// The functions of this function group are used for controlling the gamma correction function. The uEye camera offers the possibility of modifying the gain of the image memories in a digital way, in order to correct the non-linear luminance characteristic curve of output units.
    /// </summary>
    public class SoftwareGamma : uEye.IBaseCamera
    {
        /// <summary>
        /// Initializes a new instance of the uEye.SoftwareGamma class with the specified <see cref="hCam">handle</see>.
        /// </summary>
        /// <param name="hCam">Camera handle.</param>
        public SoftwareGamma(ref Int32 hCam) : base(ref hCam) { }
        /// <summary>
        /// Initializes a new instance of the uEye.SoftwareGamma class without a <see cref="hCam">handle</see>.
        /// </summary>
        public SoftwareGamma() : base() { }

        /// <summary>
        /// Gets or sets the current settings for gamma correction.
        /// </summary>
        /// <param name="s32Value">Gamma value to adjust.</param>
        public Defines.Status Set(Int32 s32Value)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            // The native setter returns a status code, which is passed straight through.
            Status = uEye.Interface.C.SetGamma(m_CameraHandle, s32Value);
            return (Defines.Status)Status;
        }

        /// <summary>
        /// Gets or sets the current settings for gamma correction.
        /// </summary>
        /// <param name="s32Value">Gamma value to adjust.</param>
        public Defines.Status Get(out Int32 s32Value)
        {
            Int32 Status = (Int32)Defines.Status.SUCCESS;

            // With the GetGamma command the native result is the current value itself, not a
            // status, so a failure would show up as a gamma value.
            s32Value = uEye.Interface.C.SetGamma(m_CameraHandle, (Int32)Defines.Commands.GetGamma);
            return (Defines.Status)Status;
        }

        /// <summary>
        /// Gets minimum and maximum gamma value.
        /// </summary>
        /// <param name="s32Min">Minimum gamma value.</param>
        /// <param name="s32Max">Maximum gamma value.</param>
        /// <param name="s32Inc">Increment of gamma value.</param>
        public Defines.Status GetRange(out Int32 s32Min, out Int32 s32Max, out Int32 s32Inc)
        {
            Int32 Status = (Int32)Defines.Status.SUCCESS;
            
            // The range is fixed in managed code and no camera is queried: 1 to 1000 in steps of
            // 1.
            s32Min = 1;
            s32Max = 1000;
            s32Inc = 1;
            return (Defines.Status)Status;
        }
        /// <summary>
        /// Gets minimum and maximum gamma value.
        /// </summary>
        public Defines.Status GetRange(out Types.Range<Int32> range)
        {
            Defines.Status status = Defines.Status.SUCCESS;

            range = new Types.Range<Int32>();
            Int32 valueMin, valueMax, valueInc;

            status = GetRange(out valueMin, out valueMax, out valueInc);
            // Since the overload above always returns the same constant, this copy depends on
            // whether that constant equals SUCCESS.
            if(status == Defines.Status.SUCCESS)
            {
                range.Minimum = valueMin;
                range.Maximum = valueMax;
                range.Increment = valueInc;
            }
            return status;
        }

        /// <summary>
        /// Gets the default gamma value.
        /// </summary>
        public Defines.Status GetDefault(out Int32 s32Value)
        {
            Int32 Status = (Int32)Defines.Status.SUCCESS;

            // Fixed at 100 without asking the camera; on the same 1–1000 scale this is commonly
            // read as gamma 1.0 times 100.
            s32Value = 100;
            return (Defines.Status)Status;
        }
    }
}
