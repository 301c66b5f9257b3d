using System;
using System.Net;
using uEye.Defines;

namespace uEye.Types.ETH
{
    /// <summary>
    /// This structure represents device information (e.g. temperature, control id, adapter and driver information)
    /// </summary>
    public struct DeviceInformation
    {
        #region Members
        /// <summary>
        /// Nested structs are copied out by the getters, so updating a field such as
        /// DeviceHeartbeat.Temperature needs read, modify, then reassign.
        /// </summary>
        private DeviceHeartbeat m_infoDeviceHeartbeat;
        private DeviceInfoControl m_infoDeviceControl;
        private AdapterInformation m_InfoAdapter;
        private DriverInformation m_InfoDriver;
        #endregion
        #region Properties
        /// <summary>
        /// Returns/Sets heartbeat device information
        /// </summary>
        public DeviceHeartbeat DeviceHeartbeat
        {
            get { return m_infoDeviceHeartbeat; }
            set { m_infoDeviceHeartbeat = value; }
        }
        /// <summary>
        /// Returns/Sets control device information
        /// </summary>
        public DeviceInfoControl DeviceInfoControl
        {
            get { return m_infoDeviceControl; }
            set { m_infoDeviceControl = value; }
        }
        /// <summary>
        /// Returns/Sets adapter information
        /// </summary>
        public AdapterInformation AdapterInformation
        {
            get { return m_InfoAdapter; }
            set { m_InfoAdapter = value; }
        }
        /// <summary>
        /// Returns/Sets driver information
        /// </summary>
        public DriverInformation DriverInformation
        {
            get { return m_InfoDriver; }
            set { m_InfoDriver = value; }
        }
        #endregion        
    }

    /// <summary>
    /// This structure represents the ueye ethernet driver information (e.g. range of firmware versions supporting by the driver)
    /// </summary>
    public struct DriverInformation
    {
        #region Members
        /// <summary>
        /// Min and max are stored independently; nothing enforces Min &lt;= Max, and a default
        /// instance has both at zero.
        /// </summary>
        private UInt32 m_u32MinVerStarterFirmware;
        private UInt32 m_u32MaxVerStarterFirmware;
        #endregion Members
        #region Properties
        /// <summary>
        /// Returns/Sets the lower bound of starter firmware versions compatible to the drvier.
        /// </summary>
        public UInt32 MinVerStarterFirmware
        {
            get { return m_u32MinVerStarterFirmware; }
            set { m_u32MinVerStarterFirmware = value; }
        }
        /// <summary>
        /// Returns/Sets the upper bound of starter firmware versions compatible to the drvier.
        /// </summary>
        public UInt32 MaxVerStarterFirmware
        {
            get { return m_u32MaxVerStarterFirmware; }
            set { m_u32MaxVerStarterFirmware = value; }
        }
        #endregion
    }

