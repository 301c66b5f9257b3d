/*
 * Copies camera data from the native interface C into the managed info types. Most methods
 * allocate a fixed-size byte array, pass it to a native call and, on success, decode fields at
 * fixed offsets using little-endian assembly and GetStringFromByte before filling the public
 * structures. The device-info methods first resolve a device ID through a Device that shares
 * m_CameraHandle by reference. The bandwidth methods combine pixel format, color converter, camera
 * info, timing and AOI queries on that same handle. Every out value is created before the native
 * call, so a failing status leaves it at its defaults.
 */
using System;
using uEye.Defines;
using uEye.Types;
using uEye.Info;
using uEye.Interface;
using System.Runtime.InteropServices;

namespace uEye
{

    /// <summary>
    /// Offers functions to get information added from a camera
    /// </summary>
    public class Information : IBaseCamera
    {
        /// <summary>
        /// Initalized a new instance of the <see cref="Information"/> class.
        /// </summary>
        /// <param name="hCam">The pointer to camera handle.</param>
        public Information(ref int hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        /// Initalized a new instance of the <see cref="Information"/> class.
        /// </summary>
        public Information()
        {
        }

        #region API

        /// <summary>
        /// Gets information about the device, for USB only.
        /// </summary>
        /// <param name="info">Returns a <see cref="DeviceInformation"/>structure</param>
        /// <returns></returns>
        public Defines.Status GetDeviceInfo(out Types.DeviceInformation info)
        {
            int s32Ret = 0;
            // The command code and 640-byte size are passed unchanged to the native call; the
            // buffer only has to reach the highest offset read below, 248 plus four bytes.
            uint u32Cmd = 0x02010001;
            uint u32Size = 640;

            byte[] pData = new Byte[u32Size];
            // info is created before any call, so the out parameter holds an empty structure
            // whenever a failure status is returned.
            info = new Types.DeviceInformation();
            
            // The Device shares this object's camera handle by reference, so it queries the same
            // camera; its GetDeviceID looks the current camera ID up in the camera list and yields
            // 0 with a success status when no entry matches.
            Device device = new Device(ref m_CameraHandle);

            int s32DeviceID;
            s32Ret = (int)device.GetDeviceID(out s32DeviceID);
            // A failing lookup ends the method here with that status and leaves info empty.
            if (s32Ret != (int)Defines.Status.SUCCESS)
                return (Defines.Status)s32Ret;

            // The call is keyed by the device ID ORed with 0x8000, not by the camera handle.
            s32Ret = C.GetDeviceInfo(s32DeviceID | (int)0x8000, u32Cmd, pData, u32Size);

            if (s32Ret == (int)Defines.Status.SUCCESS)
            {
                Types.DeviceInfoHeartbeat heartbeat = new Types.DeviceInfoHeartbeat();
                Types.DeviceInfoControl control = new Types.DeviceInfoControl();
                // BitConverter reads in the machine's byte order. Offset 36 is where the Ethernet
                // overload's running field sum places u16Temperature, and 248 is its 0xF8 control
                // block start.
                heartbeat.Temperature = BitConverter.ToInt16(pData, 36);
                control.DeviceID = BitConverter.ToInt32(pData, 248);
                // Only these two values are filled; every other field of the heartbeat and control
                // structures keeps its default.
                info.DeviceInfoHeartbeat = heartbeat;
                info.DeviceInfoControl = control;
            }
            return (Defines.Status)s32Ret;
        }

        /// <summary>
        /// Parses the same 640-byte block as the USB overload but fills every heartbeat, control,
        /// adapter and driver field, first into DEFINES.ETH_DEVICE_INFO and then into the public
        /// ETH types. A failing device ID lookup does not return early here; it skips the native
        /// call and the parse, and its status is returned at the end.
        /// </summary>
        public Defines.Status GetDeviceInfo(out Types.ETH.DeviceInformation EthInfo)
        {
            int s32Ret = 0;
            UInt32 u32Cmd = 0x02010001;
            UInt32 u32Size = 640;
            byte[] pData = new Byte[u32Size];
            EthInfo = new Types.ETH.DeviceInformation();

            Device device = new Device(ref m_CameraHandle);
            int m_s32DeviceID;
            s32Ret = (int)device.GetDeviceID(out m_s32DeviceID);

            // Raw fields go into this intermediate structure first, so the byte parse and the
            // conversion into public types stay two separate passes over the data.
            DEFINES.ETH_DEVICE_INFO deviceInfo = new DEFINES.ETH_DEVICE_INFO();
            
            if (s32Ret == (int)Defines.Status.SUCCESS)
            {
                s32Ret = C.GetDeviceInfo(m_s32DeviceID | (int)0x8000, u32Cmd, pData, u32Size);
                if (s32Ret == (int)Defines.Status.SUCCESS)
                {
                    if (s32Ret == (int)Defines.Status.SUCCESS)
                    {
                        // Fields are read in sequence, each step adding the field's width. The
                        // running sum puts the serial number at 0, u16Temperature at 36, the
                        // device MAC at 40, the persistent IP at 48 and the user space at 92, so
                        // inserting or dropping a step shifts every later field.
                        UInt32 s32Position = 0;

                        #region read binary data to struct deviceInfo.InfoDevHeartbeat

                        // read char abySerialNumber[12]
                        deviceInfo.InfoDevHeartbeat.strAbySerialNumber = GetStringFromByte(pData, (int)s32Position, 12);
                        s32Position += 12;

                        // read char byDeviceType
                        deviceInfo.InfoDevHeartbeat.byDeviceType = pData[s32Position];
                        s32Position += 1;

                        // read char byCameraID
                        deviceInfo.InfoDevHeartbeat.byCameraID = pData[s32Position];
                        // The next read assembles a 16-bit value little-endian: bytes 0x34 then
                        // 0x12 give (0x12 << 8) + 0x34 = 0x1234. Every UINT16 and UINT32 read in
                        // this method uses the same order.
                        s32Position += 1;

                        // read UINT16 u16SensorID
                        deviceInfo.InfoDevHeartbeat.u16SensorID = (UInt16)((pData[s32Position + 1] << 8) + pData[s32Position]);
                        s32Position += 2;

                        // read UINT16 u16SizeImgMem_MB
                        deviceInfo.InfoDevHeartbeat.u16SizeImgMem_MB = (UInt16)((pData[s32Position + 1] << 8) + pData[s32Position]);
                        s32Position += 2;

                        // read char byReserve[2]
                        s32Position += 2;

                        // read UINT32 u32VerStarterFirmware
                        deviceInfo.InfoDevHeartbeat.u32VerStarterFirmware = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        s32Position += 4;

                        // read UINT32 u32VerRuntimeFirmware
                        deviceInfo.InfoDevHeartbeat.u32VerRuntimeFirmware = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        s32Position += 4;

                        // read UINT32 u32Status
                        deviceInfo.InfoDevHeartbeat.u32Status = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        s32Position += 4;

                        // read reserved bytes
                        s32Position += 4;

                        // read UINT16 u16Temperature
                        deviceInfo.InfoDevHeartbeat.u16Temperature = (UInt16)((pData[s32Position + 1] << 8) + pData[s32Position]);
                        s32Position += 2;

                        // read UINT16 u16LinkSpeed_Mb
                        deviceInfo.InfoDevHeartbeat.u16LinkSpeed_Mb = (UInt16)((pData[s32Position + 1] << 8) + pData[s32Position]);
                        s32Position += 2;

                        // read UINT8 abyOctet[6]
                        deviceInfo.InfoDevHeartbeat.MacDevice.abyOctet = GetStringFromByte(pData, (int)s32Position, 6);
                        // GetStringFromByte keeps the six raw MAC bytes as chars with codes 0 to
                        // 255, which the conversion below casts back to bytes unchanged.
                        s32Position += 6;
                        
                        // read UINT16 u16ComportOffset
                        deviceInfo.InfoDevHeartbeat.u16ComportOffset = (UInt16)((pData[s32Position + 1] << 8) + pData[s32Position]);
                        s32Position += 2;

                        // 2 UINT32: persistent IP configs
                        deviceInfo.InfoDevHeartbeat.IpcfgPersistentIpCfg.IpAddress.u16Addr = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        // IPv4 values are packed with the byte at the current position as the
                        // lowest bits. System.Net.IPAddress(Int64) treats the lowest byte as the
                        // first octet, so buffer order equals dotted order.
                        s32Position += 4;
                        deviceInfo.InfoDevHeartbeat.IpcfgPersistentIpCfg.IpSubnetmask.u16Addr = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        // After the mask the position moves 8 bytes rather than 4, leaving bytes
                        // 56 to 59 unread before the current IP configuration at 60.
                        s32Position += 8;

                        // 2 UINT32: current IP configs
                        deviceInfo.InfoDevHeartbeat.IpcfgCurrentIpCfg.IpAddress.u16Addr = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        s32Position += 4;
                        deviceInfo.InfoDevHeartbeat.IpcfgCurrentIpCfg.IpSubnetmask.u16Addr = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        // The same 8-byte step after the current mask leaves 68 to 71 unread and
                        // puts the paired host MAC at 72, then padding at 78 and the paired host
                        // IP at 80.
                        s32Position += 8;

                        // read UINT8 abyOctet[6]
                        deviceInfo.InfoDevHeartbeat.MacPairedHost.abyOctet = GetStringFromByte(pData, (int)s32Position, 6);
                        s32Position += 6;

                        // read Word padding
                        s32Position += 2;

                        // read u32PairedHostIp
                        deviceInfo.InfoDevHeartbeat.IpPairedHostIp.u16Addr = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        s32Position += 4;

                        // 2 UINT32: AutoConfigIpRange  configs
                        deviceInfo.InfoDevHeartbeat.IpAutoCfgIpRangeBegin.u16Addr = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        s32Position += 4;
                        deviceInfo.InfoDevHeartbeat.IpAutoCfgIpRangeEnd.u16Addr = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        // The range end finishes at 92, where the eight user-space bytes are read
                        // without a further position step, because the next block restarts at a
                        // fixed offset.
                        s32Position += 4;

                        // read char abyUserspace[8]
                        deviceInfo.InfoDevHeartbeat.strAbyUserSpace = GetStringFromByte(pData, (int)s32Position, 8);

                        #endregion read binary data to struct deviceInfo.InfoDevHeartbeat

                        #region read binary data to struct deviceInfo.InfoDevControl

                        // Each later block starts at an absolute offset instead of continuing the
                        // running sum, so bytes 100 to 247, after the user space, are never read.
                        s32Position = 0xF8;

                        // read UINT32 u32DeviceID
                        deviceInfo.InfoDevControl.u32DeviceID = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        s32Position += 4;

                        // read UINT32 u32ControlStatus
                        deviceInfo.InfoDevControl.u32ControlStatus = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];

                        #endregion read binary data to struct deviceInfo.InfoDevControl

                        #region read binary data to struct deviceInfo.InfoAdapter

                        // The adapter block starts at 0x190 (400): adapter ID at 400, a skipped
                        // four-byte list pointer at 404, IP and mask at 408 and 412, then the MAC
                        // at 420 after another 8-byte step.
                        s32Position = 0x190;

                        // read UINT32 u32AdapterID
                        deviceInfo.InfoAdapter.u32AdapterID = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        s32Position += 4;

                        // read List-Pointer Next 
                        s32Position += 4;

                        // read UINT32 Ipcfg (START)
                        deviceInfo.InfoAdapter.Ethcfg.Ipcfg.IpAddress.u16Addr = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        s32Position += 4;
                        deviceInfo.InfoAdapter.Ethcfg.Ipcfg.IpSubnetmask.u16Addr = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        s32Position += 8;

                        // read UINT8[6] abyOctet MAC
                        deviceInfo.InfoAdapter.Ethcfg.Mac.abyOctet = GetStringFromByte(pData, (int)s32Position, 6);
                        s32Position += 6;
                        // padding word
                        s32Position += 2;

                        // read BOOL bIsEnabledDHCP 
                        deviceInfo.InfoAdapter.bIsEnabledDHCP = System.Convert.ToBoolean(pData[s32Position]);
                        // BOOL fields take four bytes, but only the first is tested;
                        // Convert.ToBoolean gives true for any non-zero byte. The DHCP flag sits
                        // at 428.
                        s32Position += 4;

                        // read UINT32 AutoCfgIp
                        deviceInfo.InfoAdapter.AutoCfgIp.IpAutoCfgIpRangeBegin.u16Addr = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        s32Position += 4;
                        deviceInfo.InfoAdapter.AutoCfgIp.IpAutoCfgIpRangeEnd.u16Addr = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        // The 8-byte step after the range end skips 440 to 443, so
                        // bIsValidAutoCfgIpRange is read at 444, the device counts at 448 and 452,
                        // and u16PacketFilter at 456.
                        s32Position += 8;

                        // read BOOL bIsValidAutoCfgIpRange
                        deviceInfo.InfoAdapter.bIsValidAutoCfgIpRange = System.Convert.ToBoolean(pData[s32Position]);
                        s32Position += 4;

                        // read UINT32 u32CntDevicesKnown
                        deviceInfo.InfoAdapter.u32CntDevicesKnown = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        s32Position += 4;

                        // read UINT32 u32CntDevicesPaired
                        deviceInfo.InfoAdapter.u32CntDevicesPaired = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        s32Position += 4;

                        // read UINT16 u16PacketFilter 
                        deviceInfo.InfoAdapter.u16PacketFilter = (UInt16)((pData[s32Position + 1] << 8) + pData[s32Position]);
                        // padding for UINT16 reserved (alignment 32)

                        #endregion read binary data to struct deviceInfo.InfoAdapter

                        #region read binary data to struct deviceInfo.InfoDriver

                        s32Position = 0x230;   // must be divisible by 4

                        // read UINT32 u32MinVerStarterFirmware
                        deviceInfo.InfoDriver.u32MinVerStarterFirmware = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];
                        // The driver block at 0x230 (560) holds the minimum version at 560 and the
                        // maximum at 564; these are the last bytes read, well inside the 640-byte
                        // buffer.
                        s32Position += 4;

                        // read UINT32 u32MaxVerStarterFirmware
                        deviceInfo.InfoDriver.u32MaxVerStarterFirmware = ((UInt32)pData[s32Position + 3] << 24) + ((UInt32)pData[s32Position + 2] << 16) + ((UInt32)pData[s32Position + 1] << 8) + (UInt32)pData[s32Position];

                        #endregion read binary data to struct deviceInfo.InfoDriver

                        #region local conversion
                        // Conversion to public types starts here. Every raw UINT32 address is
                        // widened to Int64 for the IPAddress constructor, which accepts values
                        // from 0 to 0xFFFFFFFF.
                        Types.ETH.AutoConfigIPSetup autoConfigIPSetup = new uEye.Types.ETH.AutoConfigIPSetup();
                        autoConfigIPSetup.AddressRangeBegin = new System.Net.IPAddress((Int64)deviceInfo.InfoAdapter.AutoCfgIp.IpAutoCfgIpRangeBegin.u16Addr);
                        autoConfigIPSetup.AddressRangeEnd = new System.Net.IPAddress((Int64)deviceInfo.InfoAdapter.AutoCfgIp.IpAutoCfgIpRangeEnd.u16Addr);

                        Types.ETH.AdapterInformation adpInfo = new uEye.Types.ETH.AdapterInformation();
                        adpInfo.AutoConfigIPSetup = autoConfigIPSetup;
                        adpInfo.EnabledDHCP = deviceInfo.InfoAdapter.bIsEnabledDHCP;
                        adpInfo.ValidAutoConfigIpRange = deviceInfo.InfoAdapter.bIsValidAutoCfgIpRange;
                        Types.ETH.IpConfiguration ipConfiguration = new Types.ETH.IpConfiguration();
                        ipConfiguration.Address = new System.Net.IPAddress((Int64)deviceInfo.InfoAdapter.Ethcfg.Ipcfg.IpAddress.u16Addr);
                        ipConfiguration.Subnetmask = new System.Net.IPAddress((Int64)deviceInfo.InfoAdapter.Ethcfg.Ipcfg.IpSubnetmask.u16Addr);
                        // MacAddr is built from six chars cast back to bytes; indexes 0 to 5 rely
                        // on GetStringFromByte having produced exactly six characters.
                        adpInfo.EthernetConfiguration = new uEye.Types.ETH.EthernetConfiguration { IpConfiguration = ipConfiguration, MacAddress = new Types.ETH.MacAddr((byte)deviceInfo.InfoAdapter.Ethcfg.Mac.abyOctet[0], (byte)deviceInfo.InfoAdapter.Ethcfg.Mac.abyOctet[1], (byte)deviceInfo.InfoAdapter.Ethcfg.Mac.abyOctet[2], (byte)deviceInfo.InfoAdapter.Ethcfg.Mac.abyOctet[3], (byte)deviceInfo.InfoAdapter.Ethcfg.Mac.abyOctet[4], (byte)deviceInfo.InfoAdapter.Ethcfg.Mac.abyOctet[5]) };
                        adpInfo.AdapterID = deviceInfo.InfoAdapter.u32AdapterID;
                        adpInfo.CntDevicesKnown = deviceInfo.InfoAdapter.u32CntDevicesKnown;
                        adpInfo.CntDevicesPaired = deviceInfo.InfoAdapter.u32CntDevicesPaired;

                        Types.ETH.DeviceInfoControl dicontrol = new uEye.Types.ETH.DeviceInfoControl();
                        dicontrol.ControlStatus = deviceInfo.InfoDevControl.u32ControlStatus;
                        dicontrol.DeviceID = deviceInfo.InfoDevControl.u32DeviceID;
                        EthInfo.DeviceInfoControl = dicontrol;

                        Types.ETH.DeviceHeartbeat dhb = new uEye.Types.ETH.DeviceHeartbeat();
                        // The device type byte is cast straight to CameraType; a byte with no
                        // matching member still gives that numeric enum value.
                        dhb.deviceType = (CameraType)deviceInfo.InfoDevHeartbeat.byDeviceType;
                        dhb.IpRangeBegin = new System.Net.IPAddress((Int64)deviceInfo.InfoDevHeartbeat.IpAutoCfgIpRangeBegin.u16Addr);
                        dhb.IpRangeEnd = new System.Net.IPAddress((Int64)deviceInfo.InfoDevHeartbeat.IpAutoCfgIpRangeEnd.u16Addr);
                        Types.ETH.IpConfiguration ipCConfiguration = new Types.ETH.IpConfiguration();
                        ipCConfiguration.Address = new System.Net.IPAddress((Int64)deviceInfo.InfoDevHeartbeat.IpcfgCurrentIpCfg.IpAddress.u16Addr);
                        ipCConfiguration.Subnetmask = new System.Net.IPAddress((Int64)deviceInfo.InfoDevHeartbeat.IpcfgCurrentIpCfg.IpSubnetmask.u16Addr);
                        dhb.CurrentIpConfiguration = ipCConfiguration;
                        dhb.PersistentIpConfiguration = new Types.ETH.IpConfiguration { Address = new System.Net.IPAddress((Int64)deviceInfo.InfoDevHeartbeat.IpcfgPersistentIpCfg.IpAddress.u16Addr), Subnetmask = new System.Net.IPAddress((Int64)deviceInfo.InfoDevHeartbeat.IpcfgPersistentIpCfg.IpSubnetmask.u16Addr) };
                        dhb.IpPairedHost = new System.Net.IPAddress((Int64)deviceInfo.InfoDevHeartbeat.IpPairedHostIp.u16Addr);
                        // Both MAC addresses are filled one byte at a time on a fresh MacAddr, in
                        // buffer order from FirstByte to SixthByte.
                        dhb.MacPairedHost = new Types.ETH.MacAddr();
                        dhb.MacPairedHost.FirstByte = (byte)deviceInfo.InfoDevHeartbeat.MacPairedHost.abyOctet[0];
                        dhb.MacPairedHost.SecondByte = (byte)deviceInfo.InfoDevHeartbeat.MacPairedHost.abyOctet[1];
                        dhb.MacPairedHost.ThirdByte = (byte)deviceInfo.InfoDevHeartbeat.MacPairedHost.abyOctet[2];
                        dhb.MacPairedHost.FourthByte = (byte)deviceInfo.InfoDevHeartbeat.MacPairedHost.abyOctet[3];
                        dhb.MacPairedHost.FifthByte = (byte)deviceInfo.InfoDevHeartbeat.MacPairedHost.abyOctet[4];
                        dhb.MacPairedHost.SixthByte = (byte)deviceInfo.InfoDevHeartbeat.MacPairedHost.abyOctet[5];
                        dhb.MacDevice = new Types.ETH.MacAddr();
                        dhb.MacDevice.FirstByte = (byte )deviceInfo.InfoDevHeartbeat.MacDevice.abyOctet[0];
                        dhb.MacDevice.SecondByte = (byte)deviceInfo.InfoDevHeartbeat.MacDevice.abyOctet[1];
                        dhb.MacDevice.ThirdByte = (byte)deviceInfo.InfoDevHeartbeat.MacDevice.abyOctet[2];
                        dhb.MacDevice.FourthByte = (byte)deviceInfo.InfoDevHeartbeat.MacDevice.abyOctet[3];
                        dhb.MacDevice.FifthByte = (byte)deviceInfo.InfoDevHeartbeat.MacDevice.abyOctet[4];
                        dhb.MacDevice.SixthByte = (byte)deviceInfo.InfoDevHeartbeat.MacDevice.abyOctet[5];

                        // SerialNumber and UserSpaceEEPROM keep any NUL padding from their
                        // fixed-width fields, since GetStringFromByte converts every byte, zeros
                        // included.
                        dhb.SerialNumber = deviceInfo.InfoDevHeartbeat.strAbySerialNumber;
                        dhb.UserSpaceEEPROM = deviceInfo.InfoDevHeartbeat.strAbyUserSpace;
                        dhb.CameraID = deviceInfo.InfoDevHeartbeat.byCameraID;
                        dhb.SensorID = deviceInfo.InfoDevHeartbeat.u16SensorID;
                        dhb.SizeImgMemMB = deviceInfo.InfoDevHeartbeat.u16SizeImgMem_MB;
                        dhb.ComportOffset = deviceInfo.InfoDevHeartbeat.u16ComportOffset;
                        dhb.LinkSpeedMB = deviceInfo.InfoDevHeartbeat.u16LinkSpeed_Mb;
                        dhb.Status = deviceInfo.InfoDevHeartbeat.u32Status;
                        dhb.Temperature = deviceInfo.InfoDevHeartbeat.u16Temperature;
                        dhb.VersionRuntimeFirmware = deviceInfo.InfoDevHeartbeat.u32VerRuntimeFirmware;
                        dhb.VersionStarterFirmware = deviceInfo.InfoDevHeartbeat.u32VerStarterFirmware;
                        EthInfo.DeviceHeartbeat = dhb;

                        Types.ETH.DriverInformation di = new uEye.Types.ETH.DriverInformation();
                        di.MaxVerStarterFirmware = deviceInfo.InfoDriver.u32MaxVerStarterFirmware;
                        di.MinVerStarterFirmware = deviceInfo.InfoDriver.u32MinVerStarterFirmware;
                        EthInfo.DriverInformation = di;

                        EthInfo.AdapterInformation = adpInfo;

                        #endregion local conversion
                    }
                }
            }
            // Returns the last lookup or native status, so success means the whole parse and
            // conversion ran.
            return (Defines.Status)s32Ret;
        }

