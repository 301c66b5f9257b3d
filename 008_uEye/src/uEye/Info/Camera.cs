/*
 * Wraps the native uEye interface for camera discovery and device queries, decodes the raw byte
 * buffers it fills into managed structures, and relays device-change notifications as two static
 * events. EnableMessage starts DeviceChangeNotifier and attaches MessageHandler, which turns the
 * message's WParam into EventNewDevice or EventDeviceRemoved. GetCameraList first calls
 * GetNumberOfDevices to size a buffer, writes a count header with SaveLongInByte, and reads each
 * entry back through GetLongFromByte and GetStringFromByte. Both GetDeviceInfo overloads fetch the
 * same 640-byte block with the same command; the first picks two fields, the other walks it field
 * by field. The only shared state is the m_bEnabled flag.
 */
using System;
using uEye.Types;
using uEye.Defines;
using uEye.Types.ETH;
using uEye.Interface;
using System.Windows.Forms;

namespace uEye.Info
{
    using Convert = global::System.Convert;
    /// <summary>
    /// Every member is static, so the class is used without creating instances.
    /// </summary>
    public class Camera
    {
        /// <summary>
        /// Records whether the notifier is running; EnableMessage compares against it so that a
        /// repeated call with the same value does nothing.
        /// </summary>
        private static bool m_bEnabled = false;

        #region sEvent
        /// <summary>
        /// fires if a new camera is connected
        /// </summary>
        public static event EventHandler EventNewDevice;
        /// <summary>
        /// fires if a camera was disconnected
        /// </summary>
        public static event EventHandler EventDeviceRemoved;
        /// <summary>
        /// Enables / disables firing EventNewDevice & EventDeviceRemoved
        /// </summary>
        /// <param name="bEnable">Enable</param>
        public static void EnableMessage(bool bEnable)
        {
            // Only a change of state reaches the notifier, so enabling twice in a row starts it
            // once and disabling while already off does not call Stop.
            if (m_bEnabled != bEnable)
            {
                if (bEnable)
                {
                    // The flag is set before Start so that it matches the requested state even
                    // while the notifier is starting.
                    m_bEnabled = true;
                    DeviceChangeNotifier.Start();
                    DeviceChangeNotifier.DeviceNotify += new uEye.DeviceChangeNotifier.DeviceNotifyDelegate(MessageHandler);
                }
                else
                {
                    m_bEnabled = false;
                    DeviceChangeNotifier.Stop();
                }

            }
        }

        /// <summary>
        /// Receives the messages that DeviceChangeNotifier passes on; only WParam is inspected, and
        /// any value other than 4097 or 4098 is ignored.
        /// </summary>
        private static void MessageHandler(Message msg)
        {
            IntPtr wParam;
            wParam = msg.WParam;
            // The handler is static, so both events are raised with a null sender and
            // EventArgs.Empty; subscribers cannot tell which camera changed.
            switch (wParam.ToInt32())
            {
                case 4097:
                    // The null test is needed because raising an event that has no subscribers
                    // would throw a NullReferenceException.
                    if (EventDeviceRemoved != null)
                        EventDeviceRemoved(null, EventArgs.Empty);
                    break;

                // A WParam of 4098 raises EventNewDevice, mirroring the 4097 case above.
                case 4098:
                    if (EventNewDevice != null)
                        EventNewDevice(null, EventArgs.Empty);

                    break;

            }

        }
        #endregion

