/*
 * Holds the GPIO, LED, flash and PWM sub-objects. Each is created with the instance and reachable
 * through a property whose setter replaces it without checks.
 */
namespace velraNex
{
	public class CIO
	{
		// Attributes

		private CGPIO m_GPIO		= new CGPIO();
		private CLED m_LED			= new CLED();
		private CFlash m_Flash		= new CFlash();
		private CPWM m_PWM			= new CPWM();
		
		// Constructor

		// Operations

		// Accessors & Mutators

		public velraNex.CGPIO GPIO
		{
			get { return m_GPIO; }
			set { m_GPIO = value; }
		}

		public velraNex.CLED LED
		{
			get { return m_LED; }
			set { m_LED = value; }
		}

		public velraNex.CFlash Flash
		{
			get { return m_Flash; }
			set { m_Flash = value; }
		}

		public velraNex.CPWM PWM
		{
			get { return m_PWM; }
			set { m_PWM = value; }
		}
	}
}
