/*
 * Holds the linescan, shutter-mode and XSHS-mode sub-objects, each created with the instance, and
 * exposes each through a property that returns or replaces the stored object.
 */
namespace velraNex
{
	public class CDeviceFeature
	{
		// Attributes

		private CLinescan m_Linescan		= new CLinescan();
		private CShutterMode m_ShutterMode	= new CShutterMode();
		private CXSHSMode m_XSHSMode		= new CXSHSMode();

		// Constructor & Destructor

		// Operations

		// Accessors & Mutators

		public CLinescan Linescan
		{
			get { return m_Linescan; }
			set { m_Linescan = value; }
		}

		public CShutterMode ShutterMode
		{
			get { return m_ShutterMode; }
			set { m_ShutterMode = value; }
		}

		public CXSHSMode XSHSMode
		{
			get { return m_XSHSMode; }
			set { m_XSHSMode = value; }
		}

	}
}
