using System.Windows.Forms;
using uEye.Defines;
using uEye.Interface;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// The Display class.
    /// </summary>
    public class Display : IBaseCamera
    {
        /// <summary>
        /// Display groups the image display, mode and position sub-objects.
        /// </summary>
        private DisplayImage m_DisplayImage;
        private Mode m_Mode;
        private Position m_Position;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Display"/> class.
        /// </summary>
        /// <param name="hCam">The camera Handle.</param>
        public Display(ref int hCam) : base(ref hCam)
        {
            // Each sub-object gets the handle field that the base constructor has set.
            m_DisplayImage = new DisplayImage(ref this.m_CameraHandle);
            m_Mode = new Mode(ref this.m_CameraHandle);
            m_Position = new Position(ref this.m_CameraHandle);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Display"/> class.
        /// </summary>
        public Display()
        {
            // Sub-objects created here have no camera handle.
            m_DisplayImage = new DisplayImage();
            m_Mode = new Mode();
            m_Position = new Position();
        }

        #endregion

        /// <summary>
        /// Gets or sets the display image class.
        /// </summary>
        /// <value>The display image class.</value>
        public DisplayImage DisplayImage
        {
            get { return m_DisplayImage; }
            set { m_DisplayImage = value; }
        }

        /// <summary>
        /// Gets or sets the mode class.
        /// </summary>
        /// <value> The mode class.</value>
        public Mode Mode
        {
            get { return m_Mode; }
            set { m_Mode = value; }
        }

        /// <summary>
        /// Gets or sets the position class.
        /// </summary>
        /// <value> The position class.</value>
        public Position Position
        {
            get { return m_Position; }
            set { m_Position = value; }
        }
    }
}