    /// <summary>
    /// This structure represents device heartbeat information (e.g. device temperature)
    /// </summary>
    public struct DeviceHeartbeat
    {
        #region Members
        /// <summary>
        /// Strings and IPAddress fields are references and default to null in a default
        /// DeviceHeartbeat, unlike the numeric fields which default to zero.
        /// </summary>
        private string m_strSerialNumber;
        /// <summary>
        /// The only public field in this struct, with no property wrapper; it can be read and
        /// written directly.
        /// </summary>
        public CameraType deviceType;
        private Int32 m_s32CameraID;
        private Int32 m_s32SensorID;
        /// <summary>
        /// Value is in megabytes, as the field suffix and property name indicate.
        /// </summary>
        private Int32 m_s32SizeImgMem_MB;
        private UInt32 m_u32VerStarterFirmware;
        private UInt32 m_u32VerRuntimeFirmware;
        /// <summary>
        /// Holds raw flag bits; the meaning of individual bits is not decoded here.
        /// </summary>
        private UInt32 m_u32Status;
        private UInt32 m_u32Temperature;
        /// <summary>
        /// Unit is Mb/s; zero is the default before a value is assigned.
        /// </summary>
        private UInt32 m_u32LinkSpeed_Mb;
        private MacAddr m_MacDevice;
        private MacAddr m_MacPairedHost;
        private UInt32 m_u32ComportOffset;
        /// <summary>
        /// IpConfiguration is a struct, so persistent and current configurations are independent
        /// copies even if filled from the same source.
        /// </summary>
        private IpConfiguration m_IpcfgPersistentIpCfg;
        private IpConfiguration m_IpcfgCurrentIpCfg;
        /// <summary>
        /// IPAddress is a class, so this field shares the reference assigned to it; two heartbeats
        /// can point at the same object.
        /// </summary>
        private IPAddress m_IpPairedHostIp;
        /// <summary>
        /// Range begin and end are not checked against each other or against the persistent
        /// configuration.
        /// </summary>
        private IPAddress m_IpAutoCfgIpRangeBegin;
        private IPAddress m_IpAutoCfgIpRangeEnd;
        /// <summary>
        /// The user EEPROM content is kept as a string; null is the default when nothing has been
        /// read.
        /// </summary>
        private String m_strAbyUserSpace;
        #endregion Members
        #region Properties
        /// <summary>
        /// Returns/Sets the serial number
        /// </summary>
        public String SerialNumber
        {
            get { return m_strSerialNumber; }
            set { m_strSerialNumber = value; }
        }
        /// <summary>
        /// Returns/Sets the camera ID
        /// </summary>
        public Int32 CameraID { 
            get{ return m_s32CameraID;}
            set { m_s32CameraID=value;} }
        /// <summary>
        /// Returns/Sets the sensor ID of the white label camera; only available with White Label cameras 
        /// </summary>
        public Int32 SensorID 
        { get{ return m_s32SensorID;}
            set{ m_s32SensorID=value;} 
        }
        /// <summary>
        /// Returns/Sets the size of the onboard image memory
        /// </summary>
        public Int32 SizeImgMemMB { get{ return m_s32SizeImgMem_MB;} set{m_s32SizeImgMem_MB = value;} }
        /// <summary>
        /// Returns/Sets the version of the starter firmware.
        /// </summary>
        public UInt32 VersionStarterFirmware { get { return m_u32VerStarterFirmware; } set { m_u32VerStarterFirmware = value; } }
        /// <summary>
        /// Returns/Sets the version of the runtime firmware.
        /// </summary>
        public UInt32 VersionRuntimeFirmware { get { return m_u32VerRuntimeFirmware; } set { m_u32VerRuntimeFirmware = value; } }
        /// <summary>
        /// Returns/Sets the current status flags.
        /// </summary>
        public UInt32 Status { get { return m_u32Status; } set { m_u32Status = value; } }
        /// <summary>
        /// Returns/Sets the temperature of the ueye camera device
        /// </summary>
        public UInt32 Temperature { get { return m_u32Temperature; } set { m_u32Temperature = value; } }
        /// <summary>
        /// Returns/Sets the negotiate phyiscal link speed in Mb/s.
        /// </summary>
        public UInt32 LinkSpeedMB { get { return m_u32LinkSpeed_Mb; } set { m_u32LinkSpeed_Mb = value; } }
        /// <summary>
        /// Returns/Sets the MAC address of the ueye camera device
        /// </summary>
        public MacAddr MacDevice { get { return m_MacDevice; } set { m_MacDevice = value; } }
        /// <summary>
        /// Returns/Sets the MAC address of the paired host adapter.
        /// </summary>
        public MacAddr MacPairedHost { get { return m_MacPairedHost; } set { m_MacPairedHost = value; } }
        /// <summary>
        /// Returns/Sets COM port number offset for device.
        /// </summary>
        public UInt32 ComportOffset { get { return m_u32ComportOffset; } set { m_u32ComportOffset = value; } }
        /// <summary>
        /// Returns/Sets PersistentIpConfiguration of the device.
        /// </summary>
        public IpConfiguration PersistentIpConfiguration { get { return m_IpcfgPersistentIpCfg; } set { m_IpcfgPersistentIpCfg = value; } }
        /// <summary>
        /// Returns/Sets the current IP address of the ueye camera device
        /// </summary>
        public IpConfiguration CurrentIpConfiguration { get { return m_IpcfgCurrentIpCfg; } set { m_IpcfgCurrentIpCfg = value; } }
        /// <summary>
        /// Returns/Sets the IP address of the paired host adapter.
        /// </summary>
        public IPAddress IpPairedHost { get { return m_IpPairedHostIp; } set { m_IpPairedHostIp = value; } }
        /// <summary>
        /// Returns/Sets the lower bound of the automatic IP address range (valid if automatic IP is enabled).
        /// </summary>
        public IPAddress IpRangeBegin { get { return m_IpAutoCfgIpRangeBegin; } set { m_IpAutoCfgIpRangeBegin = value; } }
        /// <summary>
        /// Returns/Sets the upper bound of the automatic IP address range (valid if automatic IP is enabled).
        /// </summary>
        public IPAddress IpRangeEnd { get { return m_IpAutoCfgIpRangeEnd; } set { m_IpAutoCfgIpRangeEnd = value; } }
        /// <summary>
        /// Returns/Sets content of the user EEPROM.
        /// </summary>
        public String UserSpaceEEPROM { get { return m_strAbyUserSpace; } set { m_strAbyUserSpace = value; } }
        #endregion
    }