        /// <summary>
        /// Gets data block with information about the image sensor incorporated in the camera.
        /// </summary>
        /// <param name="sensorInfo">Returns a <see cref="SensorInfo"/> structure</param>
        /// <returns></returns>
        public Defines.Status GetSensorInfo(out Types.SensorInfo sensorInfo)
        {
            int s32Ret = 0;
            // The array holds 66 bytes because the last field read, u16PixelSize, ends at byte 65.
            byte[] sensorInfoData = new Byte[66];
            sensorInfo = new Types.SensorInfo();
            s32Ret = uEye.Interface.C.GetSensorInfo(m_CameraHandle, sensorInfoData);
            if (s32Ret == (int)Defines.Status.SUCCESS)
            {
                // Layout read below: ID at 0 to 1, name at 2 to 33, color mode at 34, byte 35
                // unread, width at 36 to 39, height at 40 to 43, five four-byte BOOLs at 44 to 63
                // (only the first byte of each is tested), pixel size at 64 to 65.
                DEFINES.SENSORINFO m_infoSensor = new DEFINES.SENSORINFO();
                // read Sensor ID ui16
                m_infoSensor.s32SensorId = sensorInfoData[1] << 8;
                // The ID is a 16-bit little-endian value, so it lies between 0 and 65535 in the
                // int field.
                m_infoSensor.s32SensorId += sensorInfoData[0];

                // read char[]
                m_infoSensor.strSensorName = GetStringFromByte(sensorInfoData, 2, 32);

                // read Color Mode
                m_infoSensor.byColorMode = sensorInfoData[34];

                // read int ui32MaxWidth
                m_infoSensor.s32MaxWidth = sensorInfoData[39] << 24;
                m_infoSensor.s32MaxWidth += sensorInfoData[38] << 16;
                m_infoSensor.s32MaxWidth += sensorInfoData[37] << 8;
                // Width is assembled little-endian from bytes 36 to 39: for example, 0x80, 0x07,
                // 0, 0 gives 0x0780 = 1920. Height uses bytes 40 to 43 the same way.
                m_infoSensor.s32MaxWidth += sensorInfoData[36];

                // read int ui32MaxHeight
                m_infoSensor.s32MaxHeight = sensorInfoData[43] << 24;
                m_infoSensor.s32MaxHeight += sensorInfoData[42] << 16;
                m_infoSensor.s32MaxHeight += sensorInfoData[41] << 8;
                m_infoSensor.s32MaxHeight += sensorInfoData[40];

                // read bMasterGain
                m_infoSensor.bMasterGain = System.Convert.ToBoolean(sensorInfoData[44]);

                // read bRGain
                m_infoSensor.bRGain = System.Convert.ToBoolean(sensorInfoData[48]);

                // read bGGain
                m_infoSensor.bGGain = System.Convert.ToBoolean(sensorInfoData[52]);

                // read bBGain
                m_infoSensor.bBGain = System.Convert.ToBoolean(sensorInfoData[56]);

                // read bGlobShutter
                m_infoSensor.bGlobShutter = System.Convert.ToBoolean(sensorInfoData[60]);

                // read u16PixelSize
                m_infoSensor.u16PixelSize = System.Convert.ToUInt16(sensorInfoData[65] << 8);
                // The shifted high byte is at most 0xFF00, so Convert.ToUInt16 cannot overflow.
                // Adding the low byte brings the total to at most 0xFFFF.
                m_infoSensor.u16PixelSize += sensorInfoData[64];

                // convert to wapper
                sensorInfo.BlueGain = m_infoSensor.bBGain;
                sensorInfo.GreenGain = m_infoSensor.bGGain;
                sensorInfo.GlobalShutter = m_infoSensor.bGlobShutter;
                sensorInfo.MasterGain = m_infoSensor.bMasterGain;
                sensorInfo.RedGain = m_infoSensor.bRGain;
                // The color mode byte is cast directly to SensorColorMode without a range check.
                sensorInfo.SensorColorMode = (SensorColorMode)m_infoSensor.byColorMode;
                sensorInfo.MaxSize = new Size<int>(m_infoSensor.s32MaxWidth, m_infoSensor.s32MaxHeight);
                sensorInfo.PixelSize = m_infoSensor.u16PixelSize;
                sensorInfo.SensorID = m_infoSensor.s32SensorId;
                sensorInfo.SensorName = m_infoSensor.strSensorName;
            }
            return (Defines.Status)s32Ret;
        }

