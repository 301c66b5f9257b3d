using uEye.Defines;
using uEye.Interface;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// The IO class.
    /// </summary>
    public class IO : IBaseCamera
    {
        /// <summary>
        /// IO only groups its sub-objects; every one of them shares the handle passed to the
        /// constructor.
        /// </summary>
        private GPIO m_GPIO;
        private LED m_LED;
        private Flash m_Flash;
        private PWM m_PWM;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="IO"/> class.
        /// </summary>
        /// <param name="hCam">The camera handle.</param>
        public IO(ref int hCam)
            : base(ref hCam)
        {
            m_GPIO = new GPIO(ref hCam);
            m_LED = new LED(ref hCam);
            m_Flash = new Flash(ref hCam);
            m_PWM = new PWM(ref hCam);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IO"/> class.
        /// </summary>
        public IO()
        {
            // Sub-objects created here have no camera handle and are not connected to any device.
            m_GPIO = new GPIO();
            m_LED = new LED();
            m_Flash = new Flash();
            m_PWM = new PWM();
        }

        #endregion

        /// <summary>
        /// Gets or sets the GPIO class.
        /// </summary>
        /// <value>The GPIO class.</value>
        public GPIO GPIO
        {
            get { return m_GPIO; }
            // The setter replaces the sub-object without checking it; a null value breaks later
            // calls on it.
            set { m_GPIO = value; }
        }

        /// <summary>
        /// Gets or sets the LED class.
        /// </summary>
        /// <value>The LED class.</value>
        public LED LED
        {
            get { return m_LED; }
            set { m_LED = value; }
        }
        
        /// <summary>
        /// Gets or sets the flash class.
        /// </summary>
        /// <value>The flash class.</value>
        public Flash Flash
        {
            get { return m_Flash; }
            set { m_Flash = value; }
        }
       
        /// <summary>
        /// Gets or sets the PWM class.
        /// </summary>
        /// <value>The PWM class.</value>
        public PWM PWM
        {
            get { return m_PWM; }
            set { m_PWM = value; }
        }
    }
}
