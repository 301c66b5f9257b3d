/*
 * Gets a COM port number by pinning the caller's variable so CInterface.GetComportNumber can write
 * into it, and returns the call's status.
 */
using System;

namespace velraNex
{
    public class CComport
    {
        public CComport()
        {
        }

        public unsafe Int32 GetNumber(ref UInt32 u32ComNumber)
        {
            Int32 ret;

            fixed (UInt32* ptr = &u32ComNumber)
            {
                ret = CInterface.GetComportNumber(ptr);
            }
            return ret;
        }
    }
}
