/*
 * Reads and writes a camera's automatic IP address range, and checks whether the camera supports
 * it, through the native IpConfig call. Each operation has two overloads. One addresses the camera
 * by device ID and sends a zeroed six-byte MAC; the other passes device ID -1 with the six bytes
 * of a MacAddr. Each method packs or unpacks a small byte buffer: four bytes of capability flags,
 * or twelve bytes whose first eight hold the begin and end addresses of the range. No state is
 * kept between calls, and the native return value is cast straight to Defines.Status.
 */
using System;
using System.Linq;
using System.Net;
using uEye;

namespace uEye.Configuration.GigE
{
    public static class AutoConfigIp
    {
        /// <summary>
        /// The native result is compared with this value to decide whether the returned buffer is
        /// decoded.
        /// </summary>
        private const int IS_SUCCESS = 0;
        /// <summary>
        /// Returned without any native call when either end of the address range is null.
        /// </summary>
        private const int IS_INVALID_PARAMETER = 125;

        private const uint CMD_GET_CAPABILITIES = 0x00000000;
        private const uint CMD_SET_AUTO_IP = 0x01040100;
        private const uint CMD_SET_AUTO_IP_BY_MAC = 0x01040000;
        private const uint CMD_GET_AUTO_IP = 0x02040100;
        private const uint CMD_GET_AUTO_IP_BY_MAC = 0x02040000;

        /// <summary>
        /// This bit is tested in the capability word. A word of 0x05 gives 0x05 &amp; 0x04 = 0x04,
        /// so support is reported; 0x03 gives 0 and leaves the flag false.
        /// </summary>
        private const uint CAP_AUTOCONFIG_IP_SUPPORTED = 0x04;

        /// <summary>
        /// Checks whether a special camera supports the getting of the auto configure IP settings.
        /// </summary>
        /// <param name="s32DeviceId">Handle for the camera</param>
        /// <param name="bAutoConfigIpSupported">
        /// Flag: true = auto configure IP setting is supported
        /// </param>
        /// <returns>Error code.</returns>
        public static Defines.Status GetSupported(Int32 s32DeviceId, out bool bAutoConfigIpSupported)
        {
            int nRet = 0;
            uint u32Command = 0;
            uint u32Size = 4;
            // These four bytes receive the capability word that the native call fills in.
            byte[] pcValue = new byte[u32Size];
            byte[] MacAddress = new byte[6];

            for (int i = 0; i < MacAddress.Count(); i++)
            {
                MacAddress[i] = 0;
            }

            bAutoConfigIpSupported = false;

            // The buffer is decoded only on success; on any error code the out flag stays false.
            nRet = uEye.Interface.C.IpConfig(s32DeviceId, MacAddress, CMD_GET_CAPABILITIES, pcValue, u32Size);

            if (nRet == IS_SUCCESS)
            {
                // The four buffer bytes are read as one unsigned integer in machine byte order
                // before the mask is applied.
                u32Command = BitConverter.ToUInt32(pcValue, 0);
                if ((u32Command & CAP_AUTOCONFIG_IP_SUPPORTED) == CAP_AUTOCONFIG_IP_SUPPORTED)
                {
                    bAutoConfigIpSupported = true;
                }              
            }
            
            return (Defines.Status)nRet;
        }

