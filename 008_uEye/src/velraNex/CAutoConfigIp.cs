/*
 * Reads and writes a device's automatic IP configuration range through CInterface.IpConfig. Each
 * operation has two overloads: one sends the numeric device id with an all-zero six-byte MAC, the
 * other sends device id -1 with the caller's MAC octets. Every method packs its inputs into byte
 * arrays, makes one IpConfig call with a fixed command word and buffer length, and returns that
 * call's status. Results are unpacked only when the status equals DEFINES.IS_SUCCESS, so a failed
 * read leaves the caller's ref arguments as they were. Nothing is kept between calls, so the
 * methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace velraNex
{
    public class CAutoConfigIp
    {
        public CAutoConfigIp()
        {
        }

        /// <summary>
        /// Queries the support word with command 0 for a device given by id and tests bit value 4.
        /// On success the flag is set to true or false; on failure it keeps its prior value and
        /// only the status reports the problem.
        /// </summary>
        public Int32 GetSupported(Int32 s32DeviceId, ref Boolean bAutoConfigIpSupported)
        {
            Int32 ret = 0;
            UInt32 u32Support = 0;
            // The four bytes named here are both the size of abyOut and the length passed to
            // IpConfig for it to fill.
            UInt32 u32Reserved = 4;

            Byte[] abyOut = new Byte[u32Reserved];
            Byte[] ay = new Byte[6];
            Types.EthAddrMac EthAddrMac = new Types.EthAddrMac();

            // Six zero octets are built so that ay goes out as an all-zero MAC alongside the real
            // device id.
            EthAddrMac.abyOctet = new List<Byte>();
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);

            for (Int32 i = 0; i < EthAddrMac.abyOctet.Count; i++)
            {
                // Each octet is widened to Int16 and turned into two bytes, and only the first of
                // them is copied into ay[i]. On little-endian hardware that byte is the octet
                // itself, so 0x1A lands as 0x1A.
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)EthAddrMac.abyOctet[i]), 0, ay, i, sizeof(System.Byte));
            }
            ret = CInterface.IpConfig(s32DeviceId, ay, 0u, abyOut, u32Reserved);

            if (ret == DEFINES.IS_SUCCESS)
            {
                // The four returned bytes are read as one UInt32 in machine byte order. For
                // example, bytes {0x05,0,0,0} give 5 on little-endian hardware, and 5 & 4 = 4
                // marks support.
                u32Support = BitConverter.ToUInt32(abyOut, 0);

                if ((u32Support & 4u) == 4u)
                {
                    bAutoConfigIpSupported = true;
                }
                else
                {
                    bAutoConfigIpSupported = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Same query as the id overload, but sends device id -1 with the caller's MAC octets in
        /// ay.
        /// </summary>
        public Int32 GetSupported(Types.EthAddrMac Mac, ref Boolean bAutoConfigIpSupported)
        {
            Int32 ret = 0;
            UInt32 u32Support = 0;
            Int32 s32DeviceId = -1;
            UInt32 u32Reserved = 4;

            Byte[] abyOut = new Byte[u32Reserved];
            Byte[] ay = new Byte[6];

            // ay holds six bytes, so a MAC list longer than six makes BlockCopy throw, while a
            // shorter one leaves the remaining bytes zero.
            for (Int32 i = 0; i < Mac.abyOctet.Count; i++)
            {
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)Mac.abyOctet[i]), 0, ay, i, sizeof(System.Byte));
            }
            ret = CInterface.IpConfig(s32DeviceId, ay, 0u, abyOut, u32Reserved);

            if (ret == DEFINES.IS_SUCCESS)
            {
                u32Support = BitConverter.ToUInt32(abyOut, 0);

                if ((u32Support & 4u) == 4u)
                {
                    bAutoConfigIpSupported = true;
                }
                else
                {
                    bAutoConfigIpSupported = false;
                }
            }
            return ret;
        }

        /// <summary>
        /// Writes the auto-config IP range for a device given by id, sending the range begin and
        /// end inside a twelve-byte buffer. Only the IpConfig status comes back.
        /// </summary>
        public Int32 Set(Int32 s32DeviceId, Types.EthAutoConfigIPSetup EthIpAutoConfig)
        {
            Int32 ret = 0;
            // 3 × 4 = 12 bytes are allocated and passed as the length. Bytes 8 to 11 are never
            // written and stay zero.
            UInt32 u32DataLen = sizeof(System.Int32) * 3; //IP + Subnetmask + Gateway

            Byte[] ay = new Byte[6];
            Byte[] abyIn = new Byte[u32DataLen];
            Types.EthAddrMac EthAddrMac = new Types.EthAddrMac();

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
            // Bytes 0–3 take the four octets of the range begin and bytes 4–7 those of the range
            // end, one byte per octet. GetBytes yields at least two bytes, and only the first is
            // copied, which is the low byte on little-endian hardware.
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpAutoConfig.IpAutoCfgIpRangeBegin.by1), 0, abyIn, 0, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpAutoConfig.IpAutoCfgIpRangeBegin.by2), 0, abyIn, sizeof(System.Byte), sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpAutoConfig.IpAutoCfgIpRangeBegin.by3), 0, abyIn, sizeof(System.Byte) * 2, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpAutoConfig.IpAutoCfgIpRangeBegin.by4), 0, abyIn, sizeof(System.Byte) * 3, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpAutoConfig.IpAutoCfgIpRangeEnd.by1), 0, abyIn, sizeof(System.Byte) * 4, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpAutoConfig.IpAutoCfgIpRangeEnd.by2), 0, abyIn, sizeof(System.Byte) * 5, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpAutoConfig.IpAutoCfgIpRangeEnd.by3), 0, abyIn, sizeof(System.Byte) * 6, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpAutoConfig.IpAutoCfgIpRangeEnd.by4), 0, abyIn, sizeof(System.Byte) * 7, sizeof(System.Byte));

            // This overload sends 0x01040100u, while the MAC overload sends 0x01040000u.
            ret = CInterface.IpConfig(s32DeviceId, ay, 0x01040100u, abyIn, u32DataLen);

            return ret;
        }

        /// <summary>
        /// Same write as the id overload, but sends device id -1 with the caller's MAC octets and
        /// its own command word.
        /// </summary>
        public Int32 Set(Types.EthAddrMac Mac, Types.EthAutoConfigIPSetup EthIpAutoConfig)
        {
            Int32 ret = 0;
            Int32 s32DeviceId = -1;
            UInt32 u32DataLen = sizeof(System.Int32) * 3; //IP + Sunetmask + Gateway
            Byte[] abyIn = new Byte[u32DataLen];
            Byte[] ay = new Byte[6];

            for (Int32 i = 0; i < Mac.abyOctet.Count; i++)
            {
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)Mac.abyOctet[i]), 0, ay, i, sizeof(System.Byte));
            }
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpAutoConfig.IpAutoCfgIpRangeBegin.by1), 0, abyIn, 0, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpAutoConfig.IpAutoCfgIpRangeBegin.by2), 0, abyIn, sizeof(System.Byte), sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpAutoConfig.IpAutoCfgIpRangeBegin.by3), 0, abyIn, sizeof(System.Byte) * 2, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpAutoConfig.IpAutoCfgIpRangeBegin.by4), 0, abyIn, sizeof(System.Byte) * 3, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpAutoConfig.IpAutoCfgIpRangeEnd.by1), 0, abyIn, sizeof(System.Byte) * 4, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpAutoConfig.IpAutoCfgIpRangeEnd.by2), 0, abyIn, sizeof(System.Byte) * 5, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpAutoConfig.IpAutoCfgIpRangeEnd.by3), 0, abyIn, sizeof(System.Byte) * 6, sizeof(System.Byte));
            Buffer.BlockCopy(BitConverter.GetBytes(EthIpAutoConfig.IpAutoCfgIpRangeEnd.by4), 0, abyIn, sizeof(System.Byte) * 7, sizeof(System.Byte));

            ret = CInterface.IpConfig(s32DeviceId, ay, 0x01040000u, abyIn, u32DataLen);

            return ret;
        }

        /// <summary>
        /// Reads the range back for a device given by id. On success all eight begin and end octets
        /// of EthIpAutoConfig are overwritten; on failure none are.
        /// </summary>
        public Int32 Get(Int32 s32DeviceId, ref Types.EthAutoConfigIPSetup EthIpAutoConfig)
        {
            Int32 ret = 0;
            UInt32 u32DataLen = sizeof(System.Int32) * 3; //IP + Subnetmask + Gateway
            Byte[] abyIn = new Byte[u32DataLen];
            // Here abyOut is the six-byte zero MAC that is sent in, and abyIn is the twelve-byte
            // buffer that IpConfig fills.
            Byte[] abyOut = new Byte[6];
            Types.EthAddrMac EthAddrMac = new Types.EthAddrMac();

            EthAddrMac.abyOctet = new List<Byte>();
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);
            EthAddrMac.abyOctet.Add(0);

            for (Int32 i = 0; i < EthAddrMac.abyOctet.Count; i++)
            {
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)EthAddrMac.abyOctet[i]), 0, abyOut, i, sizeof(System.Byte));
            }
            ret = CInterface.IpConfig(s32DeviceId, abyOut, 0x02040100u, abyIn, u32DataLen);
            if (ret == DEFINES.IS_SUCCESS)
            {
                // Each octet is taken by reading four bytes at its offset and casting to Byte,
                // which keeps only the low byte; on little-endian hardware that is the byte at the
                // offset. A buffer starting {192,168,1,20} therefore yields a range begin of
                // 192.168.1.20. The read at offset 7 spans bytes 7–10 and stays inside the
                // twelve-byte buffer.
                EthIpAutoConfig.IpAutoCfgIpRangeBegin.by1 = (Byte)BitConverter.ToUInt32(abyIn, 0);
                EthIpAutoConfig.IpAutoCfgIpRangeBegin.by2 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte));
                EthIpAutoConfig.IpAutoCfgIpRangeBegin.by3 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 2);
                EthIpAutoConfig.IpAutoCfgIpRangeBegin.by4 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 3);
                EthIpAutoConfig.IpAutoCfgIpRangeEnd.by1 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 4);
                EthIpAutoConfig.IpAutoCfgIpRangeEnd.by2 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 5);
                EthIpAutoConfig.IpAutoCfgIpRangeEnd.by3 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 6);
                EthIpAutoConfig.IpAutoCfgIpRangeEnd.by4 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 7);
            }
            return ret;
        }

        /// <summary>
        /// MAC counterpart of the read: it sends device id -1 with its own command word, and the
        /// same byte layout and success check apply.
        /// </summary>
        public Int32 Get(Types.EthAddrMac Mac, ref Types.EthAutoConfigIPSetup EthIpAutoConfig)
        {
            Int32 ret;
            Int32 s32DeviceId = -1;
            UInt32 u32DataLen = sizeof(System.Int32) * 3; //IP + Subnetmask + Gateway

            Byte[] abyIn = new Byte[u32DataLen];
            Byte[] ay = new Byte[6];

            for (Int32 i = 0; i < Mac.abyOctet.Count; i++)
            {
                Buffer.BlockCopy(BitConverter.GetBytes((Int16)Mac.abyOctet[i]), 0, ay, i, sizeof(System.Byte));
            }
            ret = CInterface.IpConfig(s32DeviceId, ay, 0x02040000u, abyIn, u32DataLen);

            if (ret == DEFINES.IS_SUCCESS)
            {
                EthIpAutoConfig.IpAutoCfgIpRangeBegin.by1 = (Byte)BitConverter.ToUInt32(abyIn, 0);
                EthIpAutoConfig.IpAutoCfgIpRangeBegin.by2 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte));
                EthIpAutoConfig.IpAutoCfgIpRangeBegin.by3 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 2);
                EthIpAutoConfig.IpAutoCfgIpRangeBegin.by4 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 3);
                EthIpAutoConfig.IpAutoCfgIpRangeEnd.by1 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 4);
                EthIpAutoConfig.IpAutoCfgIpRangeEnd.by2 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 5);
                EthIpAutoConfig.IpAutoCfgIpRangeEnd.by3 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 6);
                EthIpAutoConfig.IpAutoCfgIpRangeEnd.by4 = (Byte)BitConverter.ToUInt32(abyIn, sizeof(System.Byte) * 7);
            }
            return ret;
        }
    }
}
