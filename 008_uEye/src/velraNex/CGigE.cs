/*
 * Gathers six sub-objects for GigE camera settings: persistent IP, starter firmware, packet
 * filter, COM port, transfer and automatic IP configuration. Each is created with the instance and
 * exposed through a get/set property.
 */
namespace velraNex
{
	public class CGigE
	{
		// Attributes

		private CPersistentIp m_PersistentIp			= new CPersistentIp();
		private CStarterFirmware m_StarterFirmware		= new CStarterFirmware();
		private CPacketFilter m_PacketFilter			= new CPacketFilter();
		private CComport m_Comport						= new CComport();
		private CTransfer m_Transfer					= new CTransfer();
		private CAutoConfigIp m_AutoConfigIp			= new CAutoConfigIp();

		// Constructor & Destructor

		// Operations

		// Accessors & Mutators

		public CPersistentIp PersistentIp
		{
			get { return m_PersistentIp; }
			set { m_PersistentIp = value; }
		}

		public CStarterFirmware StarterFirmware
		{
			get { return m_StarterFirmware; }
			set { m_StarterFirmware = value; }
		}

		public CPacketFilter PacketFilter
		{
			get { return m_PacketFilter; }
			set { m_PacketFilter = value; }
		}

		public CComport Comport
		{
			get { return m_Comport; }
			set { m_Comport = value; }
		}

		/// <summary>
		/// CTransfer is itself a container that holds the image delay and packet interval
		/// sub-objects.
		/// </summary>
		public CTransfer Transfer
		{
			get { return m_Transfer; }
			set { m_Transfer = value; }
		}

		public CAutoConfigIp AutoConfigIp
		{
			get { return m_AutoConfigIp; }
			set { m_AutoConfigIp = value; }
		}
	}
}