        /// <summary>
        /// Gets data block with information about the camera incorporated in the camera.
        /// </summary>
        /// <param name="cameraInfo">Returns a <see cref="CameraInfo"/> structure.</param>
        /// <returns></returns>
        public Defines.Status GetCameraInfo(out Types.CameraInfo cameraInfo)
        {
            int s32Ret = 0;

            // The 64-byte buffer covers: serial 0 to 11, ID 12 to 31, version 32 to 41, date text
            // 42 to 53, select byte 54, type byte 55.
            Byte[] info = new Byte[64];
            cameraInfo = new Types.CameraInfo();
            s32Ret = uEye.Interface.C.GetCameraInfo(m_CameraHandle, info);

            if (s32Ret == (int)Defines.Status.SUCCESS)
            {
                DEFINES.CAMINFO Info = new DEFINES.CAMINFO();
                Info.strSerNo = GetStringFromByte(info, 0, 12);
                Info.strId = GetStringFromByte(info, 12, 20);
                Info.strVersion = GetStringFromByte(info, 32, 10);
                Info.strDate = GetStringFromByte(info, 42, 12);
                Info.bySelect = info[54];
                Info.byType = info[55];

                // BoardType is a direct cast of the type byte; GetPeakBandwidth and
                // GetAvgBandwidth test it for Usb.
                cameraInfo.BoardType = (BoardType)Info.byType;
                cameraInfo.CameraID = Info.bySelect;
                cameraInfo.ID = Info.strId;
                cameraInfo.SerialNumber = Info.strSerNo;
                cameraInfo.Version = Info.strVersion;
                string[] m_Date;
                // The date text is split on dots into day, month and year. The 12-byte field is
                // wider than that text, so the NUL padding from GetStringFromByte ends up on the
                // year part and is trimmed next.
                m_Date = Info.strDate.Split('.');
                m_Date[2] = m_Date[2].Trim('\0');
                // DateTime takes year, month, day, so the parts go in reverse order. A field
                // without three dot-separated numbers makes this throw instead of returning a
                // status.
                cameraInfo.Date = new DateTime(System.Convert.ToInt32(m_Date[2]), System.Convert.ToInt32(m_Date[1]), System.Convert.ToInt32(m_Date[0]));   // year

            }
            return (Defines.Status)s32Ret;
        }

