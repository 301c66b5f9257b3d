using uEye.Defines;
using uEye.Interface;
using uEye.Types;
namespace uEye
{
    /// <summary>
    /// The Hardware class contains the scaled, factor and boost
    /// hardware gain class.
    /// </summary>
    public class Hardware : IBaseCamera
    {
        /// <summary>
        /// All four gain sub-objects are bound to this object's stored handle.
        /// </summary>
        private Scaled m_Scaled;
        private Factor m_Factor;
        private ConvertScaledToFactor m_ConvertScaledToFactor;
        private Boost m_Boost;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Hardware"/> class.
        /// </summary>
        /// <param name="hCam">The camera handle.</param>
        public Hardware(ref int hCam)
            : base(ref hCam)
        {
            // The base constructor has to store m_CameraHandle first, so that these objects
            // receive the right handle.
            m_Scaled = new Scaled(ref this.m_CameraHandle);
            m_Factor = new Factor(ref this.m_CameraHandle);
            m_ConvertScaledToFactor = new ConvertScaledToFactor(ref this.m_CameraHandle);
            m_Boost = new Boost(ref this.m_CameraHandle);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Hardware"/> class.
        /// </summary>
        public Hardware()
        {
            m_Scaled = new Scaled();
            m_Factor = new Factor();
            m_ConvertScaledToFactor = new ConvertScaledToFactor();
            m_Boost = new Boost();
        }
        #endregion

        /// <summary>
        /// Gets or sets the scaled class.
        /// </summary>
        /// <value>The scaled class.</value>
        public Scaled Scaled
        {
            get { return m_Scaled; }
            set { m_Scaled = value; }
        }

        /// <summary>
        /// Gets or sets the factor class.
        /// </summary>
        /// <value>The factor class.</value>
        public Factor Factor
        {
            get { return m_Factor; }
            set { m_Factor = value; }
        }

        /// <summary>
        /// Gets or sets the convert scaled to factor class.
        /// </summary>
        /// <value>The convert scaled to factor class.</value>
        public ConvertScaledToFactor ConvertScaledToFactor
        {
            get { return m_ConvertScaledToFactor; }
            set { m_ConvertScaledToFactor= value; }
        }

        /// <summary>
        /// Gets or sets the boost class.
        /// </summary>
        /// <value>The boost class.</value>
        public Boost Boost
        {
            get { return m_Boost; }
            set { m_Boost = value; }
        }

        /// <summary>
        /// Retrieves the supported channels.
        /// </summary>
        /// <param name="bMasterGain">The master gain value.</param>
        /// <param name="bRed">The red gain value.</param>
        /// <param name="bGreen">The green gain value.</param>
        /// <param name="bBlue">The blue gain value</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetSupported(out bool bMasterGain, out bool bRed, out bool bGreen, out bool bBlue)
        {
            Status ret = Status.SUCCESS;
            // All four flags start as false, so a failed sensor query reports that no gain channel
            // is supported.
            bMasterGain = bRed = bGreen = bBlue = false;
            SensorInfo sensorInfo;
            // A new Information object is created on every call so that the sensor data is read
            // fresh each time.
            Information information = new Information(ref this.m_CameraHandle);
            ret = information.GetSensorInfo(out sensorInfo);
            if (ret == Status.SUCCESS)
            {
                // Each flag is copied directly from the sensor info, and only after a successful
                // read.
                bMasterGain = sensorInfo.MasterGain;
                bRed = sensorInfo.RedGain;
                bGreen = sensorInfo.GreenGain;
                bBlue = sensorInfo.BlueGain;
            }

            return ret;
        }

    }
}
