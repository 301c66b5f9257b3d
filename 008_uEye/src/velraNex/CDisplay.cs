/*
 * Bundles the display-image, mode and position sub-objects behind get/set properties and performs
 * no display operations itself.
 */
namespace velraNex
{
	public class CDisplay
	{
		// Attributes

		private CDisplayImage m_DisplayImage	= new CDisplayImage();
		/// <summary>
		/// Each sub-object exists from construction, so the getters return non-null values until a
		/// setter assigns null.
		/// </summary>
		private CMode m_Mode					= new CMode();
		private CPosition m_Position			= new CPosition();
		
		// Constructor & Destructor

		// Operations

		// Accessors & Mutators

		public CDisplayImage DisplayImage
		{
			get { return m_DisplayImage; }
			set { m_DisplayImage = value; }
		}

		public CMode Mode
		{
			get { return m_Mode; }
			set { m_Mode = value; }
		}

		public CPosition Position
		{
			get { return m_Position; }
			set { m_Position = value; }
		}
	}
}
