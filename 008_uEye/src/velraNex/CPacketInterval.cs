/*
 * Gets and sets one unsigned packet interval value through CInterface.Transfer in the same pattern
 * as CImageDelay, using codes 1005, 2005 and 3005 for set, get and range. Each method returns the
 * Transfer status. The range, default and support outputs are written only when that status equals
 * DEFINES.IS_SUCCESS.
 */
using System;
using System.Runtime.InteropServices;

namespace velraNex
{
    public class CPacketInterval
    {
        public CPacketInterval()
        {

        }

        public unsafe Int32 Set(UInt32 u32Value)
        {
            Int32 ret = 0;
            ret = CInterface.Transfer(1005u, &u32Value, (UInt32)Marshal.SizeOf(u32Value));
            return ret;
        }

        public unsafe Int32 Get(ref UInt32 u32Value)
        {
            Int32 ret = 0;
            // Transfer writes through the pinned pointer directly into the caller's variable, so
            // this output is not guarded by a success check.
            fixed (UInt32* u32ValuePtr = &u32Value)
            {
                ret = CInterface.Transfer(2005u, u32ValuePtr, (UInt32)Marshal.SizeOf(u32Value));
            }
            return ret;
        }

        public unsafe Int32 GetRange(ref UInt32 u32Min, ref UInt32 u32Max, ref UInt32 u32Inc)
        {
            Int32 ret = 0;
            DEFINES.RANGE_OF_VALUES_U32 Range = new DEFINES.RANGE_OF_VALUES_U32();
            ret = CInterface.Transfer(3005u, &Range, (UInt32)Marshal.SizeOf(Range));
            if (ret == DEFINES.IS_SUCCESS)
            {
                // On failure all three outputs keep their prior values.
                u32Min = Range.u32Minimum;
                u32Max = Range.u32Maximum;
                u32Inc = Range.u32Increment;
            }
            return ret;
        }

        public unsafe Int32 GetDefault(ref UInt32 u32DefaultValue)
        {
            Int32 ret = 0;
            DEFINES.RANGE_OF_VALUES_U32 Range = new DEFINES.RANGE_OF_VALUES_U32();
            ret = CInterface.Transfer(3005u, &Range, (UInt32)Marshal.SizeOf(Range));
            if (ret == DEFINES.IS_SUCCESS)
            {
                u32DefaultValue = Range.u32Default;
            }
            return ret;
        }

        public unsafe Int32 GetSupported(ref Boolean bSupported)
        {
            Int32 ret = 0;
            UInt32 u32Support = 0;
            ret = CInterface.Transfer(0u, &u32Support, (UInt32)Marshal.SizeOf(u32Support));
            if (ret == DEFINES.IS_SUCCESS)
            {
                // Support is bit value 32 of the word returned for code 0. For example, a word of
                // 33 gives 33 & 32 = 32, which means supported, while a word of 1 gives false.
                if ((u32Support & 32u) == 32u)
                {
                    bSupported = true;
                }
                else
                {
                    bSupported = false;
                }
            }
            return ret;
        }
    }
}