        /// <summary>
        /// Converts a byte array to string.
        /// </summary>
        /// <param name="pByte">The bytearray.</param>
        /// <param name="s32Start">Start position</param>
        /// <param name="s32Length">Lenght.</param>
        /// <returns>String from byte array</returns>
        private static string GetStringFromByte(byte[] pByte, int s32Start, int s32Length)
        {
            int s32Position = 0;
            // The result always has exactly s32Length characters; a range that runs past the end
            // of pByte throws IndexOutOfRangeException.
            char[] tempChar = new char[s32Length];
            for (s32Position = 0; s32Position < s32Length; s32Position++)
            {
                // Convert.ToChar maps each byte to the char with the same code, so zero bytes
                // become '\0' characters inside the string rather than ending it.
                tempChar[s32Position] = System.Convert.ToChar(pByte[s32Start + s32Position]);
            }
            string sTemp = new string(tempChar);
            return sTemp;
        }

        /// <summary>
        /// Gets information about the status of the memory you specify via its ID.
        /// </summary>
        /// <param name="s32MemId">Memory that should be checked.</param>
        /// <param name="imageInfo">Returns a <see cref="ImageInfo"/> structure</param>
        /// <returns></returns>
        public Defines.Status GetImageInfo(int s32MemId, out Types.ImageInfo imageInfo)
        {
            int s32Ret = 0;

            imageInfo = new Types.ImageInfo();
            unsafe
            {
                // The native structure lives on the stack, and its address is passed directly;
                // Marshal.SizeOf gives the byte count the native side may fill.
                DEFINES.IMAGEINFO uEyeInfo = new DEFINES.IMAGEINFO();
                DEFINES.IMAGEINFO* puEyeInfo = &uEyeInfo;
                s32Ret = uEye.Interface.C.GetImageInfo(m_CameraHandle, s32MemId, puEyeInfo, Marshal.SizeOf(uEyeInfo));
                if (s32Ret == (int)Defines.Status.SUCCESS)
                {
                    imageInfo.AOICycle = uEyeInfo.s16AOICycle;
                    imageInfo.AOIIndex = uEyeInfo.s16AOIIndex;
                    imageInfo.ImageBuffersCount = uEyeInfo.s32ImageBuffers;
                    imageInfo.ImageBuffersInUse = uEyeInfo.s32ImageBuffersInUse;
                    imageInfo.ImageSize = new Types.Size<int>(uEyeInfo.s32ImageWidth, uEyeInfo.s32ImageHeight);
                    imageInfo.FrameNumber = uEyeInfo.u64FrameNumber;
                    imageInfo.TimestampTick = uEyeInfo.u64TimestampDevice;
                    // The system timestamp fields go into the DateTime constructor, which throws
                    // ArgumentOutOfRangeException if, for example, month or day was left at 0.
                    imageInfo.TimestampSystem = new DateTime((int)uEyeInfo.TimestampSystem.u16Year, (int)uEyeInfo.TimestampSystem.u16Month, (int)uEyeInfo.TimestampSystem.u16Day, (int)uEyeInfo.TimestampSystem.u16Hour, (int)uEyeInfo.TimestampSystem.u16Minute, (int)uEyeInfo.TimestampSystem.u16Second, (int)uEyeInfo.TimestampSystem.u16Milliseconds);
                }
            }
            return (Defines.Status)s32Ret;
        }

