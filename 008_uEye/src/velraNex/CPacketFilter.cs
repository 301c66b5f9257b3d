/*
 * Passes an adapter id and a filter type unchanged to CInterface.SetPacketFilter and returns its
 * status.
 */
using System;

namespace velraNex
{
    public class CPacketFilter
    {
        public CPacketFilter()
        {
        }

        public Int32 Set(Int32 s32AdapterId, UInt32 u32Type)
        {
            Int32 ret = 0;

            ret = CInterface.SetPacketFilter(s32AdapterId, u32Type);

            return ret;
        }

    }
}