        /// <summary>
        /// Returns a list of all connected cameras
        /// </summary>
        /// <param name="CameraList">array of  CAMERA_INFORMATION for each connected camera</param>
        /// <returns></returns>
        public static Status GetCameraList(out CameraInformation[] CameraList)
        {
            // Ret holds only the result of the count query; the final return value comes from
            // s32Res.
            Status Ret = Status.SUCCESS;
            int s32Res = 0;
            long s64Length = 0;
            long s64Count = 0;
            int c32NumCams;
            // The count query decides the buffer size; if it fails, CameraList is set to null and
            // that status is returned without calling the list function.
            Ret = GetNumberOfDevices(out c32NumCams);
            if (Ret != Status.SUCCESS)
            {
                CameraList = null;
                return Ret;
            }
            s64Count = c32NumCams;
            // The array is sized from the count before the list call, so its length stays fixed
            // even if fewer entries are filled later.
            CameraList = new CameraInformation[c32NumCams];
            // first 4 byte contain the number of cams so we have to allocate 4 bytes more than """sizeof(CAMERA_INFORMATION) * count"""   
            if (s64Count != 0)
            {
                // For 2 cameras the buffer is 4 + 2 * 112 = 228 bytes, with entry 0 at bytes 4–115
                // and entry 1 at bytes 116–227.
                s64Length = 4 + s64Count * 112; //112 is the length of CAMERA_INFORMATION composed of UNIT32 &  char shSerNo[16] &  char Model[16]  &  DWORD dwStatus 
                byte[] pByte = new byte[s64Length];
                // The requested count goes into the header little-endian, so a count of 2 becomes
                // the bytes 02 00 00 00.
                SaveLongInByte(pByte, 0, s64Count);
                // With zero cameras this call is skipped, s32Res keeps its initial 0, and an empty
                // array comes back with (Status)0.
                s32Res = uEye.Interface.C.GetCameraList(pByte);

                // If the native call fails, CameraList is still the allocated array with default
                // entries and the failing status is returned.
                if (s32Res == (int)Status.SUCCESS)
                {
                    // The header is read back after the call, so the loop runs over the count the
                    // native side wrote, at most the count asked for. If a camera was unplugged
                    // in between, the tail of CameraList stays at default values.
                    s64Count = Math.Min(GetLongFromByte(pByte, 0), s64Count);
                    for (int s32Counter = 0; s32Counter < s64Count; s32Counter++)
                    {
                        // Field offsets are the 4-byte header plus the entry's start; for index 1,
                        // s32Pos is 112, so CameraID is read at 116 and Model at 148.
                        int s32Pos = s32Counter * 112;
                        CameraList[s32Counter].CameraID = GetLongFromByte(pByte, 4 + s32Pos);
                        CameraList[s32Counter].DeviceID = GetLongFromByte(pByte, 8 + s32Pos);
                        CameraList[s32Counter].SensorID = GetLongFromByte(pByte, 12 + s32Pos);
                        // InUse is true only when the stored value is exactly 1; any other value,
                        // 2 included, gives false.
                        CameraList[s32Counter].InUse = GetLongFromByte(pByte, 16 + s32Pos) == 1 ? true : false;
                        // Both strings are always 16 characters long, because GetStringFromByte
                        // does not stop at a zero byte and keeps any trailing zeros as '\0'
                        // characters.
                        CameraList[s32Counter].SerialNumber = GetStringFromByte(pByte, 20 + s32Pos, 16);
                        CameraList[s32Counter].Model = GetStringFromByte(pByte, 36 + s32Pos, 16);
                        // Status sits at byte 48 of the entry and is the last field read; the
                        // bytes after it, up to the next entry, are not decoded.
                        CameraList[s32Counter].Status = GetLongFromByte(pByte, 52 + s32Pos);
                    }
                }
            }
            // The native list result is returned unchanged, also when it is a failure code.
            return ((Status)s32Res);
        }
        /// <summary>
        /// Converts the buffer to a 64 bit signed integer starting at defined offset
        /// </summary>
        /// <param name="pByte">The buffer containing the bytes</param>
        /// <param name="s32Start">The index pos of the first byte </param>
        /// <returns>The converted value as a long </returns>
        private static Int64 GetLongFromByte(byte[] pByte, Int32 s32Start)
        {
            // Assembles four bytes least significant first, so 70 00 00 00 gives 112 and 01 02 00
            // 00 gives 513; only four bytes are read despite the 64-bit return type, and s32Start
            // + 3 must lie inside the buffer.
            Int64 number = pByte[s32Start + 0];
            Int64 add1 = pByte[s32Start + 1] << 8;
            Int64 add2 = pByte[s32Start + 2] << 16;
            Int64 add3 = pByte[s32Start + 3] << 24;
            Int64 ret = number + add1 + add2 + add3;

            return ret;
        }
        /// <summary>
        /// Saves a 64 bit signed integer in the given buffer, starting at the defined offset
        /// </summary>
        /// <param name="pByte">Buffer to store the values</param>
        /// <param name="s32Start">The index pos of the first byte</param>
        /// <param name="s64Number">The value to write in the byte buffer</param>
        private static void SaveLongInByte(byte[] pByte, Int32 s32Start, Int64 s64Number)
        {

            // Writes only the low 32 bits, least significant byte first, and drops any higher
            // bits; for a small count such as 3 it writes 03 00 00 00, which GetLongFromByte reads
            // back as 3.
            pByte[s32Start + 0] = (byte)(s64Number & 0x00000000000000FFL);
            pByte[s32Start + 1] = (byte)((s64Number & 0x000000000000FF00L) >> 8);
            pByte[s32Start + 2] = (byte)((s64Number & 0x0000000000FF0000L) >> 16);
            pByte[s32Start + 3] = (byte)((s64Number & 0x00000000FF000000L) >> 24);

        }
        /// <summary>
        /// Converts the given byte-buffer to a string, starting at the given index
        /// </summary>
        /// <param name="pByte">buffer to be converted</param>
        /// <param name="s32Start"> index of first character</param>
        /// <param name="s32Length"> length of string</param>
        /// <returns></returns>
        private static String GetStringFromByte(byte[] pByte, Int32 s32Start, Int32 s32Length)
        {
            // Each byte becomes the char with the same code (0–255), and a zero byte does not end
            // the string; reading past the buffer end throws IndexOutOfRangeException.
            int s32Counter = 0;
            char[] ch = new char[s32Length];
            for (s32Counter = 0; s32Counter < s32Length; s32Counter++)
                ch[s32Counter] = Convert.ToChar(pByte[s32Start + s32Counter]);

            // Because each char code equals its byte, callers can cast characters back to byte to
            // recover raw octets, as the MAC address conversions below do.
            String s = new String(ch);
            return s;
        }
        /// <summary>
        /// returns a DeviceInformation struct, containing DeviceInfoHeartbeat and DeviceInfoControl
        /// </summary>
        /// <param name="s32DeviceID">uEye USB Device ID</param>
        /// <param name="Info">returned structure </param>
        /// <returns></returns>
        public static Status GetDeviceInfo(Int32 s32DeviceID, out uEye.Types.DeviceInformation Info)
        {
            Int32 s32Result = 0;


            // The command and the 640-byte length are the same as in the ETH overload, so both
            // read the same block layout.
            const UInt32 u32Command = 0x02010001;
            const UInt32 u32Length = 640;
            byte[] pubDeviceInfo = new byte[(Int64)u32Length];
            // Info is assigned before the call so that the out parameter holds a default structure
            // when the call fails.
            Info = new uEye.Types.DeviceInformation();

            // The device ID is passed with 0x8000 ORed in, so ID 3 becomes 0x8003; the ETH
            // overload does the same.
            s32Result = uEye.Interface.C.GetDeviceInfo(s32DeviceID | 0x8000, u32Command, pubDeviceInfo, u32Length);
            if (s32Result == (Int32)Status.SUCCESS)
            {

                uEye.Types.DeviceInformation sInfo = new uEye.Types.DeviceInformation();
                DeviceInfoHeartbeat sInfoHeatBeat = new DeviceInfoHeartbeat();
                uEye.Types.DeviceInfoControl sInfoControl = new uEye.Types.DeviceInfoControl();

                // Offsets 36 and 248 are the positions the ETH overload decodes as heartbeat
                // temperature and control device ID; BitConverter uses the host's byte order,
                // while the ETH overload assembles the same bytes explicitly least significant
                // first.
                sInfoHeatBeat.Temperature = BitConverter.ToInt16(pubDeviceInfo, 36);
                sInfoControl.DeviceID = BitConverter.ToInt32(pubDeviceInfo, 248);
                sInfo.DeviceInfoHeartbeat = sInfoHeatBeat;
                sInfo.DeviceInfoControl = sInfoControl;
                Info = sInfo;

            }

            return ((Status)s32Result);
        }

