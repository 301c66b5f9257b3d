/*
 * Reads and writes a camera's persistent IP address and subnet mask, and checks whether the camera
 * supports that feature, through the native IpConfig call. Each operation has one overload that
 * addresses the camera by device ID with a zeroed MAC, and one that passes device ID -1 with the
 * six bytes of a MacAddr. Set packs the address into bytes 0-3 and the mask into bytes 4-7 of a
 * twelve-byte buffer, and Get unpacks the same layout. GetSupported reads a capability byte. No
 * state is shared between calls, and the native return value becomes the Defines.Status result.
 */
using System;
using System.Linq;
using System.Text;
using System.Net;
using uEye;

namespace uEye.Configuration.GigE
{
    public static class PersistentIp
    {
        /// <summary>
        /// Only this native result leads to decoding the returned buffer.
        /// </summary>
        private const int IS_SUCCESS = 0;
        /// <summary>
        /// Returned without any native call when the address or the subnet mask is null.
        /// </summary>
        private const int IS_INVALID_PARAMETER = 125;

        private const uint CMD_GET_CAPABILITIES = 0x00000000;
        private const uint CMD_SET_PERSISTENT_IP = 0x01010000;
        private const uint CMD_GET_PERSISTENT_IP = 0x02010000;

        /// <summary>
        /// This bit is tested only against the first capability byte. For example, 0x03 &amp; 0x01
        /// = 0x01 reports support, while 0x02 &amp; 0x01 = 0 does not.
        /// </summary>
        private const uint CAP_PERSISTENT_IP_SUPPORTED = 0x01;

