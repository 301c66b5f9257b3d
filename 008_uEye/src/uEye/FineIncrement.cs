/*
 * Reports the fine-increment exposure capability of the camera whose handle it shares. Support
 * comes from mask 2 of the capability word read with exposure command 1, and GetRange repacks the
 * three-value GetRange overload into a Range<double>.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using uEye.Interface;
using uEye.Defines;
using uEye.Types;

namespace uEye
{
    public partial class FineIncrement : IBaseCamera
    {
        public FineIncrement(ref Int32 hCam) : base(ref hCam) { }
        public FineIncrement() { }

        public Defines.Status GetRange(out Range<System.Double> range)
        {
            Defines.Status nRet = Defines.Status.SUCCESS;

            double Min = 0.0, Max = 0.0, Inc = 0.0;
            range = new Range<double>();

            // The range fields are filled only on success; otherwise it stays a default
            // Range<double>.
            nRet = GetRange(out Min, out Max, out Inc);
            if (nRet == Defines.Status.SUCCESS)
            {
                range.Maximum = Max;
                range.Minimum = Min;
                range.Increment = Inc;
            }

            return nRet;
        }

        public Defines.Status GetSupported(out bool bSupported)
        {
            Int32 nRet = 0;

            unsafe
            {
                UInt32 nCaps = 0;
                UInt32* pu32Caps = &nCaps;

                bSupported = false;

                nRet = uEye.Interface.C.Exposure(m_CameraHandle, 1, pu32Caps, (UInt32)Marshal.SizeOf(nCaps));

                if (System.Convert.ToBoolean(nCaps & 2))
                {
                    bSupported = true;
                }
            }

            return (Defines.Status)nRet;
        }

        public bool Supported
        {
            get
            {
                // Discards the status, so a failed query and an unsupported feature both read as
                // false.
                Boolean value;
                GetSupported(out value);
                return value;
            }
        }
    }
}
