/*
 * Holds the exposure, frame rate, pixel clock, optimal camera timing and VSYNC count sub-objects
 * behind replaceable properties, and performs no timing calls itself.
 */
namespace velraNex
{
	public class CTiming
	{
		// Attributes

		private CExposure m_Exposure					= new CExposure();
		/// <summary>
		/// All five are created when CTiming is constructed, so none is null until a setter assigns
		/// null.
		/// </summary>
		private CFramerate m_Framerate					= new CFramerate();
		private CPixelClock m_PixelClock				= new CPixelClock();
		private COptCameraTiming m_OptCameraTiming		= new COptCameraTiming();
		private CVsyncCount m_VsyncCount				= new CVsyncCount();

		// Constructor & Destructor

		// Operations

		// Accessors & Mutators

		public CExposure Exposure
		{
			get { return m_Exposure; }
			set { m_Exposure = value; }
		}

		public CFramerate Framerate
		{
			get { return m_Framerate; }
			set { m_Framerate = value; }
		}

		public CPixelClock PixelClock
		{
			get { return m_PixelClock; }
			set { m_PixelClock = value; }
		}

		public COptCameraTiming OptCameraTiming
		{
			get { return m_OptCameraTiming; }
			set { m_OptCameraTiming = value; }
		}

		public CVsyncCount VsyncCount
		{
			get { return m_VsyncCount; }
			set { m_VsyncCount = value; }
		}
	}
}