        /// <summary>
        /// Check whether a special camera supports the stating of the persistent ip address feature.
        /// </summary>
        /// <param name="s32DeviceId">Handle for the camera</param>
        /// <param name="bPersistantIpSupported">Flag: true = persistent ip address feature is supported</param>
        /// <returns>Error code.</returns>
        public static Defines.Status GetSupported(Int32 s32DeviceId, out bool bPersistantIpSupported)
        {
            int nRet = 0;
            uint u32Command = 0;
            uint u32Size = 4;
            byte[] pcValue = new byte[u32Size];
            byte[] MacAddress = new byte[6];
            // Cleared first, so a failed call reports no support.
            bPersistantIpSupported = false;

            for (int i = 0; i < MacAddress.Count(); i++)
            {
                MacAddress[i] = 0;
            }

            // Writes the low byte of u32Command, which is still 0, into pcValue[0] before the
            // buffer goes to the native call.
            System.Buffer.BlockCopy(BitConverter.GetBytes(u32Command), 0, pcValue, 0, 1);

            nRet = uEye.Interface.C.IpConfig(s32DeviceId, MacAddress, CMD_GET_CAPABILITIES, pcValue, u32Size);

            if (nRet == IS_SUCCESS)
            {
                // Only the first of the four returned bytes is used as the capability value.
                u32Command = (uint)(pcValue[0]);
                if ((u32Command & CAP_PERSISTENT_IP_SUPPORTED) == CAP_PERSISTENT_IP_SUPPORTED)
                {
                    bPersistantIpSupported = true;
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        /// Check whether a special camera supports the stating of the persistent ip address feature.
        /// </summary>
        /// <param name="MacAddr">MAC address of the camera</param>
        /// <param name="bPersistantIpSupported">Flag:true = persistent ip address featureis supported</param>
        /// <returns>Error code.</returns>
        public static Defines.Status GetSupported(uEye.Types.ETH.MacAddr MacAddr, out bool bPersistantIpSupported)
        {
            int nRet = 0;
            uint u32Command = 0;
            uint u32Size = 4;
            // Device ID -1, together with the MAC bytes below, selects the camera.
            int s32DeviceId = -1;
            byte[] pcValue = new byte[u32Size];
            byte[] MacAddress = new byte[6];
            MacAddress[0] = MacAddr.FirstByte;
            MacAddress[1] = MacAddr.SecondByte;
            MacAddress[2] = MacAddr.ThirdByte;
            MacAddress[3] = MacAddr.FourthByte;
            MacAddress[4] = MacAddr.FifthByte;
            MacAddress[5] = MacAddr.SixthByte;
            bPersistantIpSupported = false;

            nRet = uEye.Interface.C.IpConfig(s32DeviceId, MacAddress, CMD_GET_CAPABILITIES, pcValue, u32Size);
            
            if (nRet == IS_SUCCESS)
            {
                u32Command = (uint)(pcValue[0]);             
                if ((u32Command & CAP_PERSISTENT_IP_SUPPORTED) == CAP_PERSISTENT_IP_SUPPORTED)
                {
                    bPersistantIpSupported = true;
                }
            }
            
            return (Defines.Status)nRet;
        }

        /// <summary>
		/// Set the persistent ip setting for a special camera.
		/// </summary>
		/// <param name="s32DeviceId">Handle for the camera</param>
		/// <param name="EthIpConfig">Struct: persistend IP configuration</param>
        /// <returns>Error code.</returns>
        public static Defines.Status Set(Int32 s32DeviceId, Types.ETH.IpConfiguration EthIpConfig)
        {
            int nRet = 0;
            // Twelve bytes: address at 0-3, subnet mask at 4-7, and the rest zero.
            uint u32Size = 12;
            byte[] pcValue = new byte[u32Size];
            byte[] MacAddress = new byte[6];

            // A null address or mask stops here with IS_INVALID_PARAMETER, and nothing is sent.
            if ((EthIpConfig.Address != null) &&
                (EthIpConfig.Subnetmask != null))
            {
                System.Buffer.BlockCopy(EthIpConfig.Address.GetAddressBytes(), 0, pcValue, 0, 4);
                System.Buffer.BlockCopy(EthIpConfig.Subnetmask.GetAddressBytes(), 0, pcValue, 4, 4);

                for (int i = 0; i < MacAddress.Count(); i++)
                {
                    MacAddress[i] = 0;
                }

                // The native return code is passed back unchanged, cast to Defines.Status.
                nRet = uEye.Interface.C.IpConfig(s32DeviceId, MacAddress, CMD_SET_PERSISTENT_IP, pcValue, u32Size);
            }
            else
            {
                nRet = IS_INVALID_PARAMETER;
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
		/// Set the persistent ip setting for a special camera.
        /// </summary>
        /// <param name="MacAddr">MAC address of the camera</param>
        /// <param name="EthIpConfig">Struct: persistend IP configuration</param>
		/// <returns>Error code.</returns>
        public static Defines.Status Set(uEye.Types.ETH.MacAddr MacAddr, Types.ETH.IpConfiguration EthIpConfig)
        {
            int nRet = 0;
            int s32DeviceId = -1;
            uint u32Size = 12;
            byte[] pcValue = new byte[u32Size];

            byte[] MacAddress = new byte[6];

            if ((EthIpConfig.Address != null) &&
                (EthIpConfig.Subnetmask != null))
            {
                System.Buffer.BlockCopy(EthIpConfig.Address.GetAddressBytes(), 0, pcValue, 0, 4);
                System.Buffer.BlockCopy(EthIpConfig.Subnetmask.GetAddressBytes(), 0, pcValue, 4, 4);

                // The MAC bytes are filled only on the valid-input path, because the invalid path
                // makes no native call.
                MacAddress[0] = MacAddr.FirstByte;
                MacAddress[1] = MacAddr.SecondByte;
                MacAddress[2] = MacAddr.ThirdByte;
                MacAddress[3] = MacAddr.FourthByte;
                MacAddress[4] = MacAddr.FifthByte;
                MacAddress[5] = MacAddr.SixthByte;

                // Uses the same set command as the device-ID overload; what differs is device ID
                // -1 and the filled MAC.
                nRet = uEye.Interface.C.IpConfig(s32DeviceId, MacAddress, CMD_SET_PERSISTENT_IP, pcValue, u32Size);

            }
            else
            {
                nRet = IS_INVALID_PARAMETER;
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
		/// Gets the persistent ip settings for a special camera.
		/// </summary>
		/// <param name="s32DeviceId">Handle for the camera</param>
		/// <param name="EthIpConfig">Struct: persistend IP configuration</param>
		/// <returns>Error code.</returns>
		public static Defines.Status Get(Int32 s32DeviceId, out Types.ETH.IpConfiguration EthIpConfig)
        {
            int nRet = 0;
            uint u32Size = 12;
            byte[] pcValue = new byte[u32Size];
            byte[] MacAddress = new byte[6];
            for (int i = 0; i < MacAddress.Count(); i++)
            {
                MacAddress[i] = 0;
            }
            // Assigned before the call, so the out value exists on every path; Address and
            // Subnetmask are only set on success.
            EthIpConfig = new Types.ETH.IpConfiguration();

            // On a non-zero return the buffer is ignored, and the error code is returned as the
            // status.
            nRet = uEye.Interface.C.IpConfig(s32DeviceId, MacAddress, CMD_GET_PERSISTENT_IP, pcValue, u32Size);

            if (nRet == IS_SUCCESS)
            {
                byte[] IpAddress = new byte[4];
                // Each ToUInt32 read at offset k, cast to byte, keeps its lowest byte, which on a
                // little-endian machine is pcValue[k]. Offsets 0-3 give the address.
                IpAddress[0] = (byte)BitConverter.ToUInt32(pcValue, 0);
                IpAddress[1] = (byte)BitConverter.ToUInt32(pcValue, 1);
                IpAddress[2] = (byte)BitConverter.ToUInt32(pcValue, 2);
                IpAddress[3] = (byte)BitConverter.ToUInt32(pcValue, 3);
                EthIpConfig.Address = new IPAddress(IpAddress);

                // Offsets 4-7 give the subnet mask; the read at offset 7 covers bytes 7 to 10 of
                // the 12-byte buffer.
                IpAddress[0] = (byte)BitConverter.ToUInt32(pcValue, 4);
                IpAddress[1] = (byte)BitConverter.ToUInt32(pcValue, 5);
                IpAddress[2] = (byte)BitConverter.ToUInt32(pcValue, 6);
                IpAddress[3] = (byte)BitConverter.ToUInt32(pcValue, 7);
                EthIpConfig.Subnetmask = new IPAddress(IpAddress);
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
		/// Gets the persistent ip settings for a special camera.
		/// </summary>
        /// <param name="MacAddr">MAC address of the camera</param>
        /// <param name="EthIpConfig">Struct: persistend IP configuration</param>
		/// <returns>Error code.</returns>
        public static Defines.Status Get(uEye.Types.ETH.MacAddr MacAddr, out Types.ETH.IpConfiguration EthIpConfig)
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

            EthIpConfig = new Types.ETH.IpConfiguration();

            // The same decoding as in the device-ID overload follows, applied only when this call
            // succeeds.
            nRet = uEye.Interface.C.IpConfig(s32DeviceId, MacAddress, CMD_GET_PERSISTENT_IP, pcValue, u32Size);
            
            if (nRet == IS_SUCCESS)
            {
                byte[] IpAddress = new byte[4];
                IpAddress[0] = (byte)BitConverter.ToUInt32(pcValue, 0);
                IpAddress[1] = (byte)BitConverter.ToUInt32(pcValue, 1);
                IpAddress[2] = (byte)BitConverter.ToUInt32(pcValue, 2);
                IpAddress[3] = (byte)BitConverter.ToUInt32(pcValue, 3);
                EthIpConfig.Address = new IPAddress(IpAddress);

                IpAddress[0] = (byte)BitConverter.ToUInt32(pcValue, 4);
                IpAddress[1] = (byte)BitConverter.ToUInt32(pcValue, 5);
                IpAddress[2] = (byte)BitConverter.ToUInt32(pcValue, 6);
                IpAddress[3] = (byte)BitConverter.ToUInt32(pcValue, 7);
                EthIpConfig.Subnetmask = new IPAddress(IpAddress);
            }

            return (Defines.Status)nRet;
        }
    }
}