        /// <summary>
        /// Gets information that indicated the status a progressive camera can be in.
        /// </summary>
        /// <param name="s32Info"></param>
        /// <param name="s32Value"></param>
        /// <returns></returns>
        public Defines.Status GetCameraStatus(int s32Info, out int s32Value)
        {
            int s32Ret = 0;
            // The native return is the queried value itself; the status is always the cast of 0,
            // so s32Value has to be judged on its own.
            s32Value = uEye.Interface.C.CameraStatus(m_CameraHandle, s32Info, (int)DEFINES.Get);
            return (Defines.Status)s32Ret;
        }

        /// <summary>
        /// Counters arrive as one byte block. Each is read as a 32-bit little-endian value and
        /// widened to UInt64 for the public structure.
        /// </summary>
        public Defines.Status GetCaptureStatus(out Types.CaptureStatus CaptureStatus)
        {
            int iRet = 0;
            // The 1088-byte buffer is wider than needed: the furthest counter starts at 64 + 4 *
            // 229 = 980 and ends four bytes later.
            uint u32CntWord = 1088;
            byte[] pucData = new byte[u32CntWord];
            CaptureStatus = new uEye.Types.CaptureStatus();

            // command 2: get capture status info
            iRet = uEye.Interface.C.CaptureStatus(m_CameraHandle, 2, pucData, u32CntWord);
            if (iRet == (int)Defines.Status.SUCCESS)
            {
                // Total is read at offset 0, ahead of the counter base.
                CaptureStatus.Total = (UInt64)GetLongFromByte(pucData, 0);

                // Each counter is four little-endian bytes, so the counter with index k is read at
                // the base of 64 plus 4 * k.
                Int32 s32BaseIndex = 64;

                // NoDestMem, for example, is read at 64 + 4 * 162 = 712.
                CaptureStatus.Api.NoDestMem = System.Convert.ToUInt64(GetLongFromByte(pucData, s32BaseIndex + 4 * 162));
                CaptureStatus.Api.ConversionFailed = System.Convert.ToUInt64(GetLongFromByte(pucData, s32BaseIndex + 4 * 163));
                CaptureStatus.Api.ImageLocked = System.Convert.ToUInt64(GetLongFromByte(pucData, s32BaseIndex + 4 * 165));

                CaptureStatus.Driver.OutOfBuffer = System.Convert.ToUInt64(GetLongFromByte(pucData, s32BaseIndex + 4 * 178));
                CaptureStatus.Driver.DeviceNotReady = System.Convert.ToUInt64(GetLongFromByte(pucData, s32BaseIndex + 4 * 180));

                CaptureStatus.Usb.TransferFailed = System.Convert.ToUInt64(GetLongFromByte(pucData, s32BaseIndex + 4 * 199));

                CaptureStatus.DevTimeout = System.Convert.ToUInt64(GetLongFromByte(pucData, s32BaseIndex + 4 * 214));

                CaptureStatus.Eth.BufferOverrun = System.Convert.ToUInt64(GetLongFromByte(pucData, s32BaseIndex + 4 * 228));
                CaptureStatus.Eth.MissedImages = System.Convert.ToUInt64(GetLongFromByte(pucData, s32BaseIndex + 4 * 229));
            }
            return (uEye.Defines.Status)iRet;
        }

