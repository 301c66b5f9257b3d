/*
 * Reads and writes the edge enhancement level through CInterface.EdgeEnhancement. Values are
 * exchanged as managed byte arrays that hold 4-byte integers in the machine's byte order. The
 * getters fill their ref arguments only when the call returns IS_SUCCESS; otherwise the caller's
 * values stay as they were.
 */
namespace velraNex
{
    using System;
    using System.Runtime.InteropServices;

    public class CEdgeEnhancement
    {
        private const uint IS_EDGE_ENHANCEMENT_CMD_GET_RANGE = 1;
        private const uint IS_EDGE_ENHANCEMENT_CMD_GET_DEFAULT = 2;
        private const uint IS_EDGE_ENHANCEMENT_CMD_GET = 3;
        private const uint IS_EDGE_ENHANCEMENT_CMD_SET = 4;

        public CEdgeEnhancement()
        {

        }

        public int Set(
            int s32Value
            )
        {
            int nRet = 0;

            uint cmd = IS_EDGE_ENHANCEMENT_CMD_SET;
            uint size = sizeof(Int32);
            byte[] data = null;

            // BitConverter.GetBytes yields 4 bytes in the machine's byte order, which matches the
            // size of 4 sent with them.
            data = BitConverter.GetBytes(s32Value);

            nRet = CInterface.EdgeEnhancement(
                cmd,
                data,
                size
                );

            return nRet;
        }

        public int Get(
            ref int s32Value
            )
        {
            int nRet = 0;

            uint cmd = IS_EDGE_ENHANCEMENT_CMD_GET;
            uint size = sizeof(Int32);
            byte[] data = new byte[size];

            nRet = CInterface.EdgeEnhancement(
                cmd,
                data,
                size
                );
            // The array is decoded only on success; a failed call leaves s32Value unchanged.
            if (nRet == CInterface.IS_SUCCESS)
            {
                s32Value = BitConverter.ToInt32(data, 0);
            }

            return nRet;
        }

        public int GetRange(
            ref int s32Min,
            ref int s32Max,
            ref int s32Inc
            )
        {
            int nRet = 0;

            uint cmd = IS_EDGE_ENHANCEMENT_CMD_GET_RANGE;
            // Three 4-byte integers, 12 bytes in all.
            uint size = (uint)Marshal.SizeOf(s32Min) + (uint)Marshal.SizeOf(s32Max) + (uint)Marshal.SizeOf(s32Inc);
            byte[] data = new byte[size];

            nRet = CInterface.EdgeEnhancement(
                cmd,
                data,
                size
                );

            if (nRet == CInterface.IS_SUCCESS)
            {
                // Min, max and increment sit at byte offsets 0, 4 and 8. sizeof(Int64) below is
                // simply the offset 8.
                s32Min = BitConverter.ToInt32(data, 0);
                s32Max = BitConverter.ToInt32(data, sizeof(Int32));
                s32Inc = BitConverter.ToInt32(data, sizeof(Int64));
            }

            return nRet;
        }

        public int GetDefault(
            ref int s32DefaultValue
            )
        {
            int nRet = 0;

            uint cmd = IS_EDGE_ENHANCEMENT_CMD_GET_DEFAULT;
            uint size = sizeof(Int32);
            byte[] data = new byte[size];

            nRet = CInterface.EdgeEnhancement(
                cmd,
                data,
                size
                );
            if (nRet == CInterface.IS_SUCCESS)
            {
                // Written only on success, as in Get.
                s32DefaultValue = BitConverter.ToInt32(data, 0);
            }

            return nRet;
        }
    }    
}
