namespace uEye
{
    using System;

    /// <summary>
    /// The timeout mode determines what action are to be taken if the timer elapses before an event has been completed.
    /// </summary>
    public class Timeout : uEye.IBaseCamera
    {
        /// <summary>
        /// Initializes a new instance of the Timeout class with the specified <see cref="hCam">handle</see>.
        /// </summary>
        /// <param name="hCam">Camera handle.</param>
        public Timeout(ref Int32 hCam) : base(ref hCam) { }    
        /// <summary>
        /// Initializes a new instance of the Timeout class without a <see cref="hCam">handle</see>.
        /// </summary>
        public Timeout() : base() { }

        /// <summary>
        /// Sets the timeout mode and the corresponding time for each event.
        /// </summary>
        /// <param name="u32Mode">The timeout mode to change.</param>
        /// <param name="u32Timeout">The time in (ms) after which a timout event is triggered.</param>
        public Defines.Status Set(UInt32 u32Mode, UInt32 u32Timeout)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            // The mode picks which event the timeout applies to, and each mode keeps its own time
            // in milliseconds.
            Status = uEye.Interface.C.SetTimeout(this.m_CameraHandle, u32Mode, u32Timeout);
            return (Defines.Status)Status;
        }
        /// <summary>
        /// Sets the timeout mode and the corresponding time for each event.
        /// </summary>
        /// <param name="timeout">The timeout mode to change.</param>
        /// <param name="u32Timeout">The time in (ms) after which a timout event is triggered.</param>
        public Defines.Status Set(Defines.TimeoutMode timeout, UInt32 u32Timeout)
        {
            // Convert.ToUInt32 on an enum goes through its numeric value and throws
            // OverflowException for a negative one.
            return Set(System.Convert.ToUInt32(timeout), u32Timeout);
        }

        /// <summary>
        /// Gets the current timeout value.
        /// </summary>
        /// <param name="u32Mode">The timeout mode for which the timeout should be returned.</param>
        /// <param name="u32Timeout">current timeout value in (ms).</param>
        public unsafe Defines.Status Get(UInt32 u32Mode, out UInt32 u32Timeout)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            fixed (UInt32* Data = &u32Timeout)
            {
                // The timeout for the given mode is written into the pinned out value.
                Status = uEye.Interface.C.GetTimeout(this.m_CameraHandle, u32Mode, Data);
            }

            return (Defines.Status)Status;
        }
        /// <summary>
        /// Gets the current timeout value.
        /// </summary>
        /// <param name="timeout">The timeout mode for which the timeout should be returned.</param>
        /// <param name="u32Timeout">current timeout value in (ms).</param>
        public Defines.Status Get(Defines.TimeoutMode timeout, out UInt32 u32Timeout)
        {
            return Get(System.Convert.ToUInt32(timeout), out u32Timeout);
        }
    }
}
