/*
 * Uploads a starter firmware file given by path and queries upload durations, each through one
 * CInterface call whose status is returned.
 */
using System;

namespace velraNex
{
    public class CStarterFirmware
    {
        public CStarterFirmware()
       {
        }

        public unsafe Int32 Upload(UInt32 u32DeviceId, String strFilepath)
        {
            Int32 ret = 0;
            // Bit 0x8000 is ORed into the id, so device 3 is sent as 0x8003.
            UInt32 dev_id = u32DeviceId | 0x8000u;
            // The length passed is the path's count of UTF-16 characters, not bytes, and
            // ToCharArray adds no terminating zero. An empty path makes &c[0] throw
            // IndexOutOfRangeException.
            UInt32 u32Size = (UInt32)strFilepath.Length;
            Char[] c = new Char[u32Size];
            c = strFilepath.ToCharArray();

            fixed (Char* ptr = &c[0])
            {
                ret = CInterface.SetStarterFirmware(dev_id, ptr, u32Size);
            }

            return ret;
        }

        public unsafe Int32 GetUploadDurationSE(ref Int32 s32Time)
        {
            Int32 ret = 0;

            fixed (Int32* ptr = &s32Time)
            {
                // The SE and CP queries pass device 0 with selectors 1 and 2, and
                // GetUploadDuration passes the caller's device with selector 4. Each call writes
                // the time into the pinned s32Time.
                ret = CInterface.GetDuration(0, 1u, ptr);
            }
            return ret;
        }

        public unsafe Int32 GetUploadDurationCP(ref Int32 s32Time)
        {
            Int32 ret = 0;
            fixed (Int32* ptr = &s32Time)
            {
                ret = CInterface.GetDuration(0, 2u, ptr);
            }
            return ret;

        }

        public unsafe Int32 GetUploadDuration(Int32 s32DeviceId, ref Int32 s32Time)
        {
            Int32 ret = 0;

            fixed (Int32* ptr = &s32Time)
            {
                ret = CInterface.GetDuration(s32DeviceId, 4u, ptr);
            }

            return ret;
        }
    }
}
