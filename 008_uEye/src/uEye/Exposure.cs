/*
 * Reads and writes one exposure value through a single native entry point, C.Exposure, which takes
 * a numeric command, a pointer to a buffer and the buffer size. The class also holds the
 * LongExposure and FineIncrement helpers, built with the same handle. Set checks the value against
 * bounds read with commands 3 and 4 before writing it with command 12, while Get, GetDefault and
 * GetSupported each issue one read command. The capability word from command 1 is shared: this
 * class tests mask 1, FineIncrement mask 2 and LongExposure mask 4.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using uEye.Interface;
using uEye.Defines;
using uEye.Types;


namespace uEye
{
    // --------------------------- Exposure
    public partial class Exposure : IBaseCamera
    {
        /// <summary>
        /// Both helpers get the same handle by reference as this object.
        /// </summary>
        public Exposure(ref Int32 hCam) : base(ref hCam) 
        {
            m_LongExposure   = new LongExposure(ref hCam);
            m_FineIncrement  = new FineIncrement(ref hCam);
        }

        public Exposure() 
        {
            m_LongExposure = new LongExposure();
            m_FineIncrement = new FineIncrement();
        }

        public LongExposure Long
        {
            get
            {
                return m_LongExposure;
            }
        }

        public FineIncrement FineIncrement
        {
            get
            {
                return m_FineIncrement;
            }
        }

        // do not call this if supported is false!
        public Defines.Status Set(double f64Value)
        {
            Int32 nRet = 0;
            unsafe
            {
                UInt32 nCmd = 0;
                UInt32 nSizeOfParam = new UInt32();

                nCmd = 12;
                // The buffer size sent with each command is Marshal.SizeOf of the double, 8 bytes.
                nSizeOfParam = (UInt32)Marshal.SizeOf(f64Value);

                double dblRangeMin = new double();
                double dblRangeMax = new double();

                nRet = uEye.Interface.C.Exposure(m_CameraHandle, 3, &dblRangeMin, (UInt32)Marshal.SizeOf(dblRangeMin));
                nRet = uEye.Interface.C.Exposure(m_CameraHandle, 4, &dblRangeMax, (UInt32)Marshal.SizeOf(dblRangeMax));

                if (nRet == (Int32)Defines.Status.SUCCESS)
                {
                    // Out-of-range values are rejected before the write. For example, with bounds
                    // 0.5 and 100, a request of 150 returns INVALID_PARAMETER and nothing is sent
                    // to the camera.
                    if ((f64Value < dblRangeMin) || (f64Value > dblRangeMax))
                    {
                        return Defines.Status.INVALID_PARAMETER;
                    }
                    else
                    {
                        nRet = uEye.Interface.C.Exposure(m_CameraHandle, nCmd, &f64Value, nSizeOfParam);
                    }
                }
            }

            return (Defines.Status)nRet;
        }

        public Defines.Status Get(out double f64Value)
        {
            Int32 nRet = 0;
            unsafe
            {
                double nDblVal = new double();
                UInt32 nCmd = 0;
                UInt32 nSizeOfParam = new UInt32();

                nCmd = 7;
                nSizeOfParam = (UInt32)Marshal.SizeOf(nDblVal);

                nRet = uEye.Interface.C.Exposure(m_CameraHandle, nCmd, &nDblVal, nSizeOfParam);

                // The out value is copied from the local whether or not the call succeeded, so on
                // failure it is whatever the buffer holds, starting from 0.0.
                f64Value = nDblVal;
            }
            return (Defines.Status)nRet;
        }

        public Defines.Status GetRange(out Range<double> range)
        {
            Defines.Status nRet = Defines.Status.SUCCESS;

            double Min = 0.0, Max = 0.0, Inc = 0.0;
            range = new Range<double>();

            nRet = GetRange(out Min, out Max, out Inc);
            if (nRet == Defines.Status.SUCCESS)
            {
                range.Maximum = Max;
                range.Minimum = Min;
                range.Increment = Inc;
            }

            return nRet;
        }

        public Defines.Status GetDefault(out double f64Value)
        {
            Defines.Status nRet = Defines.Status.SUCCESS;
            unsafe
            {
                double nDblVal = new double();
                UInt32 nCmd = 0;
                UInt32 nSizeOfParam = new UInt32();

                nCmd = 2;
                nSizeOfParam = (UInt32)Marshal.SizeOf(nDblVal);

                nRet = (Defines.Status)uEye.Interface.C.Exposure(m_CameraHandle, nCmd, &nDblVal, nSizeOfParam);

                if (nRet == Defines.Status.SUCCESS)
                {
                    Range<double> range = new Range<double>();

                    nRet = GetRange(out range);

                    if (nRet == Defines.Status.SUCCESS)
                    {
                        // A default reading of exactly 0 is replaced by the range maximum, so 0
                        // becomes 66.6 when the range tops out at 66.6. If the range read fails,
                        // the 0 is kept and the range status is returned.
                        if (nDblVal == 0)
                            nDblVal = range.Maximum;
                    }
                }

                f64Value = nDblVal;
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

                // Only mask 1 of the capability word decides support. The word starts at 0, so a
                // call that writes nothing reports unsupported.
                if (System.Convert.ToBoolean(nCaps & 1))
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
                // The status from GetSupported is discarded, so callers cannot tell a failed query
                // from an unsupported feature.
                Boolean value;
                GetSupported(out value);
                return value;
            }
        }


        private LongExposure    m_LongExposure;     // Instance of the Long Exposure class
        private FineIncrement   m_FineIncrement;    // Instance of the Fine Increment subclass
    }
}
