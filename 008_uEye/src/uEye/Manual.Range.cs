using System;
using System.Runtime.InteropServices;

using uEye.Defines;

namespace uEye
{
    public partial class Manual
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
                nRet = uEye.Interface.C.Focus(m_CameraHandle, 9u, pMin, (UInt32)Marshal.SizeOf(u32Min));
                if (nRet == (Int32)Status.SUCCESS)
                    nRet = uEye.Interface.C.Focus(m_CameraHandle, 10u, pMax, (UInt32)Marshal.SizeOf(u32Max));
                if (nRet == (Int32)Status.SUCCESS)
                    nRet = uEye.Interface.C.Focus(m_CameraHandle, 11u, pInc, (UInt32)Marshal.SizeOf(u32Inc));
            }

            return (Status)nRet;
        }
    }
}
