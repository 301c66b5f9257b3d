/*
 * Holds the image delay and packet interval sub-objects, both created with the instance, behind
 * get/set properties.
 */
namespace velraNex
{
	public class CTransfer
	{
		// Attributes

		private CImageDelay m_ImageDelay			= new CImageDelay();
		private CPacketInterval m_PacketInterval	= new CPacketInterval();

		// Constructor & Destructor

		// Operations

		// Accessors & Mutators

		public CImageDelay ImageDelay
		{
			get { return m_ImageDelay; }
			set { m_ImageDelay = value; }
		}

		public CPacketInterval PacketInterval
		{
			get { return m_PacketInterval; }
			set { m_PacketInterval = value; }
		}
	}
}
