/*
 * Exposes the automatic and manual focus sub-objects, both created with the instance, through
 * replaceable properties.
 */
namespace velraNex
{
	public class CFocus
	{
		// Attributes

		private CAuto m_Auto			= new CAuto();
		private CManual m_Manual		= new CManual();

		// Constructor & Destructor

		// Operations

		// Accessors & Mutators

		public CAuto Auto
		{
			get { return m_Auto; }
			set { m_Auto = value; }
		}

		public CManual Manual
		{
			get { return m_Manual; }
			set { m_Manual = value; }
		}
	}
}
