namespace uEye
{
    using System;

    /// <summary>
    /// The functions of this function group can be used to check, set and read out the current video mode.
    /// </summary>
    public class Mode : uEye.IBaseCamera
    {
        /// <summary>
        /// Initializes a new instance of the Mode class with the specified <see cref="hCam">handle</see>.
        /// </summary>
        /// <param name="hCam">Camera handle.</param>
        public Mode(ref Int32 hCam) : base(ref hCam) { }
        /// <summary>
        /// Initializes a new instance of the Mode class without a <see cref="hCam">handle</see>.
        /// </summary>
        public Mode() : base() { }

        /// <summary>
        /// Sets the current video mode, in which the screen contents are to be edited.
        /// </summary>
        /// <param name="s32Mode">Video mode.</param>
        public Defines.Status Set(Int32 s32Mode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            // The native setter returns a status, which is passed on.
            Status = uEye.Interface.C.SetDisplayMode(this.m_CameraHandle, s32Mode);
            return (Defines.Status)Status;
        }
        /// <summary>
        /// Sets the current video mode, in which the screen contents are to be edited.
        /// </summary>
        /// <param name="mode">Video mode.</param>
        public  Defines.Status Set(Defines.DisplayMode mode)
	    {
		    return this.Set(System.Convert.ToInt32(mode));
	    }

        /// <summary>
        /// Gets the current video mode, in which the screen contents are to be edited.
        /// </summary>
        /// <param name="s32Mode">Video mode.</param>
        public  Defines.Status Get(out Int32 s32Mode)
	    {
		    Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            // With GetMode the native result is the mode itself, so the status is set separately.
            s32Mode = uEye.Interface.C.SetDisplayMode(this.m_CameraHandle, (Int32)Defines.Commands.GetMode);
            Status = (Int32)Defines.Status.SUCCESS;
            return (Defines.Status)Status;
	    }
        /// <summary>
        /// Gets the current video mode, in which the screen contents are to be edited.
        /// </summary>
        /// <param name="mode">Video mode.</param>
        public Defines.Status Get(out Defines.DisplayMode mode)
	    {
		    Defines.Status Status = Defines.Status.SUCCESS;
		    Int32 s32Mode = 0;
		    mode = (Defines.DisplayMode)0; 
		
		    Status = this.Get(out s32Mode);
		    if( Status == Defines.Status.SUCCESS )
		    {
			    // Reached when the Int32 overload has read the mode.
			    mode = (Defines.DisplayMode)s32Mode;
		    }

            return Status;
	    }
    }
}
