/*
 * Gets and sets one unsigned image delay value through CInterface.Transfer. Each method passes a
 * command code, a pointer to a local or pinned value, and that value's byte size, then returns the
 * call's status. Set, Get and the range query use codes 1000, 2000 and 3000; GetRange and
 * GetDefault issue the same range query but copy out different fields.
 */
using System;
using System.Runtime.InteropServices;


namespace velraNex
{
    public class CImageDelay
    {

        public CImageDelay()
        {

        }

        public unsafe Int32 Set(UInt32 u32Value)
        {
            Int32 ret = 0;
            // The parameter is a local copy, so its address can be taken without pinning; its
            // size, 4 bytes, is passed with it.
            ret = CInterface.Transfer(1000u, &u32Value, (UInt32)Marshal.SizeOf(u32Value));
            return ret;
        }

        public unsafe Int32 Get(ref UInt32 u32Value)
        {
            Int32 ret = 0;
            // The ref argument may live inside a movable object, so it is pinned while the call
            // writes straight into it; no success check guards this output.
            fixed (UInt32* u32ValuePtr = &u32Value)
            {
                ret = CInterface.Transfer(2000u, u32ValuePtr, (UInt32)Marshal.SizeOf(u32Value));
            }
            return ret;
        }

        public unsafe Int32 GetRange(ref UInt32 u32Min, ref UInt32 u32Max, ref UInt32 u32Inc)
        {
            Int32 ret = 0;
            DEFINES.RANGE_OF_VALUES_U32 Range = new DEFINES.RANGE_OF_VALUES_U32();
            ret = CInterface.Transfer(3000u, &Range, (UInt32)Marshal.SizeOf(Range));
            if (ret == DEFINES.IS_SUCCESS)
            {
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
            ret = CInterface.Transfer(3000u, &Range, (UInt32)Marshal.SizeOf(Range));
            if (ret == DEFINES.IS_SUCCESS)
            {
                // Only the default is copied out; the minimum, maximum and increment returned by
                // the same query are dropped.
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
                // Reads the support word shared under code 0 and tests bit value 1;
                // CPacketInterval reads the same word but tests 32.
                if ((u32Support & 1u) == 1u)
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