        /// <summary>
        /// Returns the device information of a uEye ETH device identified by its device ID.
        /// </summary>
        /// <param name="s32DeviceID">uEye USB Device ID</param>
        /// <param name="EthInfo">returned structure containing device information</param>
        /// <returns></returns>
        public static Status GetDeviceInfo(Int32 s32DeviceID, out uEye.Types.ETH.DeviceInformation EthInfo)
        {
            Int32 s32Result = 0;
            const UInt32 u32Command = 0x02010001;
            const UInt32 u32Length = 640;
            Int32 s32Counter = 0;
            byte[] pubDeviceInfo = new byte[(Int64)u32Length];
            // The raw structure receives the decoded fields first, and they are then copied into
            // the managed types returned to the caller.
            DEFINES.ETH_DEVICE_INFO sDeviceInfo = new DEFINES.ETH_DEVICE_INFO();
            // EthInfo is assigned up front so that the out parameter holds a default instance if
            // the native call fails.
            EthInfo = new uEye.Types.ETH.DeviceInformation();

            s32Result = uEye.Interface.C.GetDeviceInfo(s32DeviceID | 0x8000, u32Command, pubDeviceInfo, u32Length);
            if (s32Result == (Int32)Status.SUCCESS)
            {
                // Heartbeat Information:
                s32Counter = 0;
                // The heartbeat block starts at byte 0 and s32Counter advances by each field's
                // size, so every read depends on the sizes before it; inserting or removing a step
                // shifts all later heartbeat fields. The serial number is bytes 0–11.
                sDeviceInfo.InfoDevHeartbeat.strAbySerialNumber = GetStringFromByte(pubDeviceInfo, s32Counter, 12);
                s32Counter += 12;
                sDeviceInfo.InfoDevHeartbeat.byDeviceType = pubDeviceInfo[s32Counter];
                s32Counter += sizeof(Byte);
                sDeviceInfo.InfoDevHeartbeat.byCameraID = pubDeviceInfo[s32Counter];
                s32Counter += sizeof(Byte);
                // Sixteen-bit fields are little-endian: bytes 14 and 15 of 2A 01 give 0x012A =
                // 298.
                sDeviceInfo.InfoDevHeartbeat.u16SensorID = (ushort)((pubDeviceInfo[s32Counter + 1] << 8) + pubDeviceInfo[s32Counter]);
                s32Counter += 2;
                sDeviceInfo.InfoDevHeartbeat.u16SizeImgMem_MB = (ushort)((pubDeviceInfo[s32Counter + 1] << 8) + pubDeviceInfo[s32Counter]);
                s32Counter += 2;
                // Bytes 18–19 are skipped without being decoded, so the starter firmware version
                // lands at 20–23.
                s32Counter += 2;
                // Each byte is cast to uint before shifting so the top byte cannot produce a
                // negative int; bytes 01 00 00 00 give 1.
                sDeviceInfo.InfoDevHeartbeat.u32VerStarterFirmware = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                    + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                sDeviceInfo.InfoDevHeartbeat.u32VerRuntimeFirmware = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                    + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                sDeviceInfo.InfoDevHeartbeat.u32Status = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                    + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                // Bytes 32–35 are skipped, which puts the temperature at offset 36, the same
                // offset the USB overload reads.
                s32Counter += 4;
                sDeviceInfo.InfoDevHeartbeat.u16Temperature = (ushort)((pubDeviceInfo[s32Counter + 1] << 8) + pubDeviceInfo[s32Counter]);
                s32Counter += 2;
                sDeviceInfo.InfoDevHeartbeat.u16LinkSpeed_Mb = (ushort)((pubDeviceInfo[s32Counter + 1] << 8) + pubDeviceInfo[s32Counter]);
                s32Counter += 2;
                // The device MAC is bytes 40–45, kept as a six-character string and turned back
                // into bytes when MacAddr is filled.
                sDeviceInfo.InfoDevHeartbeat.MacDevice.abyOctet = GetStringFromByte(pubDeviceInfo, s32Counter, 6);
                s32Counter += 6;
                sDeviceInfo.InfoDevHeartbeat.u16ComportOffset = (ushort)((pubDeviceInfo[s32Counter + 1] << 8) + pubDeviceInfo[s32Counter]);
                s32Counter += 2;
                // The persistent IP address is bytes 48–51; for C0 A8 00 0A the uint is
                // 0x0A00A8C0, which IPAddress later shows as 192.168.0.10.
                sDeviceInfo.InfoDevHeartbeat.IpcfgPersistentIpCfg.IpAddress.u16Addr = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                                    + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                                    + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                                    + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                sDeviceInfo.InfoDevHeartbeat.IpcfgPersistentIpCfg.IpSubnetmask.u16Addr = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                                        + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                                        + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                                        + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                // Bytes 56–59 are skipped; the current address and subnet follow at 60 and 64.
                s32Counter += 4;
                sDeviceInfo.InfoDevHeartbeat.IpcfgCurrentIpCfg.IpAddress.u16Addr = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                                    + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                                    + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                                    + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                sDeviceInfo.InfoDevHeartbeat.IpcfgCurrentIpCfg.IpSubnetmask.u16Addr = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                                        + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                                        + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                                        + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                // Bytes 68–71 are skipped, so the paired host MAC is bytes 72–77, and the two
                // bytes after it are skipped as well.
                s32Counter += 4;
                sDeviceInfo.InfoDevHeartbeat.MacPairedHost.abyOctet = GetStringFromByte(pubDeviceInfo, s32Counter, 6);
                s32Counter += 6;
                s32Counter += 2;
                // The paired host IP is at 80, followed by the auto-config range begin at 84 and
                // end at 88.
                sDeviceInfo.InfoDevHeartbeat.IpPairedHostIp.u16Addr = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                        + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                        + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                        + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                sDeviceInfo.InfoDevHeartbeat.IpAutoCfgIpRangeBegin.u16Addr = (((uint)(pubDeviceInfo[s32Counter + 3]) << 24)
                                                                            + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                            + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                            + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                sDeviceInfo.InfoDevHeartbeat.IpAutoCfgIpRangeEnd.u16Addr = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                            + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                            + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                            + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                // The user space field, bytes 92–99, is the last heartbeat read; bytes 100–247 are
                // not decoded.
                sDeviceInfo.InfoDevHeartbeat.strAbyUserSpace = GetStringFromByte(pubDeviceInfo, s32Counter, 8);



                // Control Information:
                s32Counter = 248;
                // The control block is read from the fixed offset 248 rather than from where the
                // heartbeat walk ended, so changes above do not move it: device ID 248–251,
                // control status 252–255.
                sDeviceInfo.InfoDevControl.u32DeviceID = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                    + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                sDeviceInfo.InfoDevControl.u32ControlStatus = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                    + pubDeviceInfo[s32Counter]);


                // Adapter Information:
                s32Counter = 400;
                // The adapter block starts at the fixed offset 400: ID at 400–403, 404–407
                // skipped, IP at 408, subnet at 412, 416–419 skipped, MAC 420–425, 426–427
                // skipped.
                sDeviceInfo.InfoAdapter.u32AdapterID = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                    + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                s32Counter += 4;
                sDeviceInfo.InfoAdapter.Ethcfg.Ipcfg.IpAddress.u16Addr = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                        + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                        + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                        + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                sDeviceInfo.InfoAdapter.Ethcfg.Ipcfg.IpSubnetmask.u16Addr = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                            + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                            + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                            + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                s32Counter += 4;
                sDeviceInfo.InfoAdapter.Ethcfg.Mac.abyOctet = GetStringFromByte(pubDeviceInfo, s32Counter, 6);
                s32Counter += 6;
                s32Counter += 2;
                // The DHCP flag is the first byte of a 4-byte field at 428; any nonzero byte gives
                // true, and the counter moves on by four to 432.
                sDeviceInfo.InfoAdapter.bIsEnabledDHCP = Convert.ToBoolean(pubDeviceInfo[s32Counter]);
                s32Counter += sizeof(UInt32);
                // The auto-config range is read at 432 and 436, and bytes 440–443 are skipped.
                sDeviceInfo.InfoAdapter.AutoCfgIp.IpAutoCfgIpRangeBegin.u16Addr = (((uint)(pubDeviceInfo[s32Counter + 3]) << 24)
                                                                                + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                                + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                                + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                sDeviceInfo.InfoAdapter.AutoCfgIp.IpAutoCfgIpRangeEnd.u16Addr = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                            + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                            + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                            + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                s32Counter += 4;
                // The range-valid flag at 444 follows the DHCP pattern, after which the known and
                // paired device counts are read at 448 and 452 and the packet filter at 456–457.
                sDeviceInfo.InfoAdapter.bIsValidAutoCfgIpRange = Convert.ToBoolean(pubDeviceInfo[s32Counter]);
                s32Counter += sizeof(UInt32);
                sDeviceInfo.InfoAdapter.u32CntDevicesKnown = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                    + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                sDeviceInfo.InfoAdapter.u32CntDevicesPaired = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                    + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                sDeviceInfo.InfoAdapter.u16PacketFilter = (ushort)((pubDeviceInfo[s32Counter + 1] << 8) + pubDeviceInfo[s32Counter]);


                // Driver Information:
                s32Counter = 560;
                // The driver block starts at the fixed offset 560, with the minimum starter
                // version at 560–563 and the maximum at 564–567; every read ends before byte 640.
                sDeviceInfo.InfoDriver.u32MinVerStarterFirmware = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                    + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                    + pubDeviceInfo[s32Counter]);
                s32Counter += 4;
                sDeviceInfo.InfoDriver.u32MaxVerStarterFirmware = (((uint)pubDeviceInfo[s32Counter + 3] << 24)
                                                                  + ((uint)pubDeviceInfo[s32Counter + 2] << 16)
                                                                  + ((uint)pubDeviceInfo[s32Counter + 1] << 8)
                                                                  + pubDeviceInfo[s32Counter]);


                // copy to outgoing structure & write out:
                AutoConfigIPSetup sAutoConfigIPSetup = new AutoConfigIPSetup();
                // Written with global:: because inside uEye.Info the name System resolves to the
                // sibling static class; IPAddress(long) takes the first octet from the lowest
                // byte, so the in-buffer byte order gives the dotted order.
                sAutoConfigIPSetup.AddressRangeBegin = new global::System.Net.IPAddress(sDeviceInfo.InfoAdapter.AutoCfgIp.IpAutoCfgIpRangeBegin.u16Addr);
                sAutoConfigIPSetup.AddressRangeEnd = new global::System.Net.IPAddress(sDeviceInfo.InfoAdapter.AutoCfgIp.IpAutoCfgIpRangeEnd.u16Addr);

                AdapterInformation sAdpInfo = new AdapterInformation();
                sAdpInfo.AutoConfigIPSetup = sAutoConfigIPSetup;
                sAdpInfo.EnabledDHCP = sDeviceInfo.InfoAdapter.bIsEnabledDHCP;
                sAdpInfo.ValidAutoConfigIpRange = sDeviceInfo.InfoAdapter.bIsValidAutoCfgIpRange;
                IpConfiguration ipCfg = new IpConfiguration();
                ipCfg.Address = new global::System.Net.IPAddress(sDeviceInfo.InfoAdapter.Ethcfg.Ipcfg.IpAddress.u16Addr);
                ipCfg.Subnetmask = new global::System.Net.IPAddress(sDeviceInfo.InfoAdapter.Ethcfg.Ipcfg.IpSubnetmask.u16Addr);
                // Each MAC character is cast back to byte, which recovers the original octet
                // because GetStringFromByte kept the byte value as the char code.
                sAdpInfo.EthernetConfiguration = new EthernetConfiguration()
                {
                    IpConfiguration = ipCfg,
                    MacAddress = new MacAddr((byte)sDeviceInfo.InfoAdapter.Ethcfg.Mac.abyOctet[0],
                                             (byte)sDeviceInfo.InfoAdapter.Ethcfg.Mac.abyOctet[1],
                                             (byte)sDeviceInfo.InfoAdapter.Ethcfg.Mac.abyOctet[2],
                                             (byte)sDeviceInfo.InfoAdapter.Ethcfg.Mac.abyOctet[3],
                                             (byte)sDeviceInfo.InfoAdapter.Ethcfg.Mac.abyOctet[4],
                                             (byte)sDeviceInfo.InfoAdapter.Ethcfg.Mac.abyOctet[5])
                };
                sAdpInfo.AdapterID = sDeviceInfo.InfoAdapter.u32AdapterID;
                sAdpInfo.CntDevicesKnown = sDeviceInfo.InfoAdapter.u32CntDevicesKnown;
                sAdpInfo.CntDevicesPaired = sDeviceInfo.InfoAdapter.u32CntDevicesPaired;
                // The raw 16-bit value is cast straight to PacketFilter, so a value with no named
                // member is kept as a plain number.
                sAdpInfo.PacketFilter = (PacketFilter)sDeviceInfo.InfoAdapter.u16PacketFilter;
                EthInfo.AdapterInformation = sAdpInfo;


                uEye.Types.ETH.DeviceInfoControl sDevInfoControl = new uEye.Types.ETH.DeviceInfoControl();
                sDevInfoControl.ControlStatus = sDeviceInfo.InfoDevControl.u32ControlStatus;
                sDevInfoControl.DeviceID = sDeviceInfo.InfoDevControl.u32DeviceID;

                DeviceHeartbeat sDevHeartbeat = new DeviceHeartbeat();
                // The raw byte is cast directly to CameraType without a range check.
                sDevHeartbeat.deviceType = (CameraType)sDeviceInfo.InfoDevHeartbeat.byDeviceType;
                // These come from the heartbeat range at 84 and 88, not from the adapter range at
                // 432 and 436 used above.
                sDevHeartbeat.IpRangeBegin = new global::System.Net.IPAddress(sDeviceInfo.InfoDevHeartbeat.IpAutoCfgIpRangeBegin.u16Addr);
                sDevHeartbeat.IpRangeEnd = new global::System.Net.IPAddress(sDeviceInfo.InfoDevHeartbeat.IpAutoCfgIpRangeEnd.u16Addr);
                IpConfiguration _IpConfiguration = new IpConfiguration();
                // The current configuration comes from offsets 60 and 64; the persistent one set
                // below comes from 48 and 52.
                _IpConfiguration.Address = new global::System.Net.IPAddress(sDeviceInfo.InfoDevHeartbeat.IpcfgCurrentIpCfg.IpAddress.u16Addr);
                _IpConfiguration.Subnetmask = new global::System.Net.IPAddress(sDeviceInfo.InfoDevHeartbeat.IpcfgCurrentIpCfg.IpSubnetmask.u16Addr);
                sDevHeartbeat.CurrentIpConfiguration = _IpConfiguration;
                sDevHeartbeat.PersistentIpConfiguration = new IpConfiguration()
                {
                    Address = new global::System.Net.IPAddress(sDeviceInfo.InfoDevHeartbeat.IpcfgPersistentIpCfg.IpAddress.u16Addr),
                    Subnetmask = new global::System.Net.IPAddress(sDeviceInfo.InfoDevHeartbeat.IpcfgPersistentIpCfg.IpSubnetmask.u16Addr)
                };
                sDevHeartbeat.IpPairedHost = new global::System.Net.IPAddress(sDeviceInfo.InfoDevHeartbeat.IpPairedHostIp.u16Addr);
                sDevHeartbeat.MacPairedHost = new MacAddr();
                // The paired host MAC is copied byte by byte from the six characters read at
                // offset 72.
                sDevHeartbeat.MacPairedHost.FirstByte = (byte)sDeviceInfo.InfoDevHeartbeat.MacPairedHost.abyOctet[0];
                sDevHeartbeat.MacPairedHost.SecondByte = (byte)sDeviceInfo.InfoDevHeartbeat.MacPairedHost.abyOctet[1];
                sDevHeartbeat.MacPairedHost.ThirdByte = (byte)sDeviceInfo.InfoDevHeartbeat.MacPairedHost.abyOctet[2];
                sDevHeartbeat.MacPairedHost.FourthByte = (byte)sDeviceInfo.InfoDevHeartbeat.MacPairedHost.abyOctet[3];
                sDevHeartbeat.MacPairedHost.FifthByte = (byte)sDeviceInfo.InfoDevHeartbeat.MacPairedHost.abyOctet[4];
                sDevHeartbeat.MacPairedHost.SixthByte = (byte)sDeviceInfo.InfoDevHeartbeat.MacPairedHost.abyOctet[5];
                sDevHeartbeat.MacDevice = new MacAddr();
                sDevHeartbeat.MacDevice.FirstByte = (byte)sDeviceInfo.InfoDevHeartbeat.MacDevice.abyOctet[0];
                sDevHeartbeat.MacDevice.SecondByte = (byte)sDeviceInfo.InfoDevHeartbeat.MacDevice.abyOctet[1];
                sDevHeartbeat.MacDevice.ThirdByte = (byte)sDeviceInfo.InfoDevHeartbeat.MacDevice.abyOctet[2];
                sDevHeartbeat.MacDevice.FourthByte = (byte)sDeviceInfo.InfoDevHeartbeat.MacDevice.abyOctet[3];
                sDevHeartbeat.MacDevice.FifthByte = (byte)sDeviceInfo.InfoDevHeartbeat.MacDevice.abyOctet[4];
                sDevHeartbeat.MacDevice.SixthByte = (byte)sDeviceInfo.InfoDevHeartbeat.MacDevice.abyOctet[5];
                // Serial number and user space are passed on as read, any '\0' characters
                // included.
                sDevHeartbeat.SerialNumber = sDeviceInfo.InfoDevHeartbeat.strAbySerialNumber;
                sDevHeartbeat.UserSpaceEEPROM = sDeviceInfo.InfoDevHeartbeat.strAbyUserSpace;
                sDevHeartbeat.CameraID = sDeviceInfo.InfoDevHeartbeat.byCameraID;
                sDevHeartbeat.SensorID = sDeviceInfo.InfoDevHeartbeat.u16SensorID;
                sDevHeartbeat.SizeImgMemMB = sDeviceInfo.InfoDevHeartbeat.u16SizeImgMem_MB;
                sDevHeartbeat.ComportOffset = sDeviceInfo.InfoDevHeartbeat.u16ComportOffset;
                sDevHeartbeat.LinkSpeedMB = sDeviceInfo.InfoDevHeartbeat.u16LinkSpeed_Mb;
                sDevHeartbeat.Status = sDeviceInfo.InfoDevHeartbeat.u32Status;
                // Here the two bytes at offset 36 are read unsigned, while the USB overload reads
                // them through Int16.
                sDevHeartbeat.Temperature = sDeviceInfo.InfoDevHeartbeat.u16Temperature;
                sDevHeartbeat.VersionRuntimeFirmware = sDeviceInfo.InfoDevHeartbeat.u32VerRuntimeFirmware;
                sDevHeartbeat.VersionStarterFirmware = sDeviceInfo.InfoDevHeartbeat.u32VerStarterFirmware;
                EthInfo.DeviceHeartbeat = sDevHeartbeat;

                DriverInformation sDriverInfo = new DriverInformation();
                sDriverInfo.MaxVerStarterFirmware = sDeviceInfo.InfoDriver.u32MaxVerStarterFirmware;
                sDriverInfo.MinVerStarterFirmware = sDeviceInfo.InfoDriver.u32MinVerStarterFirmware;

            }

            // The native status is returned unchanged; on failure EthInfo is still the default
            // instance created above.
            return ((Status)s32Result);

        }

        /// <summary>
        /// gets the number of the currently connected cameras
        /// </summary>
        /// <param name="s32Value">the returned number of connected cams</param>
        /// <returns></returns>
        public static unsafe Status GetNumberOfDevices(out Int32 s32Value)
        {
            Int32 s32Result = 0;
            // The caller's out variable is pinned for the duration of the call so the native
            // function can write the camera count through the pointer without the garbage
            // collector moving it.
            fixed (Int32* pS32Value = &s32Value)
            {
                // GetCameraList relies on this count to size its buffer and result array.
                s32Result = uEye.Interface.C.GetNumberOfCameras(pS32Value);

            }
            return ((Status)s32Result);
        }

    }

}
