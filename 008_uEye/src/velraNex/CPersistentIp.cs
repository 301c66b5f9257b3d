/*
 * Reads and writes a device's persistent IP address and subnet mask through CInterface.IpConfig.
 * Each operation is offered by numeric device id, sent with a zero MAC, or by MAC, sent with
 * device id -1. Each method fills a six-byte MAC buffer and, for writes, a twelve-byte data
 * buffer, then makes one IpConfig call and returns its status. Reads copy the returned bytes into
 * the caller's structure only on DEFINES.IS_SUCCESS, so a failure leaves that structure unchanged.
 * The support query uses the same command 0 as CAutoConfigIp but tests a different bit, and no
 * state is shared between calls.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace velraNex
{
    public class CPersistentIp
    {
        public CPersistentIp()
        {
        }

        /// <summary>
        /// Reports the persistent-IP support flag for a device given by id. For example, a first
        /// returned byte of 0x05 gives 5 &amp; 1 = 1, so the flag becomes true, while 0x04 gives
        /// false. On failure the flag keeps its prior value.
        /// </summary>
        public Int32 GetSupported(Int32 s32DeviceId, ref Boolean bPersistantIpSupported)
        {
            Int32 ret = 0;
            UInt32 u32Support = 0;
            UInt32 u32Reserved = 4;
            Types.EthAddrMac EthAddrMac = new Types.EthAddrMac();
            // abyOut holds the 4 bytes passed as its length; only bit 0 of its first byte is
            // read back.
            Byte[] abyOut = new Byte[] { 0, 0, 0, 0 };
            Byte[] ay = new Byte[6];

            EthAddrMac.abyOctet = new List<Byte>();
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);

            // Every octet is zero, so ay is sent as six zero bytes.
            for (Int32 i = 0; i < EthAddrMac.abyOctet.Count; i++)
            {
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)EthAddrMac.abyOctet[i]), 0, ay, 0, sizeof(System.Byte));
            }
            Buffer.BlockCopy(BitConverter.GetBytes(u32Support), 0, abyOut, 0, sizeof(System.Byte));

            ret = CInterface.IpConfig(s32DeviceId, ay, 0u, abyOut, u32Reserved);

            if (ret == DEFINES.IS_SUCCESS)
            {
                // Only the first byte is taken here, whereas CAutoConfigIp reads all four bytes as
                // one UInt32.
                u32Support = abyOut[0];

                if ((u32Support & 1u) == 1u)
                {
                    bPersistantIpSupported = true;
                }
                else
                {
                    bPersistantIpSupported = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// MAC form of the support query: it sends device id -1 with the caller's octets in ay and
        /// uses the same four-byte output and bit-0 test.
        /// </summary>
        public Int32 GetSupported(Types.EthAddrMac Mac, ref Boolean bPersistantIpSupported)
        {
            Int32 ret = 0;
            UInt32 u32Support = 0;
            Int32 s32DeviceId = -1;
            UInt32 u32Reserved = 4;
            Byte[] abyOut = new Byte[] { 0, 0, 0, 0 };
            Byte[] ay = new Byte[6];

            // ay holds six bytes, so a MAC list longer than six makes BlockCopy throw, while a
            // shorter one leaves trailing zeros.
            for (Int32 i = 0; i < Mac.abyOctet.Count; i++)
            {
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)Mac.abyOctet[i]), 0, ay, i, sizeof(System.Byte));
            }
            ret = CInterface.IpConfig(s32DeviceId, ay, 0u, abyOut, u32Reserved);

            if (ret == DEFINES.IS_SUCCESS)
            {
                u32Support = abyOut[0];

                if ((u32Support & 1u) == 1u)
                {
                    bPersistantIpSupported = true;
                }
                else
                {
                    bPersistantIpSupported = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes the persistent IP address and subnet mask for a device given by id and returns
        /// the IpConfig status without reading anything back.
        /// </summary>
        public Int32 Set(Int32 s32DeviceId, Types.EthIpConfiguration EthIpConfig)
        {
            Int32 ret = 0;
            Types.EthAddrMac EthAddrMac = new Types.EthAddrMac();
            // Twelve bytes are sent: the address fills bytes 0–3 and the mask bytes 4–7, while
            // bytes 8–11 stay zero because nothing is copied there.
            UInt32 u32DataLen = sizeof(System.Int32) * 3; //IP + Subnetmask + Gateway

            Byte[] abyIn = new Byte[u32DataLen];
            Byte[] ay = new Byte[6];

            // Each octet is converted with GetBytes and only its first byte is copied, which is
            // the low byte on little-endian hardware, so 192 is stored as 0xC0.
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpConfig.IpAddress.by1), 0, abyIn, 0, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpConfig.IpAddress.by2), 0, abyIn, sizeof(System.Byte), sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpConfig.IpAddress.by3), 0, abyIn, sizeof(System.Byte) * 2, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpConfig.IpAddress.by4), 0, abyIn, sizeof(System.Byte) * 3, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpConfig.IpSubnetmask.by1), 0, abyIn, sizeof(System.Byte) * 4, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpConfig.IpSubnetmask.by2), 0, abyIn, sizeof(System.Byte) * 5, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpConfig.IpSubnetmask.by3), 0, abyIn, sizeof(System.Byte) * 6, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpConfig.IpSubnetmask.by4), 0, abyIn, sizeof(System.Byte) * 7, sizeof(System.Byte));

            EthAddrMac.abyOctet = new List<Byte>();
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);

            for (Int32 i = 0; i < EthAddrMac.abyOctet.Count; i++)
            {
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)EthAddrMac.abyOctet[i]), 0, ay, 0, sizeof(System.Byte));
            }
            // Both Set overloads send the same command word 0x01010000u and differ only in the
            // device id and MAC bytes.
            ret = CInterface.IpConfig(s32DeviceId, ay, 0x01010000u, abyIn, u32DataLen);
            return ret;

        }

        /// <summary>
        /// MAC form of the write: it sends device id -1 with the caller's octets in ay and uses the
        /// same twelve-byte layout.
        /// </summary>
        public Int32 Set(Types.EthAddrMac Mac, Types.EthIpConfiguration EthIpConfig)
        {
            Int32 ret = 0;
            Int32 s32DeviceId = -1;
            UInt32 u32DataLen = sizeof(System.Int32) * 3; //IP + Subnetmask + Gateway

            Byte[] abyIn = new Byte[u32DataLen];
            Byte[] ay = new Byte[6];

            Buffer.BlockCopy(BitConverter.GetBytes(EthIpConfig.IpAddress.by1), 0, abyIn, 0, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpConfig.IpAddress.by2), 0, abyIn, sizeof(System.Byte), sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpConfig.IpAddress.by3), 0, abyIn, sizeof(System.Byte) * 2, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpConfig.IpAddress.by4), 0, abyIn, sizeof(System.Byte) * 3, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpConfig.IpSubnetmask.by1), 0, abyIn, sizeof(System.Byte) * 4, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpConfig.IpSubnetmask.by2), 0, abyIn, sizeof(System.Byte) * 5, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpConfig.IpSubnetmask.by3), 0, abyIn, sizeof(System.Byte) * 6, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpConfig.IpSubnetmask.by4), 0, abyIn, sizeof(System.Byte) * 7, sizeof(System.Byte));

            for (Int32 i = 0; i < Mac.abyOctet.Count; i++)
            {
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)Mac.abyOctet[i]), 0, ay, i, sizeof(System.Byte));
            }
            ret = CInterface.IpConfig(s32DeviceId, ay, 0x01010000u, abyIn, u32DataLen);
            return ret;

        }

        /// <summary>
        /// Reads the address and mask for a device given by id. The eight octets are overwritten
        /// only when IpConfig returns DEFINES.IS_SUCCESS.
        /// </summary>
        public Int32 Get(Int32 s32DeviceId, ref Types.EthIpConfiguration EthIpConfig)
        {
            Int32 ret = 0;
            Types.EthAddrMac EthAddrMac = new Types.EthAddrMac();

            UInt32 u32DataLen = sizeof(System.Int32) * 3; //IP + Subnetmask + Gateway

            Byte[] abyIn = new Byte[u32DataLen];
            Byte[] ay = new Byte[6];

            EthAddrMac.abyOctet = new List<Byte>();
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);

            for (Int32 i = 0; i < EthAddrMac.abyOctet.Count; i++)
            {
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)EthAddrMac.abyOctet[i]), 0, ay, i, sizeof(System.Byte));
            }
            // Both read overloads use command 0x02010000u, while the writes use 0x01010000u.
            ret = CInterface.IpConfig(s32DeviceId, ay, 0x02010000u, abyIn, u32DataLen);
            if (ret == DEFINES.IS_SUCCESS)
            {
                EthIpConfig.IpAddress.by1 = (Byte)BitConverter.ToUInt32(abyIn, 0);
                EthIpConfig.IpAddress.by2 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte));
                EthIpConfig.IpAddress.by3 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 2);
                EthIpConfig.IpAddress.by4 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 3);
                EthIpConfig.IpSubnetmask.by1 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 4);
                EthIpConfig.IpSubnetmask.by2 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 5);
                EthIpConfig.IpSubnetmask.by3 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 6);
                EthIpConfig.IpSubnetmask.by4 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 7);
            }
            return ret;

        }

        /// <summary>
        /// MAC form of the read, sent with device id -1; the same offsets and success check apply.
        /// </summary>
        public Int32 Get(Types.EthAddrMac Mac, ref Types.EthIpConfiguration EthIpConfig)
        {
            Int32 ret = 0;
            Int32 s32DeviceId = -1;
            UInt32 u32DataLen = sizeof(System.Int32) * 3; //IP + Subnetmask + Gateway

            Byte[] abyIn = new Byte[u32DataLen];
            Byte[] ay = new Byte[6];

            // As in the other MAC overloads, more than six octets make the copy throw.
            for (Int32 i = 0; i < Mac.abyOctet.Count; i++)
            {
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)Mac.abyOctet[i]), 0, ay, i, sizeof(System.Byte));
            }
            ret = CInterface.IpConfig(s32DeviceId, ay, 0x02010000u, abyIn, u32DataLen);

            if (ret == DEFINES.IS_SUCCESS)
            {
                EthIpConfig.IpAddress.by1 = (Byte)BitConverter.ToUInt32(abyIn, 0);
                EthIpConfig.IpAddress.by2 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte));
                EthIpConfig.IpAddress.by3 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 2);
                EthIpConfig.IpAddress.by4 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 3);
                EthIpConfig.IpSubnetmask.by1 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 4);
                EthIpConfig.IpSubnetmask.by2 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 5);
                EthIpConfig.IpSubnetmask.by3 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 6);
                EthIpConfig.IpSubnetmask.by4 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 7);
            }
            return ret;
        }
    }
}
