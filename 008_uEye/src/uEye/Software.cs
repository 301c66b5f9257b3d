using uEye.Defines;
using uEye.Types;
using uEye.Interface;

using System;

namespace uEye
{
    /// <summary>
    /// The Software class provides functions for software control.
    /// </summary>
    public class Software : IBaseCamera
    {
        /// <summary>
        /// Shares the given camera handle with the base class; every SetAutoParameter call below is
        /// made on that handle.
        /// </summary>
        public Software(ref Int32 hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        /// Builds the object without a handle, so the base class decides which camera the calls
        /// below address.
        /// </summary>
        public Software()
            : base()
        {
        }

        //------------------------------------------------------------------------------//
        //  Low level functions                                                         //
        //------------------------------------------------------------------------------//

        /// <summary>
        /// Enables or disables the Auto Gain Control.
        /// </summary>
        /// <param name="bEnable">true = grabber automatically adjusts the gain of the camera</param>
        /// <remarks><see cref="uEye.Software.SetAutoReference"/>
        /// </remarks>
        public unsafe Status SetEnableAutoGain(Boolean bEnable)
        {
            Int32 ret;
            // The driver takes every auto parameter as two doubles. Flags go in d1 as 1 or 0, and
            // d2 stays 0 when it carries nothing.
            Double d1 = 0, d2 = 0;
            if (bEnable)
            {
                d1 = 1;
            }
            else
            {
                d1 = 0;
            }
            // The same SetAutoParameter entry point serves both setting and reading; the command
            // code alone decides which.
            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.ENABLE_AUTO_GAIN, &d1, &d2);
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the status of the auto gain control.
        /// </summary>
        public unsafe Status GetEnableAutoGain(out Boolean bEnable)
        {
            Int32 ret;

            // The GET command writes the current state into d1.
            Double d1 = 0, d2 = 0;
            bEnable = false;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.GET_ENABLE_AUTO_GAIN, &d1, &d2);

            // Only exactly 1.0 counts as enabled; any other value the driver writes, or a failed
            // call, reports false.
            if ((ret == (Int32)Status.SUCCESS) && (d1 == 1))
            {
                bEnable = true;
            }
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Enables or disables the Auto Shutter control.
        /// </summary>
        /// <param name="bEnable">true = grabber automatically adjusts the exposure time of the camera</param>
        /// <remarks><see cref="uEye.Software.SetAutoReference"/>
        /// </remarks>
        public unsafe Status SetEnableAutoShutter(Boolean bEnable)
        {
            Int32 ret;

            Double d1 = 0, d2 = 0;
            if (bEnable)
            {
                d1 = 1;
            }
            else
            {
                d1 = 0;
            }
            // The enable flag is passed as 1.0 in d1; false sends 0.0.
            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle,
                (UInt32)PARAMETER.ENABLE_AUTO_SHUTTER, &d1, &d2);

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the Auto Shutter status.
        /// </summary>
        public unsafe Status GetEnableAutoShutter(out Boolean bEnable)
        {
            Int32 ret;

            Double d1 = 0, d2 = 0;
            bEnable = false;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.GET_ENABLE_AUTO_SHUTTER, &d1, &d2);

            // Only d1 == 1 reports enabled, and a failed call also reports false.
            if ((ret == (Int32)Status.SUCCESS) && (d1 == 1))
            {
                bEnable = true;
            }
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Enables or disables the White Balance control.
        /// </summary>
        /// <param name="bEnable">true = grabber automatically adjusts the whitebalance of the camera.</param>
        /// <remarks><see cref="uEye.Software.SetAutoReference"/>
        /// </remarks>
        public unsafe Status SetEnableAutoWhiteBalance(Boolean bEnable)
        {
            Int32 ret;

            Double d1 = 0, d2 = 0;
            if (bEnable)
            {
                d1 = 1;
            }
            else
            {
                d1 = 0;
            }
            // The enable flag is passed as 1.0 in d1; false sends 0.0.
            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, 
                (UInt32)PARAMETER.ENABLE_AUTO_WHITEBALANCE, &d1, &d2);

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the whitebalance status.
        /// </summary>
        public unsafe Status GetEnableAutoWhiteBalance(out Boolean bEnable)
        {
            Int32 ret;

            Double d1 = 0, d2 = 0;
            bEnable = false;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.GET_ENABLE_AUTO_WHITEBALANCE, &d1, &d2);

            // Only d1 == 1 reports enabled, and a failed call also reports false.
            if ((ret == (Int32)Status.SUCCESS) && (d1 == 1))
            {
                bEnable = true;
            }
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Enables or disables the software auto framerate control.
        /// This control is only useful if the system extimates a lower image
        /// processing framerate than the normal exposure time or framerate
        /// of the camera allows.
        /// </summary>
        /// <param name="bEnable">true = the system calculates the optimal control
        /// framerate depending on the estimated exposure time.</param>
        /// <remarks><see cref="uEye.Software.SetAutoReference"/>
        /// </remarks>
        public unsafe Status SetEnableAutoFramerate(Boolean bEnable)
        {
            Int32 ret;

            Double d1 = 0, d2 = 0;
            if (bEnable)
            {
                d1 = 1;
            }
            else
            {
                d1 = 0;
            }
            // The enable flag is passed as 1.0 in d1; false sends 0.0.
            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle,
                (UInt32)PARAMETER.SET_ENABLE_AUTO_FRAMERATE, &d1, &d2);
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the current framerate status.
        /// </summary>
        public unsafe Status GetEnableAutoFramerate(out Boolean bEnable)
        {
            Int32 ret;

            Double d1 = 0, d2 = 0;
            bEnable = false;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.GET_ENABLE_AUTO_FRAMERATE, &d1, &d2);

            // Only d1 == 1 reports enabled, and a failed call also reports false.
            if ((ret == (Int32)Status.SUCCESS) && (d1 == 1))
            {
                bEnable = true;
            }
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Sets the reference value for both AGC and AES.
        /// </summary>
        /// <remarks>
        /// Note: The range for these values does not match the camera's physical level ranges.
        /// 
        /// The value range iI from 0 to 255. The level 128 complies with a normal image.
        /// </remarks>
        public unsafe Status SetAutoReference(Int32 s32Value)
        {
            Int32 ret;

            // The int is widened to double without a range check; values outside 0..255 go to the
            // driver as given.
            Double d1 = s32Value, d2 = 0;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.SET_AUTO_REFERENCE, &d1, &d2);

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the reference value.
        /// </summary>
        public unsafe Status GetAutoReference(out Int32 s32Value)
        {
            Int32 ret;

            Double d1 = 0, d2 = 0;
            s32Value = 0;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.GET_AUTO_REFERENCE, &d1, &d2);
            if (ret == (Int32)Status.SUCCESS)
            {
                // The cast to Int32 truncates toward zero, so 127.9 becomes 127.
                s32Value = (Int32)d1;
            }

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the reference's range for autobrightness.
        /// </summary>
        public Status GetAutoBrightnessReferenceRange(out Int32 s32Min, out Int32 s32Max, out Int32 s32Inc)
        {
            // The range below is fixed in this wrapper rather than read from the driver, so this
            // method always returns SUCCESS.
            Int32 ret = 0;

            s32Min = 0; // sensor dependent
            s32Max = 255;//sensor dependent
            s32Inc = 1;

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the default reference value for autobrightness.
        /// </summary>
        public Status GetDefaultAutoBrightnessReference(out Int32 s32Value)
        {
            Int32 ret = 0;

            // A fixed default of 128, the midpoint of the 0..255 reference range. It is not read
            // from the driver.
            s32Value = 128;

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the reference's range for autowhitebalance.
        /// </summary>
        public Status GetAutoWhitebalanceReferenceRange(out Int32 s32Min, out Int32 s32Max, out Int32 s32Inc)
        {
            // The range is fixed in this wrapper rather than read from the driver; it matches the
            // brightness reference range of 0..255 in steps of 1.
            Int32 ret = 0;

            s32Min = 0; // sensor dependent
            s32Max = 255;//sensor dependent
            s32Inc = 1;

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Sets the camera's maximum gain.
        /// </summary>
        public unsafe Status SetAutoGainMax(Int32 s32Value)
        {
            Int32 ret;

            // The int is widened to double and passed without a range check.
            Double d1 = s32Value, d2 = 0;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle,
                (UInt32)PARAMETER.SET_AUTO_GAIN_MAX, &d1, &d2);
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the currently set maximum gain.
        /// </summary>
        public unsafe Status GetAutoGainMax(out Int32 s32Value)
        {
            Int32 ret;

            Double d1 = 0, d2 = 0;
            s32Value = 0;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.GET_AUTO_GAIN_MAX, &d1, &d2);
            if (ret == (Int32)Status.SUCCESS)
            {
                // The cast to Int32 truncates any fractional gain value the driver returns.
                s32Value = (Int32)d1;
            }

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Sets the camera's maximum shutter value.
        /// </summary>
        public unsafe Status SetAutoShutterMax(Double f64Value)
        {
            Int32 ret;
            Double d2 = 0;
            // The caller's double is passed by address; the driver reads it from d1's position.
            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle,
                (UInt32)PARAMETER.SET_AUTO_SHUTTER_MAX, &f64Value, &d2);
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the camera's maximum shutter value.
        /// </summary>
        public unsafe Status GetAutoShutterMax(out Double f64Value)
        {
            Int32 ret;
            Double d1 = 0;

            // Pins the out parameter so the driver writes the maximum exposure straight into it.
            // The value is whatever the driver leaves there, even on failure.
            fixed (Double* f64Result = &f64Value)
            {
                ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.GET_AUTO_SHUTTER_MAX, f64Result, &d1);
            }
            
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Causes the software to calculate the correct brightness value immediately.
        /// 
        /// Afterwards, the parameters shutter, gain, black level are controlled by the software
        /// until <see cref="uEye.Software.SetEnableAutoBrightnessOnce"/> is called with TRUE again.
        /// This function is useful when quick changes in the image brightness neccessitates 
        /// an immediate correction without having got rid of constant iterations.
        /// </summary>
        /// <remarks><see cref="uEye.Software.SetAutoReference"/>
        /// </remarks>
        public unsafe Status SetEnableAutoBrightnessOnce(Boolean bEnable)
        {
            Int32 ret;
            Double d1 = 0, d2 = 0;
            // 1.0 requests a single brightness adjustment and 0.0 cancels it.
            if (bEnable)
            {
                d1 = 1;
            }
            else
            {
                d1 = 0;
            }
            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.SET_ENABLE_AUTO_BRIGHTNESS_ONCE, &d1, &d2);
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the status of <see cref="uEye.Software.SetEnableAutoBrightnessOnce"/>
        /// </summary>
        public unsafe Status GetEnableAutoBrightnessOnce(out Boolean bEnable)
        {
            Int32 ret;

            Double d1 = 0, d2 = 0;
            bEnable = false;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.GET_ENABLE_AUTO_BRIGHTNESS_ONCE, &d1, &d2);

            // Only d1 == 1 reports enabled, and a failed call also reports false.
            if ((ret == (Int32)Status.SUCCESS) && (d1 == 1))
            {
                bEnable = true;
            }
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Sets the exposure time control for AES.
        /// 
        /// 0 stands for exposure time control only, 100 stands for gain control only.
        /// </summary>
        /// <param name="s32Value">Ratio to exposure time control</param>
        /// <remarks>
        /// <see cref="uEye.Software.SetAutoReference"/>
        /// </remarks>
        public unsafe Status SetAutoSpeed(Int32 s32Value)
        {
            Int32 ret;

            // Per the range method below, 0..100 is expected, but the value is not clamped here.
            Double d1 = s32Value, d2 = 0;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.SET_AUTO_SPEED, &d1, &d2);

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the exposure time control for AES.
        /// 
        /// 0 stands for exposure time control only, 100 stands for gain control only.
        /// </summary>
        /// <param name="s32Value">Ratio to exposure time control</param>
        public unsafe Status GetAutoSpeed(out Int32 s32Value)
        {
            Int32 ret;

            double d1 = 0, d2 = 0;
            s32Value = 0;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.GET_AUTO_SPEED, &d1, &d2);
            if (ret == (Int32)Status.SUCCESS)
            {
                // The cast to Int32 truncates any fractional value.
                s32Value = (Int32)d1;
            }

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the exposure time range for AES.
        /// </summary>
        public Status GetAutoSpeedRange(out Int32 s32Min, out Int32 s32Max, out Int32 s32Inc)
        {
            // The range is constant in this wrapper, 0..100 in steps of 1, and always returns
            // SUCCESS.
            Int32 ret = 0;

            s32Min = 0; // fix
            s32Max = 100;// fix
            s32Inc = 1;// fix

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the default value for the ratio of exposure time (shutter) divided by
        /// gain for AES.
        /// </summary>
        /// <remarks><see cref="uEye.Software.SetAutoReference"/>
        /// </remarks>
        public Status GetDefaultAutoSpeed(out Int32 s32Value)
        {
            Int32 ret = 0;

            // 50 is the middle of the 0..100 range. It is a fixed value, not read from the driver.
            s32Value = 50;

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Sets the skipframes for both AGC and AES.
        /// </summary>
        /// <remarks><see cref="uEye.Software.SetAutoReference"/></remarks>
        public unsafe Status SetAutoSkipframes(Int32 s32Value)
        {
            Int32 ret;

            // The int is widened to double without checking it against GetAutoSkipframeRange.
            Double d1 = s32Value, d2 = 0;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle,
                (UInt32)PARAMETER.SET_AUTO_SKIPFRAMES, &d1, &d2);

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the skipframes for both AGC and AES.
        /// </summary>
        public unsafe Status GetAutoSkipframes(out Int32 s32Value)
        {
            Int32 ret;

            Double d1 = 0, d2 = 0;
            s32Value = 0;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle 
                , (UInt32)PARAMETER.GET_AUTO_SKIPFRAMES, &d1, &d2);

            if (ret == (Int32)Status.SUCCESS)
            {
                s32Value = (Int32)d1;
            }

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the skipframe range for both AGC and AES.
        /// </summary>
        public unsafe Status GetAutoSkipframeRange(out Int32 s32Min, out Int32 s32Max, out Int32 s32Inc)
        {
            Int32 ret;
            // d3 is not passed to the driver, so on success the increment reported is always 1.
            // Only the minimum and maximum come back, in d1 and d2.
            Double d1 = 0, d2 = 0, d3 = 1;

            // All three outputs stay zero when the driver call fails.
            s32Min = s32Max = s32Inc = 0;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle
                , (UInt32)PARAMETER.GET_AUTO_SKIPFRAME_RANGE, &d1, &d2);

            if (ret == (Int32)Status.SUCCESS)
            {
                s32Min = (Int32)d1;
                s32Max = (Int32)d2;
                s32Inc = (Int32)d3;
            }

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// This functions sets the hysteresis for AGC.
        /// </summary>
        /// <param name="s32Value">Minimum difference to brightness reference level to induce 
        /// a control action.</param>
        public unsafe Status SetAutoHysteresis(Int32 s32Value)
        {
            Int32 ret;

            // The int is widened to double without checking it against GetAutoHysteresisRange.
            Double d1 = s32Value, d2 = 0;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.SET_AUTO_HYSTERESIS, &d1, &d2);

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the hysteresis parameter for AGC.
        /// </summary>
        public unsafe Status GetAutoHysteresis(out Int32 s32Value)
        {
            Int32 ret;

            Double d1 = 0, d2 = 0;
            s32Value = 0;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.GET_AUTO_HYSTERESIS, &d1, &d2);
            if (ret == (Int32)Status.SUCCESS)
            {
                s32Value = (Int32)d1;
            }

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the hysteresis range for AGC.
        /// </summary>
        public unsafe Status GetAutoHysteresisRange(out Int32 s32Min, out Int32 s32Max, out Int32 s32Inc)
        {
            Int32 ret;
            // d3 is never handed to the driver; on success the increment is always 1, and the
            // minimum and maximum come from d1 and d2.
            double d1 = 0, d2 = 0, d3 = 1;

            s32Min = s32Max = s32Inc = 0;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle 
                , (UInt32)PARAMETER.GET_AUTO_HYSTERESIS_RANGE, &d1, &d2);

            if (ret == (Int32)Status.SUCCESS)
            {
                s32Min = (Int32)d1;
                s32Max = (Int32)d2;
                s32Inc = (Int32)d3;
            }

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Defines difference of red and blue offset.
        /// </summary>
        public unsafe Status SetAutoWhitebalanceOffset(Int32 s32RedOffset, Int32 s32BlueOffset)
        {
            Int32 ret;

            // Both offsets go in one call, red in d1 and blue in d2; the range method below gives
            // -50..50.
            double d1 = s32RedOffset, d2 = s32BlueOffset;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle,
                (UInt32)PARAMETER.SET_AUTO_WB_OFFSET, &d1, &d2);

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the difference of red and blue offset.
        /// </summary>
        public unsafe Status GetAutoWhitebalanceOffset(out Int32 s32RedOffset, out Int32 s32BlueOffset)
        {
            Int32 ret;

            double d1 = 0, d2 = 0;

            s32RedOffset = s32BlueOffset = 0;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.GET_AUTO_WB_OFFSET, &d1, &d2);
            if (ret == (Int32)Status.SUCCESS)
            {
                // Red is read from d1 and blue from d2, the same slots the setter uses.
                s32RedOffset = (Int32)d1;
                s32BlueOffset = (Int32)d2;
            }

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the range of red and blue offset.
        /// </summary>
        public Status GetAutoWhitebalanceOffsetRange(out Int32 s32Min, out Int32 s32Max, out Int32 s32Inc)
        {
            // The range is constant in this wrapper, -50..50 in steps of 1; nothing is read from
            // the driver.
            Int32 ret = 0;

            s32Min = -50;
            s32Max = 50;
            s32Inc = 1;

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the default offset of red and blue.
        /// </summary>
        public Status GetDefaultAutoWhitebalanceOffset(out Int32 s32Value)
        {
            Int32 ret = 0;

            // A fixed default of 0, applying to both the red and the blue offset.
            s32Value = 0;
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Sets the limits for red and blue gain of AWB.
        /// </summary>
        public unsafe Status SetAutoWhitebalanceGainRange(Int32 s32Min, Int32 s32Max, Int32 s32Inc)
        {
            Int32 ret;

            // Only the minimum and maximum reach the driver, in d1 and d2.
            double d1 = s32Min, d2 = s32Max;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.SET_AUTO_WB_GAIN_RANGE, &d1, &d2);

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the gain range for red and blue of AWB.
        /// </summary>
        public unsafe Status GetAutoWhitebalanceGainRange(out Int32 s32Min, out Int32 s32Max, out Int32 s32Inc)
        {
            Int32 ret;

            // d3 is not passed, so on success the increment reported is always 1.
            double d1 = 0, d2 = 0, d3 = 1;

            s32Min = s32Max = s32Inc = 0;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.GET_AUTO_WB_GAIN_RANGE, &d1, &d2);

            if (ret == (Int32)Status.SUCCESS)
            {
                s32Min = (Int32)d1;
                s32Max = (Int32)d2;
                s32Inc = (Int32)d3;
            }

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Enables a single adaption of AWB.
        /// </summary>
        /// <remarks><see cref="uEye.Software.SetAutoReference"/>
        /// </remarks>
        public unsafe Status SetEnableAutoWhitebalanceOnce(Boolean bEnable)
        {
            Int32 ret;

            // 1.0 requests a single white-balance adjustment and 0.0 cancels it.
            Double d1 = 0, d2 = 0;
            if (bEnable)
            {
                d1 = 1;
            }
            else
            {
                d1 = 0;
            }
            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, 
                (UInt32)PARAMETER.SET_ENABLE_AUTO_WB_ONCE, &d1, &d2);

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the status of <see cref="uEye.Software.SetEnableAutoWhitebalanceOnce"/>
        /// </summary>
        public unsafe Status GetEnableAutoWhitebalanceOnce(out Boolean bEnable)
        {
            Int32 ret;

            Double d1 = 0, d2 = 0;
            bEnable = false;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, 
                (UInt32)PARAMETER.GET_ENABLE_AUTO_WB_ONCE, &d1, &d2);

            // Only d1 == 1 reports enabled, and a failed call also reports false.
            if ((ret == (Int32)Status.SUCCESS) && (d1 == 1))
            {
                bEnable = true;
            }

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Sets the speed of adaption for AWB.
        /// </summary>
        public unsafe Status SetAutoWhitebalanceSpeed(Int32 s32Value)
        {
            Int32 ret;

            // Per the range method below, 0..100 is expected, but the value is not clamped.
            Double d1 = s32Value, d2 = 0;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle,
                (UInt32)PARAMETER.SET_AUTO_WB_SPEED, &d1, &d2);

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Gets the speed of adaption of AWB.
        /// </summary>
        public unsafe Status GetAutoWhitebalanceSpeed(out Int32 s32Value)
        {
            Int32 ret;

            Double d1 = 0, d2 = 0;
            s32Value = 0; // 0 min ; 100 max

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.GET_AUTO_WB_SPEED, &d1, &d2);
            if (ret == (Int32)Status.SUCCESS)
            {
                s32Value = (Int32)d1;
            }

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the range for speed of adaption for AWB.
        /// </summary>
        public Status GetAutoWhitebalanceSpeedRange(out Int32 s32Min, out Int32 s32Max, out Int32 s32Inc)
        {
            // The range is constant here, 0..100 in steps of 1, and always returns SUCCESS.
            Int32 ret = 0;

            s32Min = 0;
            s32Max = 100;
            s32Inc = 1;
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the default speed of adaption for AWB.
        /// </summary>
        public Status GetDefaultAutoWhitebalanceSpeed(out Int32 s32Value)
        {
            Int32 ret = 0;

            // A fixed default of 50, the midpoint of the speed range.
            s32Value = 50;

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Sets the hysteresis for red and blue gain control of AWB.
        /// </summary>
        public unsafe Status SetAutoWhitebalanceHysteresis(Int32 s32Value)
        {
            Int32 ret;

            // The int is widened to double without checking it against the hysteresis range.
            Double d1 = s32Value, d2 = 0;

            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle,
                (UInt32)PARAMETER.SET_AUTO_WB_HYSTERESIS, &d1, &d2);

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the hysteresis for red and blue of AWB.
        /// </summary>
        public unsafe Status GetAutoWhitebalanceHysteresis(out Int32 s32Value)
        {
            Int32 ret;
            Double d1 = 0, d2 = 0;
            s32Value = 0;
            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.GET_AUTO_WB_HYSTERESIS, &d1, &d2);
            if (ret == (Int32)Status.SUCCESS)
            {
                s32Value = (Int32)d1;
            }
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the range of hysteresis for red and blue of AWB.
        /// </summary>
        public unsafe Status GetAutoWhitebalanceHysteresisRange(out Int32 s32Min, out Int32 s32Max, out Int32 s32Inc)
        {
            Int32 ret;
            // d3 is not handed to the driver; on success the increment reported is always 1.
            Double d1 = 0, d2 = 0, d3 = 1;
            s32Min = s32Max = s32Inc = 0;

            ret = uEye.Interface.C.SetAutoParameter(
                m_CameraHandle, (UInt32)PARAMETER.GET_AUTO_WB_HYSTERESIS_RANGE, &d1, &d2);

            if (ret == (Int32)Status.SUCCESS)
            {
                s32Min = (Int32)d1;
                s32Max = (Int32)d2;
                s32Inc = (Int32)d3;
            }

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// This functions sets the skipframe counter for autowhitebalance.
        /// </summary>
        /// <param name="f64Value">defines how often the value is kept</param>
        public unsafe Status SetAutoWhitebalanceSkipframes(Double f64Value)
        {
            Int32 ret;

            double d1 = 0;

            // The caller's double is passed by address straight through to the driver.
            ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle,
                (UInt32)PARAMETER.SET_AUTO_WB_SKIPFRAMES, &f64Value, &d1);

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the current skipframe setting for AWB.
        /// </summary>
        public unsafe Status GetAutoWhitebalanceSkipframes(out Double f64Value)
        {
            Int32 ret;
            double d1 = 0;
            // Pins the out parameter so the driver writes into it directly; the value is whatever
            // the driver leaves there, even on failure.
            fixed (Double* f64Result = &f64Value)
            {
                ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.GET_AUTO_WB_SKIPFRAMES, f64Result, &d1);
            }
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Returns the limits of the skipframe range for AWB.
        /// </summary>
        public unsafe Status GetAutoWhitebalanceSkipframeRange(out Double f64Min, out Double f64Max, out Double f64Inc)
        {
            Int32 ret;

            // f64Inc is never passed to the driver, so it always comes back as 0.
            f64Min = f64Max = f64Inc = 0;

            // Both outputs are pinned, one inside the other, so the driver can write the minimum
            // and maximum directly into them.
            fixed (Double* f64_min = &f64Min)
            {
                fixed (Double* f64_max = &f64Max)
                {
                    ret = uEye.Interface.C.SetAutoParameter(m_CameraHandle, (UInt32)PARAMETER.GET_AUTO_WB_SKIPFRAME_RANGE, f64_min, f64_max);
                }
            }
            return (uEye.Defines.Status)ret;
        }
        /// <summary>
        /// <see cref="uEye.Software.GetAutoWhitebalanceSkipframeRange(out Double, out Double, out Double)"/>
        /// </summary>
        public Status GetAutoWhitebalanceSkipframeRange(out Range<Double> range)
        {
            Status result = Status.SUCCESS;
            Double f64Min, f64Max, f64Inc = 0;
            // On failure the caller receives a default Range.
            range = new Range<Double>();
            result = this.GetAutoWhitebalanceSkipframeRange(out f64Min, out f64Max, out f64Inc);
            if (result == Status.SUCCESS)
            {
                range.Minimum = f64Min;
                range.Maximum = f64Max;
                // This copies f64Inc, which the overload above always returns as 0.
                range.Increment = f64Inc;
            }
            return result;

        }

    }
}
