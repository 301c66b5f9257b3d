using System;

namespace uEye
{
    /// <summary>
    /// Base class
    /// </summary>
    abstract public partial class IBaseCamera
    {
        /// <summary>
        /// Constructor - with existing camera handle
        /// </summary>
        /// <param name="hCam">Camera handle</param>
        public IBaseCamera(ref Int32 hCam)
        {
            // Stores the caller's handle value; the ref only passes it in, so later changes to the
            // caller's variable are not seen here.
            m_CameraHandle = hCam;
        }

        /// <summary>
        /// Leaves the handle unset; every driver call in the derived classes then uses the field's
        /// default.
        /// </summary>
        public IBaseCamera() 
        {

        }
    }
}
