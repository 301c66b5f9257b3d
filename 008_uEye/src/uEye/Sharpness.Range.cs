using System;
using System.Runtime.InteropServices;

using uEye.Defines;

namespace uEye
{
    public partial class Sharpness
    {
        /// <summary>
        /// Reads minimum, maximum and increment with three separate queries; the first failing
        /// query's status is returned and the later values stay 0.
        /// </summary>
        public unsafe Status GetRange(out uint u32Min, out uint u32Max, out uint u32Inc)
        {
            Int32 nRet = 0;

            u32Min = 0; u32Max = 0; u32Inc = 0;

            fixed (uint* pMin = &u32Min, pMax = &u32Max, pInc = &u32Inc)
            {
                nRet = uEye.Interface.C.Sharpness(m_CameraHandle, 2u, pMin, (UInt32)Marshal.SizeOf(u32Min));
                if (nRet == (Int32)Status.SUCCESS)
                    nRet = uEye.Interface.C.Sharpness(m_CameraHandle, 3u, pMax, (UInt32)Marshal.SizeOf(u32Max));
                if (nRet == (Int32)Status.SUCCESS)
                    nRet = uEye.Interface.C.Sharpness(m_CameraHandle, 4u, pInc, (UInt32)Marshal.SizeOf(u32Inc));
            }

            return (Status)nRet;
        }
    }
}
