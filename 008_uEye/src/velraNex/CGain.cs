namespace velraNex
{
	/// <summary>
	/// Gain settings; only the hardware gain group is exposed here.
	/// </summary>
	public class CGain
	{
		// Attributes

		private CHardware m_Hardware		= new CHardware();

		// Constructor & Destructor

		// Operations

		// Accessors & Mutators

		public CHardware Hardware
		{
			get { return m_Hardware; }
			set { m_Hardware = value; }
		}
	}
}
