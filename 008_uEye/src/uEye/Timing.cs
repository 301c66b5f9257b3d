using uEye.Defines;
using uEye.Interface;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// The Timing class is a combination of all timing-parameters.
    /// </summary>
    public class Timing : IBaseCamera
    {
        /// <summary>
        /// Each sub-object is built with the same camera handle as this class, so all of them
        /// address one device.
        /// </summary>
        private Exposure m_Exposure;
        private Framerate m_Framerate;
        private PixelClock m_PixelClock;
        private OptCameraTiming m_OptCameraTiming;
        private VsyncCount m_VsyncCount;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Timing"/> class.
        /// </summary>
        /// <param name="hCam">The camera handle.</param>
        public Timing(ref int hCam) : base(ref hCam)
        {
            // The handle is passed by ref, but the shown code never reassigns it after
            // construction.
            m_Exposure = new Exposure(ref hCam);
            m_Framerate = new Framerate(ref hCam);
            // Framerate is constructed a second time; the first instance is discarded and only
            // this one is kept.
            m_Framerate = new Framerate(ref hCam);
            m_PixelClock = new PixelClock(ref hCam);
            m_OptCameraTiming = new OptCameraTiming(ref hCam);
            m_VsyncCount = new VsyncCount(ref hCam);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Timing"/> class.
        /// </summary>
        public Timing()
        {
            // The parameterless constructor builds every sub-object without a handle, so none of
            // them is bound to a camera.
            m_Exposure = new Exposure();
            m_Framerate = new Framerate();
            // As in the other constructor, the second Framerate replaces the first one.
            m_Framerate = new Framerate();
            m_PixelClock = new PixelClock();
            m_OptCameraTiming = new OptCameraTiming();
            m_VsyncCount = new VsyncCount();
        }

        #endregion

        /// <summary>
        /// Gets or sets the exposure class.
        /// </summary>
        /// <value>The exposure class.</value>
        public Exposure Exposure
        {
            get { return m_Exposure; }
            // The setter replaces the sub-object without checking it; a null value is stored as
            // given and fails later on use.
            set { m_Exposure = value; }
        }

        /// <summary>
        /// Gets or sets the framerate class and contains all framerate parameter.
        /// </summary>
        /// <value>The framerate class.</value>
        public Framerate Framerate
        {
            get { return m_Framerate; }
            set { m_Framerate = value; }
        }

        /// <summary>
        /// Gets or sets the pixel clock class and contains all pixel clock parameter.
        /// </summary>
        /// <value>The pixel clock class.</value>
        public PixelClock PixelClock
        {
            get { return m_PixelClock; }
            set { m_PixelClock = value; }
        }

        /// <summary>
        /// Gets or sets the optimal timing class and contains all class.
        /// </summary>
        /// <value>The optimal timing class.</value>
        public OptCameraTiming OptCameraTiming
        {
            get { return m_OptCameraTiming; }
            set { m_OptCameraTiming = value; }
        }
        /// <summary>
        /// Gets or sets the vsync count class and contains all vsync count parameters.
        /// </summary>
        /// <value>The vsync count class.</value>
        public VsyncCount VsyncCount
        {
            get { return m_VsyncCount; }
            set { m_VsyncCount = value; }
        }
    }
}
