using System.Drawing;
using uEye.Defines;
using uEye.Interface;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// The Size class.
    /// </summary>
    public class Size : IBaseCamera
    {
        /// <summary>
        /// Size groups the AOI, binning, subsampling, format and scaler sub-objects, all bound to
        /// one handle.
        /// </summary>
        private AOI m_AOI;
        private Binning m_Binning;
        private Subsampling m_Subsampling;
        private ImageFormat m_ImageFormat;
        private SensorScaler m_SensorScaler;

        /// <summary>
        /// Initializes a new instance of the <see cref="Size"/> class.
        /// </summary>
        /// <param name="hCam">The camera handle.</param>
        public Size(ref int hCam) : base(ref hCam)
        {
            // Each sub-object receives the handle field that the base constructor has set.
            m_AOI = new AOI(ref this.m_CameraHandle);
            m_Binning = new Binning(ref this.m_CameraHandle);
            m_Subsampling = new Subsampling(ref this.m_CameraHandle);
            m_ImageFormat = new ImageFormat(ref this.m_CameraHandle);
            m_SensorScaler = new SensorScaler(ref this.m_CameraHandle);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Size"/> class.
        /// </summary>
        public Size()
        {
            // Sub-objects created here are not bound to a camera.
            m_AOI = new AOI();
            m_Binning = new Binning();
            m_Subsampling = new Subsampling();
            m_ImageFormat = new ImageFormat();
            m_SensorScaler = new SensorScaler();
        }

        /// <summary>
        /// Gets or sets the AOI class.
        /// </summary>
        /// <value>The AOI class.</value>
        public AOI AOI
        {
            get { return m_AOI; }
            set { m_AOI = value; }
        }

        /// <summary>
        /// Gets or sets the binning class.
        /// </summary>
        /// <value>The binning class.</value>
        public Binning Binning
        {
            get { return m_Binning; }
            set { m_Binning = value; }
        }

        /// <summary>
        /// Gets or sets the subsampling class.
        /// </summary>
        /// <value>The subsampling class.</value>
        public Subsampling Subsampling
        {
            get { return m_Subsampling; }
            set { m_Subsampling = value; }
        }

        /// <summary>
        /// Gets or sets the image format class.
        /// </summary>
        /// <value>The image format class.</value>
        public ImageFormat ImageFormat
        {
            get { return m_ImageFormat; }
            set { m_ImageFormat = value; }
        }

        /// <summary>
        /// Gets or sets the sensor scaler class.
        /// </summary>
        /// <value>The sensor scaler class.</value>
        public SensorScaler SensorScaler
        {
            get { return m_SensorScaler; }
            set { m_SensorScaler = value; }
        }
    }
}