        public Defines.Status ResetCaptureStatus()
        {
            int iRet = 0;
            // command 1: reset capture status info
            iRet = uEye.Interface.C.CaptureStatus(m_CameraHandle, 1, null, 0);
            return (uEye.Defines.Status)iRet;
        }

        public Defines.Status SetEnableErrorReport(bool bEnable)
        {
            int iRet = 0;

            // true maps to 1 and false to 0 for the native call, whose result is returned as the
            // status.
            int iEnable = bEnable ? 1 : 0;
            iRet = uEye.Interface.C.SetErrorReport(m_CameraHandle, iEnable);
            return (uEye.Defines.Status)iRet;
        }

        public Defines.Status GetEnableErrorReport(out bool bEnable)
        {
            int iRet = 0;
            Int32 iErrorReport = 0;
            // Passing DEFINES.Get queries rather than sets; the return is the current setting, not
            // a status.
            iErrorReport = uEye.Interface.C.SetErrorReport(m_CameraHandle, (int)DEFINES.Get);

            // Only 1 counts as enabled; any other return gives false, while the status stays the
            // cast of 0.
            if (iErrorReport == 1)
            {
                bEnable = true;
            }
            else
            {
                bEnable = false;
            }
            return (uEye.Defines.Status)iRet;
        }

