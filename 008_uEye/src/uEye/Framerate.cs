/*
 * Converts between the camera's frame-time limits and frame rates by taking reciprocals, and sets,
 * reads and measures the rate through native calls on the shared handle. Set checks a requested
 * rate against 1/maxTime and 1/minTime before calling SetFrameRate, which writes back the rate
 * actually applied. Get and GetDefault reuse SetFrameRate with 32768 and 32769 in the rate
 * position and return the value it writes. The Range overloads only repack the three-value
 * results.
 */
using System;
using System.Windows.Forms;

using uEye.Interface;
using uEye.Defines;
using uEye.Types;

namespace uEye
{
    // --------------------------- Framerate
    public class Framerate : IBaseCamera
    {
        public Framerate(ref Int32 hCam) : base(ref hCam) { }
        public Framerate() { }

        public Defines.Status Set(double f64Value, out double f64NewValue)
        {
            Int32 nRet = 0;
            // Zeroed first so the out value is defined on the early INVALID_PARAMETER returns.
            f64NewValue = 0.0;
            unsafe
            {
                double dblMinTime = 0.0;
                double dblMaxTime = 0.0;
                double dblIncTime = 0.0;
                double dblMinRate = 0.0;
                double dblMaxRate = 0.0;

                nRet = uEye.Interface.C.GetFrameTimeRange(m_CameraHandle, &dblMinTime, &dblMaxTime, &dblIncTime);

                if (nRet == (Int32)Defines.Status.SUCCESS)
                {
                    // Frame time and rate are reciprocal, so the longest time gives the lowest
                    // rate. A non-positive bound returns INVALID_PARAMETER instead of dividing by
                    // zero.
                    if (dblMaxTime > 0)
                        dblMinRate = 1.0 / dblMaxTime;
                    else
                        return Defines.Status.INVALID_PARAMETER;

                    if (dblMinTime > 0)
                        dblMaxRate = 1.0 / dblMinTime;
                    else
                        return Defines.Status.INVALID_PARAMETER;

                    // Example: times from 0.01 to 1.0 give rates from 1 to 100, so a request of
                    // 120 is rejected while 25 is passed on.
                    if ((f64Value < dblMinRate) || (f64Value > dblMaxRate))
                    {
                        return Defines.Status.INVALID_PARAMETER;
                    }

                    // f64NewValue is an out parameter, so it must be pinned with fixed before its
                    // address goes to native code.
                    fixed (double* pNewValue = &f64NewValue)
                    {
                        nRet = uEye.Interface.C.SetFrameRate(m_CameraHandle, f64Value, pNewValue);
                    }
                }
            }

            return (Defines.Status)nRet;
        }

        public Defines.Status Set(double f64Value)
        {
            double f64NewValue;
            // The rate actually applied is discarded.
            return Set(f64Value, out f64NewValue);
        }

        public Defines.Status Get(out double f64Value)
        {
            Int32 nRet = 0;
            unsafe
            {
                fixed (double* pValue = &f64Value)
                {
                    // Reuses the setter entry with 32768 instead of a rate; the result is whatever
                    // the call writes through pValue.
                    nRet = uEye.Interface.C.SetFrameRate(m_CameraHandle, 32768, pValue);
                }
            }
            return (Defines.Status)nRet;
        }

        public Defines.Status GetCurrentFps(out double f64Value)
        {
            Int32 nRet = 0;
            unsafe
            {
                fixed (double* pValue = &f64Value)
                {
                    // Passes the native frames-per-second reading through without any range check.
                    nRet = uEye.Interface.C.GetFramesPerSecond(m_CameraHandle, pValue);
                }
            }
            return (Defines.Status)nRet;
        }

        public Defines.Status GetFrameTimeRange(out double f64MinFrametime, out double f64MaxFrametime, out double f64IncFrametime)
        {
            Int32 nRet = 0;
            f64MinFrametime = f64MaxFrametime = f64IncFrametime = 0.0;
            unsafe
            {
                fixed (double* pMin = &f64MinFrametime)
                {
                    fixed (double* pMax = &f64MaxFrametime)
                    {
                        fixed (double* pInc = &f64IncFrametime)
                        {
                            nRet = uEye.Interface.C.GetFrameTimeRange(m_CameraHandle, pMin, pMax, pInc);
                        }
                    }
                }
            }
            return (Defines.Status)nRet;
        }

        public Defines.Status GetFrameTimeRange(out Range<double> range)
        {
            Defines.Status nRet = Defines.Status.SUCCESS;

            double Min = 0.0, Max = 0.0, Inc = 0.0;
            range = new Range<double>();

            nRet = GetFrameTimeRange(out Min, out Max, out Inc);
            if (nRet == Defines.Status.SUCCESS)
            {
                range.Minimum = Min;
                range.Maximum = Max;
                range.Increment = Inc;
            }

            return nRet;
        }

        public Defines.Status GetFrameRateRange(out double f64MinFramerate, out double f64MaxFramerate, out double f64IncFramerate)
        {
            Int32 nRet = 0;
            f64MinFramerate = f64MaxFramerate = f64IncFramerate = 0.0;
            unsafe
            {
                double dblMinTime = 0.0;
                double dblMaxTime = 0.0;
                double dblIncTime = 0.0;

                nRet = uEye.Interface.C.GetFrameTimeRange(m_CameraHandle, &dblMinTime, &dblMaxTime, &dblIncTime);

                if (nRet == (Int32)Defines.Status.SUCCESS)
                {
                    if (dblMaxTime > 0)
                        f64MinFramerate = 1.0 / dblMaxTime;
                    else
                        return Defines.Status.INVALID_PARAMETER;

                    if (dblMinTime > 0)
                        f64MaxFramerate = 1.0 / dblMinTime;
                    else
                        return Defines.Status.INVALID_PARAMETER;

                    // The increment is the rate gap at the fast end. With min time 0.01 and step
                    // 0.001, 1/0.01 - 1/0.011 = 100 - 90.91 ≈ 9.09. Rate steps shrink as the frame
                    // time grows, so this is the largest gap, between the two highest rates.
                    if (dblMinTime > 0)
                        f64IncFramerate = 1.0 / dblMinTime - 1.0 / (dblMinTime + dblIncTime);
                    else
                        return Defines.Status.INVALID_PARAMETER;
                }
            }

            return (Defines.Status)nRet;
        }

        public Defines.Status GetFrameRateRange(out Range<double> range)
        {
            Defines.Status nRet = Defines.Status.SUCCESS;

            double Min = 0.0, Max = 0.0, Inc = 0.0;
            range = new Range<double>();

            nRet = GetFrameRateRange(out Min, out Max, out Inc);
            if (nRet == Defines.Status.SUCCESS)
            {
                range.Minimum = Min;
                range.Maximum = Max;
                range.Increment = Inc;
            }

            return nRet;
        }

        public Defines.Status GetDefault(out double f64Value)
        {
            Int32 nRet = 0;
            unsafe
            {
                fixed (double* pValue = &f64Value)
                {
                    // Same pattern as Get, with 32769 in the rate position.
                    nRet = uEye.Interface.C.SetFrameRate(m_CameraHandle, 32769, pValue);
                }
            }
            return (Defines.Status)nRet;
        }
    }
}
