/*
 * Controls the long-exposure mode through the native exposure entry point on the shared handle.
 * Command 17 reads the enable flag and command 18 writes it as an Int32 1 or 0. Support is mask 4
 * of the capability word from command 1, and GetRange repacks the three-value overload into a
 * Range<double>. The Supported and Enabled properties wrap these calls and drop their status.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using uEye.Interface;
using uEye.Defines;
using uEye.Types;

namespace uEye
{
	public partial class LongExposure : IBaseCamera
	{
        public LongExposure(ref Int32 hCam) : base(ref hCam) { }
        public LongExposure()  { }

        public Defines.Status GetEnable(out bool bEnable)
        {
            Int32 nRet = 0;
            unsafe
            {
                Int32 nBoolVal = 0;
                UInt32 nCmd = 0;
                UInt32 nSizeOfParam = new UInt32();

                bEnable = false;

                nCmd = 17;
                nSizeOfParam = (UInt32)Marshal.SizeOf(nBoolVal);

                nRet = uEye.Interface.C.Exposure(m_CameraHandle, nCmd, &nBoolVal, nSizeOfParam);

                if (nRet == (Int32)Defines.Status.SUCCESS)
                {
                    // Only an exact 1 counts as enabled; any other value, or a failed call, leaves
                    // false.
                    if (nBoolVal == 1)
                        bEnable = true;
                }
            }

            return (Defines.Status)nRet;
        }

        public Defines.Status GetRange(out Range<System.Double> range)
        {
            Defines.Status nRet = Defines.Status.SUCCESS;

            double Min = 0.0, Max = 0.0, Inc = 0.0;
            range = new Range<double>();

            // The range is left default-constructed when the overload fails.
            nRet = GetRange(out Min, out Max, out Inc);
            if (nRet == Defines.Status.SUCCESS)
            {
                range.Maximum = Max;
                range.Minimum = Min;
                range.Increment = Inc;
            }

            return nRet;
        }

        public Defines.Status SetEnable(bool bEnable)
        {
            Int32 nRet = 0;
            unsafe
            {
                Int32 nBoolVal = 0;
                UInt32 nCmd = 0;
                UInt32 nSizeOfParam = new UInt32();

                // The flag is sent as a 4-byte Int32, not a bool, matching the size passed
                // alongside.
                if (bEnable)
                    nBoolVal = 1;
                else
                    nBoolVal = 0;

                nCmd = 18;
                nSizeOfParam = (UInt32)Marshal.SizeOf(nBoolVal);

                nRet = uEye.Interface.C.Exposure(m_CameraHandle, nCmd, &nBoolVal, nSizeOfParam);
            }

            return (Defines.Status)nRet;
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

                // Mask 4 of the same capability word whose mask 1 Exposure tests and whose mask 2
                // FineIncrement tests.
                if (System.Convert.ToBoolean(nCaps & 4))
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
                Boolean value;
                GetSupported(out value);
                return value;
            }
        }

        public bool Enabled
        {
            get
            {
                Boolean value;
                GetEnable(out value);
                return value;
            }
            set
            {
                // The status from SetEnable is dropped, so a rejected write goes unnoticed; read
                // Enabled back to confirm it.
                SetEnable(value);
            }
        }
	}
}