    /// <summary>
    /// This structure represents control information of the ueye camera device
    /// </summary>
    public struct DeviceInfoControl
    {
        #region Members
        /// <summary>
        /// Unsigned here, while the uEye.Types DeviceInfoControl keeps a signed ID.
        /// </summary>
        private UInt32 m_u32DeviceID;
        /// <summary>
        /// A single value packs both current and persistent control status; splitting it is left to
        /// callers.
        /// </summary>
        private UInt32 m_u32ControlStatus;
        #endregion

        #region Properties
        /// <summary>
        /// Returns/Sets the device ID
        /// </summary>
        public UInt32 DeviceID
        {
            get { return m_u32DeviceID; }
            set { m_u32DeviceID = value; }
        }
        /// <summary>
        /// Returns/Sets the current and persistent control status of the device.
        /// </summary>
        public UInt32 ControlStatus { get { return m_u32ControlStatus; } set { m_u32ControlStatus = value; } }
        #endregion
    }

    /// <summary>
    /// This structure represents Ethernet adapter information (ID, Enabled DHCP, Known and paired devices)
    /// </summary>
    public struct AdapterInformation
    {
        #region Members
        private UInt32 m_u32AdapterID;
        /// <summary>
        /// A struct holding a struct, so EthernetConfiguration.IpConfiguration.Address on a copy
        /// cannot be changed in place.
        /// </summary>
        private EthernetConfiguration m_Ethcfg;
        private Boolean m_bIsEnabledDHCP;
        private AutoConfigIPSetup m_AutoCfgIp;
        /// <summary>
        /// This flag is stored apart from AutoConfigIPSetup; nothing here keeps the two consistent.
        /// </summary>
        private Boolean m_bIsValidAutoCfgIpRange;
        /// <summary>
        /// Counts are stored as given; nothing checks that the paired count is not greater than the
        /// known count.
        /// </summary>
        private UInt32 m_u32CntDevicesKnown;
        private UInt32 m_u32CntDevicesPaired;
        private PacketFilter m_u32PacketFilter;
        #endregion Members
        #region Properties
        /// <summary>
        /// Returns/Sets the ID of the adapter.
        /// </summary>
        public UInt32 AdapterID { get { return m_u32AdapterID; } set { m_u32AdapterID = value; } }
        /// <summary>
        /// Returns/Sets EthernetConfigurtion of the adapter.
        /// </summary>
        public EthernetConfiguration EthernetConfiguration { get { return m_Ethcfg; } set { m_Ethcfg = value; } }
        /// <summary>
        ///  Returns/Sets DHCP ist enabled (true) or disabled (false) for the host.
        /// </summary>
        public Boolean EnabledDHCP { get { return m_bIsEnabledDHCP; } set { m_bIsEnabledDHCP = value; } }
        /// <summary>
        /// Returns/Sets autoconfig IP setup
        /// </summary>
        public AutoConfigIPSetup AutoConfigIPSetup { get { return m_AutoCfgIp; } set { m_AutoCfgIp = value; } }
        /// <summary>
        /// Returns/Sets true, if autoconfig IP range is valid.
        /// </summary>
        public Boolean ValidAutoConfigIpRange { get { return m_bIsValidAutoCfgIpRange; } set { m_bIsValidAutoCfgIpRange = value; } }
        /// <summary>
        /// Returns/Sets count of known devices, available in driver list
        /// </summary>
        public UInt32 CntDevicesKnown { get { return m_u32CntDevicesKnown; } set { m_u32CntDevicesKnown = value; } }
        /// <summary>
        /// Returns/Sets count of paired devices in driver list 
        /// </summary>
        public UInt32 CntDevicesPaired { get { return m_u32CntDevicesPaired; } set { m_u32CntDevicesPaired = value; } }
        /// <summary>
        /// Returns/Sets packet filter of the adapter
        /// </summary>
        public PacketFilter PacketFilter { get { return m_u32PacketFilter; } set { m_u32PacketFilter = value; } }
        #endregion
    }

