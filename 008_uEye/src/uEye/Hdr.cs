using uEye.Defines;
using uEye.Interface;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// The Hdr class.
    /// </summary>
    public class Hdr : IBaseCamera
    {
        /// <summary>
        /// HDR exposes its kneepoints as a sub-object bound to the same handle.
        /// </summary>
        private Kneepoints m_Kneepoints;

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Hdr"/> class.
        /// </summary>
        /// <param name="hCam">The camera handle.</param>
        public Hdr(ref int hCam) : base(ref hCam)
        {
            m_Kneepoints = new Kneepoints(ref this.m_CameraHandle);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Hdr"/> class.
        /// </summary>
        public Hdr()
        {
            m_Kneepoints = new Kneepoints();
        }

        #endregion

        /// <summary>
        /// Gets or sets the kneepoints.
        /// </summary>
        /// <value>The kneepoints.</value>
        public Kneepoints Kneepoints
        {
            get { return m_Kneepoints; }
            set { m_Kneepoints = value; }
        }

        /// <summary>
        /// Sets the hdr operation mode.
        /// </summary>
        /// <param name="bEnable">true: HDR active, false: HDR not active.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status SetEnable(bool bEnable)
        {
            int nRet = 0;
            int mode = 0;
            // The driver takes mode 1 to enable HDR and mode 0 to disable it.
            if (bEnable) { mode = 1; } else { mode = 0; }
            nRet = C.EnableHdr(m_CameraHandle, mode);
            return (Status)nRet;
        }

        /// <summary>
        /// Gets the hdr operation mode.
        /// </summary>
        /// <param name="bEnable">If true the hdr is active.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetEnable(out bool bEnable)
        {
            int nRet = 0;
            int mode = 0;
            bEnable = false;
            unsafe
            {
                // The driver writes the current HDR mode into the local variable through its
                // pointer.
                nRet = C.GetHdrMode(m_CameraHandle, &mode);
            }
            // The flag is true only if the call succeeded and the mode is exactly 1. Any other
            // mode value reads as disabled.
            if (nRet == 0 && mode == 1)
            {
                bEnable = true;
            }

            return (Status)nRet;
        }

        /// <summary>
        ///  Gets or sets if the hdr operation mode is enabled.
        /// </summary>
        public bool Enabled
        {
            get
            {
                bool bEnable;
                // The status is discarded here, so a failed read shows up as false.
                GetEnable(out bEnable);
                return bEnable;
            }
            set
            {
                // The status of the set call is not returned to the caller, so a failure is
                // silent.
                SetEnable(value);
            }
        }

        /// <summary>
        /// Gets if the hdr operation mode is supported by the camera.
        /// </summary>
        /// <param name="bSupported">If true, the hdr mode is supported by the camera.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetSupported(out bool bSupported)
        {
            int nRet = 0;
            int mode = 0;
            bSupported = false;
            unsafe
            {
                // This makes the same GetHdrMode call as GetEnable and reads the result the same
                // way, so in this code "supported" gives the same answer as "enabled".
                nRet = C.GetHdrMode(m_CameraHandle, &mode);
            }
            if (nRet == 0 && mode == 1)
            {
                bSupported = true;
            }
            return (Status)nRet;
        }

        /// <summary>
        ///  Gets if the hdr operation mode is supported by the camera.
        /// </summary>
        public bool Supported
        {
            get
            {
                bool bSupported;
                // A failed query is reported as not supported.
                GetSupported(out bSupported);
                return bSupported;
            }
        }
    }
}