        /// <summary>
        /// Reads the error code and message from the native layer; on failure both outputs keep
        /// their initial 0 and null.
        /// </summary>
        public Defines.Status GetLastError(out Int32 s32Error, out String strText)
        {
            int iRet = 0;
            Int32 s32Err = 0;
            s32Error = 0;
            strText = null;

            sbyte pzcText;
            unsafe
            {
                // zcText first points at the local pzcText. The native call receives the address
                // of zcText, so it can replace it with a pointer to its own message text.
                sbyte* zcText = &pzcText;
                iRet = uEye.Interface.C.GetError(m_CameraHandle, &s32Err, (char**)&zcText);

                if (iRet == (int)Defines.Status.SUCCESS)
                {
                    s32Error = s32Err;
                    // new string(sbyte*) reads bytes up to the first zero byte at wherever zcText
                    // now points.
                    strText = new string(zcText);
                }
            }
            return (uEye.Defines.Status)iRet;
        }

        // helper functions for capture status
        private Int64 GetLongFromByte(byte[] pByte, Int32 s32Start)
        {
            // Combines four bytes little-endian into an Int64: bytes 0x10, 0x27, 0, 0 give 0x2710
            // = 10000.
            Int64 s64Low = pByte[s32Start + 0];
            Int64 s64High1 = pByte[s32Start + 1] << 8;
            Int64 s64High2 = pByte[s32Start + 2] << 16;
            Int64 s64High3 = pByte[s32Start + 3] << 24;

            Int64 s64return = s64Low + s64High1 + s64High2 + s64High3;
            return s64return;
        }

        private void SaveLongInByte(byte[] pByte, Int32 s32Start, Int64 s64Number)
        {
            pByte[s32Start + 0] = (byte)(s64Number & 0xFF);          //low byte
            pByte[s32Start + 1] = (byte)((s64Number & 0xFF00) >> 8);     // byte 2
            pByte[s32Start + 2] = (byte)((s64Number & 0xFF0000) >> 16);    // byte 3
            pByte[s32Start + 3] = (byte)((s64Number & 0xFF000000) >> 24);    // high byte
        }

        /// <summary>
        /// Gets the speed of the USB 2.0 interface of the uEye camera used.
        /// </summary>
        /// <param name="s32Value">Returns speed of the USB 2.0 interface.</param>
        /// <returns></returns>
        public Defines.Status GetBusSpeed(out int s32Value)
        {
            int s32Ret = 0;
            // The native return is the speed value itself; the status is always the cast of 0.
            s32Value = uEye.Interface.C.GetBusSpeed(m_CameraHandle);
            return (Defines.Status)s32Ret;
        }

        /// <summary>
        /// Determines the usage of the USB interface by the data flow of the camera(s) that is currently selected.
        /// </summary>
        /// <param name="s32Value">Returns the actual value of the USB usage in LSB.</param>
        /// <returns></returns>
        public Defines.Status GetUsedBandwidth(out int s32Value)
        {
            int s32Ret = 0;
            // As with GetBusSpeed, the native return is the value, and the status is always the
            // cast of 0.
            s32Value = uEye.Interface.C.GetUsedBandwidth(m_CameraHandle);
            return (Defines.Status)s32Ret;
        }