    /// <summary>
    /// This structure represents Ethernet configuration of the host
    /// </summary>
    public struct EthernetConfiguration
    {
        #region Members
        /// <summary>
        /// Holds its own copy of the IP configuration struct; the MAC is whatever MacAddr value was
        /// assigned.
        /// </summary>
        private IpConfiguration m_Ipcfg;
        private MacAddr m_Mac;
        #endregion
        #region Properties
        /// <summary>
        /// Returns/Sets IP configuration of the host.
        /// </summary>
        public IpConfiguration IpConfiguration { get { return m_Ipcfg; } set { m_Ipcfg = value; } }
        /// <summary>
        /// Returns/Sets the MAC address of the adapter.
        /// </summary>
        public MacAddr MacAddress { get { return m_Mac; } set { m_Mac = value; } }
        #endregion
    }

    /// <summary>
    /// This structure represents the IP configuration of the host
    /// </summary>
    public struct IpConfiguration
    {
        #region Members
        /// <summary>
        /// Both addresses default to null in a default IpConfiguration.
        /// </summary>
        private IPAddress m_IpAddress;
        private IPAddress m_IpSubnetmask;
        #endregion 
        #region Properties
        /// <summary>
        /// Returns/Sets the IP address of the host
        /// </summary>
        public IPAddress Address { get { return m_IpAddress; } set { m_IpAddress = value; } }
        /// <summary>
        /// Returns/Sets the subnetmask of the host network
        /// </summary>
        public IPAddress Subnetmask { get { return m_IpSubnetmask; } set { m_IpSubnetmask = value; } }
        #endregion
    }

    /// <summary>
    /// This structure represents autoconfiguration for ueye camera devices 
    /// </summary>
    public struct AutoConfigIPSetup
    {
        #region Members
        /// <summary>
        /// Begin and end are independent references with no ordering check.
        /// </summary>
        private IPAddress m_IpAutoCfgIpRangeBegin;
        private IPAddress m_IpAutoCfgIpRangeEnd;
        #endregion
        #region Properties
        /// <summary>
        /// Returns/Sets the lower bound of allowed IP range.
        /// </summary>
        public IPAddress AddressRangeBegin { get { return m_IpAutoCfgIpRangeBegin; } set { m_IpAutoCfgIpRangeBegin = value; } }
        /// <summary>
        /// Returns/Sets the upper bound  of allowed IP range.
        /// </summary>
        public IPAddress AddressRangeEnd { get { return m_IpAutoCfgIpRangeEnd; } set { m_IpAutoCfgIpRangeEnd = value; } }
        #endregion
    }
}
