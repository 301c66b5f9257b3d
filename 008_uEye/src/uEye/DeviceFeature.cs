using uEye.Defines;
using uEye.Interface;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// The DeviceFeature class contains all device feature classes.
    /// </summary>
    public class DeviceFeature : IBaseCamera
    {
        /// <summary>
        /// DeviceFeature only groups the line-scan, shutter-mode and XSHS sub-objects.
        /// </summary>
        private Linescan m_Linescan;
        private ShutterMode m_ShutterMode;
        private XSHSMode m_XSHSMode;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceFeature"/> class.
        /// </summary>
        /// <param name="hCam">The camera handle.</param>
        public DeviceFeature(ref int hCam) : base(ref hCam)
        {
            // Every sub-object gets the stored handle set by the base constructor.
            m_Linescan = new Linescan(ref this.m_CameraHandle);
            m_ShutterMode = new ShutterMode(ref this.m_CameraHandle);
            m_XSHSMode = new XSHSMode(ref this.m_CameraHandle);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceFeature"/> class.
        /// </summary>
        public DeviceFeature()
        {
            // Sub-objects created here are not bound to a camera.
            m_Linescan = new Linescan();
            m_ShutterMode = new ShutterMode();
            m_XSHSMode = new XSHSMode();
        }

        /// <summary>
        /// Gets or sets the Linescan class.
        /// </summary>
        /// <value>The Linescan class.</value>
        public Linescan Linescan
        {
            get { return m_Linescan; }
            set { m_Linescan = value; }
        }

        /// <summary>
        /// Gets or sets the shutter mode class.
        /// </summary>
        /// <value>The shutter mode class.</value>
        public ShutterMode ShutterMode
        {
            get { return m_ShutterMode; }
            set { m_ShutterMode = value; }
        }

        /// <summary>
        /// Gets or sets the XSHS mode class.
        /// </summary>
        /// <value>The XSHS mode class.</value>
        public XSHSMode XSHSMode
        {
            get { return m_XSHSMode; }
            set { m_XSHSMode = value; }
        }

    }
}