        /// <summary>
        /// Checks whether a special camera supports the getting of the auto configure IP settings.
        /// </summary>
        /// <param name="MacAddr">MAC address of the camera</param>
        /// <param name="bAutoConfigIpSupported">
        /// Flag: true = auto configure IP setting is supported
        /// </param>
        /// <returns>Error code.</returns>
        public static Defines.Status GetSupported(uEye.Types.ETH.MacAddr MacAddr, out bool bAutoConfigIpSupported)
        {
            int nRet = 0;
            uint u32Command = 0;
            // -1 is passed as the device ID here, and the camera is named by the MAC bytes copied
            // below.
            int s32DeviceId = -1;
            uint u32Size = 4;
            byte[] pcValue = new byte[u32Size];
            byte[] MacAddress = new byte[6];
            MacAddress[0] = MacAddr.FirstByte;
            MacAddress[1] = MacAddr.SecondByte;
            MacAddress[2] = MacAddr.ThirdByte;
            MacAddress[3] = MacAddr.FourthByte;
            MacAddress[4] = MacAddr.FifthByte;
            MacAddress[5] = MacAddr.SixthByte;
            bAutoConfigIpSupported = false;

            nRet = uEye.Interface.C.IpConfig(s32DeviceId, MacAddress, CMD_GET_CAPABILITIES, pcValue, u32Size);

            if (nRet == IS_SUCCESS)
            {
                u32Command = BitConverter.ToUInt32(pcValue, 0);
                if ((u32Command & CAP_AUTOCONFIG_IP_SUPPORTED) == CAP_AUTOCONFIG_IP_SUPPORTED)
                {
                    bAutoConfigIpSupported = true;
                }              
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        /// Sets the auto configure IP settings for a special camera.
        /// </summary>
        /// <param name="s32DeviceId">Handle for the camera</param>
        /// <param name="EthIpAutoConfig">Struct with the configuartion of auto config ip</param>
        /// <returns>Error code.</returns>
        public static Defines.Status Set(Int32 s32DeviceId, Types.ETH.AutoConfigIPSetup EthIpAutoConfig)
        {
            int nRet = 0;
            // Twelve bytes: range begin at offsets 0-3, range end at 4-7, and 8-11 left at zero.
            uint u32Size = 12;
            byte[] pcValue = new byte[u32Size];
            byte[] MacAddress = new byte[6];
            for (int i = 0; i < MacAddress.Count(); i++)
            {
                MacAddress[i] = 0;
            }

            // Both ends of the range must be set; otherwise no native call is made and
            // IS_INVALID_PARAMETER is returned.
            if ((EthIpAutoConfig.AddressRangeBegin != null) &&
                (EthIpAutoConfig.AddressRangeEnd != null))
            {
                System.Buffer.BlockCopy(EthIpAutoConfig.AddressRangeBegin.GetAddressBytes(), 0, pcValue, 0, 4);
                System.Buffer.BlockCopy(EthIpAutoConfig.AddressRangeEnd.GetAddressBytes(), 0, pcValue, 4, 4);

                nRet = uEye.Interface.C.IpConfig(s32DeviceId, MacAddress, CMD_SET_AUTO_IP,pcValue, u32Size);
            }
            else
            {
                nRet = IS_INVALID_PARAMETER;
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        /// Sets the auto configure IP settings for a special camera.
        /// </summary>
        /// <param name="MacAddr">MAC address of the camera</param>
        /// <param name="EthIpAutoConfig">Struct with the configuartion of auto config ip</param>
        /// <returns>Error code.</returns>
        public static Defines.Status Set(uEye.Types.ETH.MacAddr MacAddr, Types.ETH.AutoConfigIPSetup EthIpAutoConfig)
        {
            int nRet = 0;
            int s32DeviceId = -1;
            uint u32Size = 12;
            byte[] pcValue = new byte[u32Size];
            byte[] MacAddress = new byte[6];
            MacAddress[0] = MacAddr.FirstByte;
            MacAddress[1] = MacAddr.SecondByte;
            MacAddress[2] = MacAddr.ThirdByte;
            MacAddress[3] = MacAddr.FourthByte;
            MacAddress[4] = MacAddr.FifthByte;
            MacAddress[5] = MacAddr.SixthByte;

            if ((EthIpAutoConfig.AddressRangeBegin != null) &&
                (EthIpAutoConfig.AddressRangeEnd != null))
            {
                System.Buffer.BlockCopy(EthIpAutoConfig.AddressRangeBegin.GetAddressBytes(), 0, pcValue, 0, 4);
                System.Buffer.BlockCopy(EthIpAutoConfig.AddressRangeEnd.GetAddressBytes(), 0, pcValue, 4, 4);

                // Same payload as the device-ID overload, but sent with the by-MAC command and
                // device ID -1.
                nRet = uEye.Interface.C.IpConfig(s32DeviceId, MacAddress, CMD_SET_AUTO_IP_BY_MAC, pcValue, u32Size);
            }
            else
            {
                nRet = IS_INVALID_PARAMETER;
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
		/// Gets the auto configure IP settings for a special camera.
        /// </summary>
        /// <param name="s32DeviceId">Handle for the camera</param>
        /// <param name="EthIpAutoConfig">Struct with the configuartion of auto config ip</param>
        /// <returns>Error code.</returns>
        public static Defines.Status Get(Int32 s32DeviceId, out Types.ETH.AutoConfigIPSetup EthIpAutoConfig)
        {
            int nRet = 0;
            uint u32Size = 12;
            byte[] pcValue = new byte[u32Size];
            byte[] MacAddress = new byte[6];

            for (int i = 0; i < MacAddress.Count(); i++)
            {
                MacAddress[i] = 0;
            }

            // The out value is assigned before the call, so it exists on every path; its address
            // members are only filled when the call succeeds.
            EthIpAutoConfig = new Types.ETH.AutoConfigIPSetup();

            nRet = uEye.Interface.C.IpConfig(s32DeviceId, MacAddress, CMD_GET_AUTO_IP, pcValue, u32Size);
            
            if (nRet == IS_SUCCESS)
            {
                byte[] IpAddress = new byte[4];
                // ToUInt32 at offset k reads bytes k to k+3, and the byte cast keeps the lowest
                // byte, which on a little-endian machine is pcValue[k]. Offsets 0-3 therefore
                // rebuild the begin address byte by byte.
                IpAddress[0] = (byte)BitConverter.ToUInt32(pcValue, 0);
                IpAddress[1] = (byte)BitConverter.ToUInt32(pcValue, 1);
                IpAddress[2] = (byte)BitConverter.ToUInt32(pcValue, 2);
                IpAddress[3] = (byte)BitConverter.ToUInt32(pcValue, 3);
                EthIpAutoConfig.AddressRangeBegin = new IPAddress(IpAddress);

                // Offsets 4-7 rebuild the end address; the read at offset 7 spans bytes 7 to 10,
                // which are still inside the 12-byte buffer.
                IpAddress[0] = (byte)BitConverter.ToUInt32(pcValue, 4);
                IpAddress[1] = (byte)BitConverter.ToUInt32(pcValue, 5);
                IpAddress[2] = (byte)BitConverter.ToUInt32(pcValue, 6);
                IpAddress[3] = (byte)BitConverter.ToUInt32(pcValue, 7);
                EthIpAutoConfig.AddressRangeEnd = new IPAddress(IpAddress);
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        /// Gets the auto configure IP settings for a special camera.
        /// </summary>
        /// <param name="MacAddr">MAC address of the camera</param>
        /// <param name="EthIpAutoConfig">Struct with the configuartion of auto config ip</param>
        /// <returns>Error code.</returns>
        public static Defines.Status Get(uEye.Types.ETH.MacAddr MacAddr, out Types.ETH.AutoConfigIPSetup EthIpAutoConfig)
        {
            int nRet = 0;
            int s32DeviceId = -1;
            uint u32Size = 12;
            byte[] pcValue = new byte[u32Size];
            byte[] MacAddress = new byte[6];
            MacAddress[0] = MacAddr.FirstByte;
            MacAddress[1] = MacAddr.SecondByte;
            MacAddress[2] = MacAddr.ThirdByte;
            MacAddress[3] = MacAddr.FourthByte;
            MacAddress[4] = MacAddr.FifthByte;
            MacAddress[5] = MacAddr.SixthByte;

            EthIpAutoConfig = new Types.ETH.AutoConfigIPSetup();

            // Once the by-MAC command succeeds, the buffer is decoded exactly as in the device-ID
            // overload.
            nRet = uEye.Interface.C.IpConfig(s32DeviceId, MacAddress, CMD_GET_AUTO_IP_BY_MAC, pcValue, u32Size);
            
            if (nRet == IS_SUCCESS)
            {
                byte[] IpAddress = new byte[4];
                IpAddress[0] = (byte)BitConverter.ToUInt32(pcValue, 0);
                IpAddress[1] = (byte)BitConverter.ToUInt32(pcValue, 1);
                IpAddress[2] = (byte)BitConverter.ToUInt32(pcValue, 2);
                IpAddress[3] = (byte)BitConverter.ToUInt32(pcValue, 3);
                EthIpAutoConfig.AddressRangeBegin = new IPAddress(IpAddress);

                IpAddress[0] = (byte)BitConverter.ToUInt32(pcValue, 4);
                IpAddress[1] = (byte)BitConverter.ToUInt32(pcValue, 5);
                IpAddress[2] = (byte)BitConverter.ToUInt32(pcValue, 6);
                IpAddress[3] = (byte)BitConverter.ToUInt32(pcValue, 7);
                EthIpAutoConfig.AddressRangeEnd = new IPAddress(IpAddress);
            }

            return (Defines.Status)nRet;
        }
    }
}
