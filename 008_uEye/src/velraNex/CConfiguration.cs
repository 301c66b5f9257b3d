/*
 * Groups four configuration sub-objects (capabilities, CPU idle state, OpenMP and the initial
 * parameter set) behind read/write properties, and has no operations of its own.
 */
namespace velraNex
{
	public class CConfiguration
	{
		// Attributes

		private CCapabilities m_Capabilities					= new CCapabilities();
		/// <summary>
		/// All four are created eagerly, so the getters return live instances unless a caller
		/// replaces one, possibly with null.
		/// </summary>
		private CCPUIdleState m_CPUIdleState					= new CCPUIdleState();
		private COpenMP m_OpenMP								= new COpenMP();
		private CInitialParameterset m_InitialParameterset		= new CInitialParameterset();

		// Constructor & Destructor

		// Operations

		// Accessors & Mutators

		public CCapabilities Capabilities
		{
			get { return m_Capabilities; }
			set { m_Capabilities = value; }
		}

		public CCPUIdleState CPUIdleState
		{
			get { return m_CPUIdleState; }
			set { m_CPUIdleState = value; }
		}

		public COpenMP OpenMP
		{
			get { return m_OpenMP; }
			set { m_OpenMP = value; }
		}

		public CInitialParameterset InitialParameterset
		{
			get { return m_InitialParameterset; }
			set { m_InitialParameterset = value; }
		}
	}
}
