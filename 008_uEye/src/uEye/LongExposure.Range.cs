using System;
using System.Runtime.InteropServices;

using uEye.Defines;

namespace uEye
{
    public partial class LongExposure
    {
        /// <summary>
        /// Reads minimum, maximum and increment with three separate queries; the first failing
        /// query's status is returned and the later values stay 0.
        /// </summary>
        public unsafe Defines.Status GetRange(out double f64Min, out double f64Max, out double f64Inc)
        {
            Int32 nRet = 0;

            f64Min = 0; f64Max = 0; f64Inc = 0;

            fixed (double* pMin = &f64Min, pMax = &f64Max, pInc = &f64Inc)
            {
                nRet = uEye.Interface.C.Exposure(m_CameraHandle, 13u, pMin, (UInt32)Marshal.SizeOf(f64Min));
                if (nRet == (Int32)Status.SUCCESS)
                    nRet = uEye.Interface.C.Exposure(m_CameraHandle, 14u, pMax, (UInt32)Marshal.SizeOf(f64Max));
                if (nRet == (Int32)Status.SUCCESS)
                    nRet = uEye.Interface.C.Exposure(m_CameraHandle, 15u, pInc, (UInt32)Marshal.SizeOf(f64Inc));
            }

            return (Defines.Status)nRet;
        }
    }
}