        /// <summary>
        /// Calculates the peak bandwidth in bytes/second for current camera settings.
        /// </summary>
        /// <param name="f64Value">Return the calculted value for the current camera settings. </param>
        /// <returns></returns>
        public Defines.Status GetPeakBandwidth(out double f64Value)
        {
            // Each query below returns early on failure, so f64Value stays 0 unless every step
            // succeeds.
            Defines.Status s32Ret = Defines.Status.SUCCESS;
            f64Value = 0;
            int s32BytesPerPixel = 0;

            // Both helpers take this object's handle by reference, so they query the same camera.
            ColorConverter ColorConverter = new ColorConverter(ref m_CameraHandle);
            PixelFormat PixelFormat = new PixelFormat(ref m_CameraHandle);

            Defines.ColorMode colorMode;
            // The color mode is read first because the converter query below is keyed by it.
            s32Ret = PixelFormat.Get(out colorMode);
            if (s32Ret != Defines.Status.SUCCESS)
            {
                return s32Ret;
            }

            Defines.ColorConvertMode convMode;
            s32Ret = ColorConverter.Get(colorMode, out convMode);
            if (s32Ret != Defines.Status.SUCCESS)
            {
                return s32Ret;
            }

            // Camera info is needed only for its BoardType, which drives both the MONO12 case and
            // the multiplier.
            Types.CameraInfo infoCamera;
            s32Ret = this.GetCameraInfo(out infoCamera);
            if (s32Ret != Defines.Status.SUCCESS)
            {
                return s32Ret;
            }

            // Without Hardware3X3 conversion, the rate counts raw sensor data: 2 bytes for MONO12
            // when BoardType equals Usb exactly, otherwise 1. With Hardware3X3, the pixel format's
            // own bytes per pixel is used.
            if (convMode != Defines.ColorConvertMode.Hardware3X3)
            {
                //For MONO12 on USB there is no RAW12-API so we have 16 bit per pixel
                if ((colorMode == Defines.ColorMode.MONO12) && (infoCamera.BoardType == Defines.BoardType.Usb))
                {
                    s32BytesPerPixel = 2;
                }
                else
                {
                    s32BytesPerPixel = 1;
                }
            }
            else
            {
                s32BytesPerPixel = PixelFormat.GetBytesPerPixel();
            }

            if (colorMode == Defines.ColorMode.CBYCRY_PACKED)
            {
                // Packed CBYCRY doubles the bytes per pixel after that choice, even when the value
                // came from GetBytesPerPixel.
                s32BytesPerPixel *= 2;
            }

            //Get pixel clock
            Timing Timing = new Timing(ref m_CameraHandle);
            int s32PixelClock;

            // The pixel clock is the only rate used here; AOI size and frame rate play no part in
            // the peak figure.
            s32Ret = Timing.PixelClock.Get(out s32PixelClock);

            if (s32Ret != Defines.Status.SUCCESS)
            {
                return s32Ret;
            }

            //Calculate bandwidth
            if ((infoCamera.BoardType & Defines.BoardType.Usb) == Defines.BoardType.Usb)
            {
                // The Usb bit is tested with a mask. For example, pixel clock 40, USB and 1 byte
                // per pixel give 40 * 1.16 * 1 = 46.4.
                f64Value = s32PixelClock * 1.16 * s32BytesPerPixel;
            }
            else
            {
                // Any board type without the Usb bit uses 1.035 instead: the same pixel clock 40
                // at 1 byte per pixel gives 41.4.
                f64Value = s32PixelClock * 1.035 * s32BytesPerPixel;
            }

            return s32Ret;
        }

        /// <summary>
        /// Calculates the average bandwidth for current camera settings.
        /// </summary>
        /// <param name="f64Value">Return the calculted value for the current camera settings. </param>
        /// <returns></returns>
        public Defines.Status GetAvgBandwidth(out double f64Value)
        {
            // As in GetPeakBandwidth, each failed query returns early and leaves f64Value at 0.
            Defines.Status s32Ret = Defines.Status.SUCCESS;
            f64Value = 0;

            // The AOI rectangle from Size, on the shared handle, supplies the per-frame pixel
            // count as Width times Height.
            Size EngineSize = new Size(ref m_CameraHandle);
            System.Drawing.Rectangle rect;

            s32Ret = EngineSize.AOI.Get(out rect);
            if (s32Ret != Defines.Status.SUCCESS)
            {
                return s32Ret;
            }

            Timing Timing = new Timing(ref m_CameraHandle);

            double dFrameRate;
            s32Ret = Timing.Framerate.Get(out dFrameRate);

            if (s32Ret != Defines.Status.SUCCESS)
            {
                return s32Ret;
            }


            Types.Range<Double> framerateRange;
            // The range is fetched only to validate the frame rate read just before.
            s32Ret = Timing.Framerate.GetFrameRateRange(out framerateRange);
            if (s32Ret != Defines.Status.SUCCESS)
            {
                return s32Ret;
            }


            // A frame rate outside the reported range is replaced by 0, which makes the result 0
            // while the status still reports success.
            if ((dFrameRate < framerateRange.Minimum) || (dFrameRate > framerateRange.Maximum))
            {
                dFrameRate = 0;
            }

            Types.CameraInfo infoCamera;
            s32Ret = this.GetCameraInfo(out infoCamera);
            if (s32Ret != Defines.Status.SUCCESS)
            {
                return s32Ret;
            }

            ColorConverter ColorConverter = new ColorConverter(ref m_CameraHandle);
            PixelFormat PixelFormat = new PixelFormat(ref m_CameraHandle);

            Defines.ColorMode colorMode;
            s32Ret = PixelFormat.Get(out colorMode);
            if (s32Ret != Defines.Status.SUCCESS)
            {
                return s32Ret;
            }

            Defines.ColorConvertMode convMode;
            s32Ret = ColorConverter.Get(colorMode, out convMode);
            if (s32Ret != Defines.Status.SUCCESS)
            {
                return s32Ret;
            }

            int s32BytesPerPixel = 0;

            // Same bytes-per-pixel rule as GetPeakBandwidth: 2 for MONO12 when BoardType equals
            // Usb, 1 otherwise, or GetBytesPerPixel under Hardware3X3.
            if (convMode != Defines.ColorConvertMode.Hardware3X3)
            {
                //For MONO12 on USB there is no RAW12-API so we have 16 bit per pixel
                if ((colorMode == Defines.ColorMode.MONO12) && (infoCamera.BoardType == Defines.BoardType.Usb))
                {
                    s32BytesPerPixel = 2;

                }
                else
                {
                    s32BytesPerPixel = 1;

                }
            }
            else
            {
                s32BytesPerPixel = PixelFormat.GetBytesPerPixel();
            }

            //Calculate bandwidth
            if ((infoCamera.BoardType & Defines.BoardType.Usb) == Defines.BoardType.Usb)
            {
                // Example: a 640 x 480 AOI at 10 frames per second, USB and 1 byte per pixel give
                // 640 * 480 * 10 * 1.16 = 3,563,520 before scaling.
                f64Value = rect.Width * rect.Height * dFrameRate * 1.16 * s32BytesPerPixel;
            }
            else
            {
                f64Value = rect.Width * rect.Height * dFrameRate * 1.035 * s32BytesPerPixel;
            }
            if (colorMode == Defines.ColorMode.CBYCRY_PACKED)
            {
                // Here packed CBYCRY doubles the finished product instead of the bytes per pixel,
                // which applies the same factor of 2.
                f64Value = f64Value * 2;
            }

            // Dividing by 1024 * 1024 turns the example's 3,563,520 into about 3.40.
            f64Value = f64Value / (1024.0 * 1024.0);
            return s32Ret;
        }

        #endregion API
    }
}
