using uEye.Defines;
using uEye.Interface;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// The Gain class contains the hardware gain class.
    /// </summary>
    public class Gain : IBaseCamera
    {
        /// <summary>
        /// Gain has only the hardware gain sub-object, which gets this object's own stored handle.
        /// </summary>
        private Hardware m_Hardware;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Gain"/> class.
        /// </summary>
        /// <param name="hCam">The camera handle.</param>
        public Gain(ref int hCam) : base(ref hCam) {
            // The handle passed is this object's field, not the parameter, and both hold the same
            // value after the base constructor runs.
            m_Hardware = new Hardware(ref this.m_CameraHandle);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Gain"/> class.
        /// </summary>
        public Gain()
        {
            // Without a handle, Hardware is created unbound.
            m_Hardware = new Hardware();
        }

        #endregion

        public Hardware Hardware
        {
            get { return m_Hardware; }
            set { m_Hardware = value; }
        }
    }
}
