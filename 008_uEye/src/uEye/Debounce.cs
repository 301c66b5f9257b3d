using System;
using System.Runtime.InteropServices;
using uEye.Interface;
using uEye.Defines;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// Class for trigger debounce
    /// </summary>
    public class Debounce
        : IBaseCamera
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="Debounce"/> class.
        /// </summary>
        /// <param name="hCam">The h cam.</param>
        public Debounce(ref Int32 hCam)
            : base(ref hCam)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Debounce"/> class.
        /// </summary>
        public Debounce()
            : base()
        {
        }
        /// <summary>
        /// Sets the trigger debounce state.
        /// </summary>
        /// <param name="u32Value">The trigger debounce state mode.</param>
        public unsafe uEye.Defines.Status Set(UInt32 u32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;
            // The mode is passed as a 4-byte value taken from the address of the parameter copy.
            ret = C.TriggerDebounce(m_CameraHandle, (UInt32)uEyeTriggerDebounceCommand.e_cmd_set_mode, (void*)&u32Value, (UInt32)Marshal.SizeOf(u32Value));
            return (uEye.Defines.Status)ret;
        }
        /// <summary>
        /// Sets the trigger debounce state.
        /// </summary>
        /// <param name="mode">The trigger debounce state mode.</param>
        public uEye.Defines.Status Set(TriggerDebounceMode mode)
        {
            // The enum is converted to its numeric value and handed to the UInt32 overload.
            return this.Set(System.Convert.ToUInt32(mode));
        }
        /// <summary>
		/// Gets the trigger debounce state.
		/// </summary>
		public unsafe uEye.Defines.Status Get(out UInt32 u32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            fixed (UInt32* temp = &u32Value)
            {
                ret = C.TriggerDebounce(m_CameraHandle, (UInt32)uEyeTriggerDebounceCommand.e_cmd_get_mode, temp, (UInt32)Marshal.SizeOf(u32Value));
            }

            return (uEye.Defines.Status)ret;
        }
        /// <summary>
        /// Gets the trigger debounce state.
        /// </summary>
        /// <param name="mode">The state.</param>
        /// <returns>
        /// is_TriggerDebounce function return value
        /// </returns>
        public uEye.Defines.Status Get(out TriggerDebounceMode mode)
        {
            Status ret = Status.SUCCESS;

            UInt32 tmp = 0;
            // The mode starts as None so callers get a defined value when the driver call fails.
            mode = TriggerDebounceMode.None;
            ret = this.Get(out tmp);
            if (ret == Status.SUCCESS)
            {
                // The raw driver value is cast to the enum without any check, so it may hold flag
                // combinations or undefined values.
                mode = (TriggerDebounceMode)tmp;
            }
            return ret;
        }
        /// <summary>
		/// Sets the debounce delay time in mircroseconds.
		/// </summary>
		public unsafe uEye.Defines.Status SetDelayTime(UInt32 u32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;
            UInt32 tmpMin = 0;
            UInt32 tmpMax = 0;

            // get the delay time range
            ret = C.TriggerDebounce(m_CameraHandle, (UInt32)uEyeTriggerDebounceCommand.e_cmd_get_delaytime_minimum, (void*)&tmpMin, (UInt32)Marshal.SizeOf(tmpMin));
            // The minimum and maximum are fetched in two calls. Only the status of the second call
            // decides whether the range check runs.
            ret = C.TriggerDebounce(m_CameraHandle, (UInt32)uEyeTriggerDebounceCommand.e_cmd_get_delaytime_maximum, (void*)&tmpMax, (UInt32)Marshal.SizeOf(tmpMax));

            // ensure that the value is within the valid range
            if (ret == (int)uEye.Defines.Status.SUCCESS)
            {
                // The bounds are inclusive. With a range of 1 to 1000, the value 1000 is sent and
                // 1001 is rejected.
                if (u32Value < tmpMin)
                {
                    return uEye.Defines.Status.INVALID_PARAMETER;
                }
                else if (u32Value > tmpMax)
                {
                    return uEye.Defines.Status.INVALID_PARAMETER;
                }

                // The value is sent only after both bounds have been checked.
                ret = C.TriggerDebounce(m_CameraHandle, (UInt32)uEyeTriggerDebounceCommand.e_cmd_set_delaytime, (void*)&u32Value, (UInt32)Marshal.SizeOf(u32Value));
            }

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Gets the debounce delay time in mircroseconds.
        /// </summary>
        public unsafe uEye.Defines.Status GetDelayTime(out UInt32 u32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            fixed (UInt32* temp = &u32Value)
            {
                ret = C.TriggerDebounce(m_CameraHandle, (UInt32)uEyeTriggerDebounceCommand.e_cmd_get_delaytime, temp, (UInt32)Marshal.SizeOf(u32Value));
            }

            return (uEye.Defines.Status)ret;
        }
        /// <summary>
        /// Gets the valid range debounce delay time.
        /// </summary>
        /// <param name="u32Min">Minimum time (out).</param>
        /// <param name="u32Max">Maximum time (out).</param>
        /// <param name="u32Inc">Increment time (out).</param>
        public unsafe uEye.Defines.Status GetDelayTimeRange(out UInt32 u32Min, out UInt32 u32Max, out UInt32 u32Inc)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            // All three outputs are pinned together so each query can write straight into its
            // caller variable.
            fixed (UInt32* pMin = &u32Min)
            {
                fixed (UInt32* pMax = &u32Max)
                {
                    fixed (UInt32* pInc = &u32Inc)
                    {
                        // Each call overwrites ret, so the returned status is the status of the
                        // increment query.
                        ret = C.TriggerDebounce(m_CameraHandle, (UInt32)uEyeTriggerDebounceCommand.e_cmd_get_delaytime_minimum, (void*)pMin, (UInt32)Marshal.SizeOf(u32Min));
                        ret = C.TriggerDebounce(m_CameraHandle, (UInt32)uEyeTriggerDebounceCommand.e_cmd_get_delaytime_maximum, (void*)pMax, (UInt32)Marshal.SizeOf(u32Max));
                        ret = C.TriggerDebounce(m_CameraHandle, (UInt32)uEyeTriggerDebounceCommand.e_cmd_get_delaytime_increment, (void*)pInc, (UInt32)Marshal.SizeOf(u32Inc));
                    }
                }
            }
            return (uEye.Defines.Status)ret;
        }
        /// <summary>
        /// Gets the valid range of debounce delay time in mircroseconds
        /// </summary>
        /// <param name="range">The range.</param>
        public uEye.Defines.Status GetDelayTimeRange(out Range<UInt32> range)
        {
            Status ret = Status.SUCCESS;

            UInt32 u32Min = 0;
            UInt32 u32Max = 0;
            UInt32 u32Inc = 0;
            range = new Range<uint>();
            // The range fields are filled only when the overload reports success.
            ret = this.GetDelayTimeRange(out u32Min, out u32Max, out u32Inc);
            if (ret == Status.SUCCESS)
            {
                range.Minimum = u32Min;
                range.Maximum = u32Max;
                range.Increment = u32Inc;
            }
            return ret;
        }
        ///  <summary>
        /// Gets the default debounce delay time in mircroseconds
        ///  </summary>    
        public unsafe uEye.Defines.Status GetDelayTimeDefault(out UInt32 u32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            fixed (UInt32* temp = &u32Value)
            {
                // The default delay time is returned in the same unit as the set and get calls.
                ret = C.TriggerDebounce(m_CameraHandle, (UInt32)uEyeTriggerDebounceCommand.e_cmd_get_delaytime_default, (void*)temp, (UInt32)Marshal.SizeOf(u32Value));
            }

            return (uEye.Defines.Status)ret;
        }
        /// <summary>
        /// Gets the supported debounce modes.
        /// </summary>
        /// <param name="u32Value">The value (out).</param>
        public unsafe uEye.Defines.Status GetSupported(out UInt32 u32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            fixed (UInt32* temp = &u32Value)
            {
                // The result may combine several mode bits, as the enum overload below returns it
                // unconverted.
                ret = C.TriggerDebounce(m_CameraHandle, (UInt32)uEyeTriggerDebounceCommand.e_cmd_get_supported_modes, temp, (UInt32)Marshal.SizeOf(u32Value));
            }

            return (uEye.Defines.Status)ret;
        }
        /// <summary>
        /// Gets the supported debounce modes.
        /// </summary>
        /// <param name="mode">The debounce mode (out).</param>
        public uEye.Defines.Status GetSupported(out TriggerDebounceMode mode)
        {
            Status ret = Status.SUCCESS;

            UInt32 tmp = 0;
            // The mode is None unless the driver call succeeds.
            mode = TriggerDebounceMode.None;
            ret = this.GetSupported(out tmp);
            if (ret == Status.SUCCESS)
            {
                // The cast keeps every supported-mode bit, so the result can hold more than one
                // mode at once.
                mode = (TriggerDebounceMode)tmp;
            }
            return ret;
        }
        /// <summary>
        /// Gets the default debounce mode.
        /// </summary>
        /// <param name="u32Value">The value (out).</param>
        public unsafe uEye.Defines.Status GetDefault(out UInt32 u32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            fixed (UInt32* temp = &u32Value)
            {
                ret = C.TriggerDebounce(m_CameraHandle, (UInt32)uEyeTriggerDebounceCommand.e_cmd_get_default_mode, temp, (UInt32)Marshal.SizeOf(u32Value));
            }

            return (uEye.Defines.Status)ret;
        }
        /// <summary>
        /// Gets the default debounce mode.
        /// </summary>
        /// <param name="mode">The debounce mode (out).</param>
        public uEye.Defines.Status GetDefault(out TriggerDebounceMode mode)
        {
            Status ret = Status.SUCCESS;

            UInt32 tmp = 0;
            // The mode starts as None, so a failed query returns None together with the error
            // status.
            mode = TriggerDebounceMode.None;
            ret = this.GetDefault(out tmp);
            if (ret == Status.SUCCESS)
            {
                // The raw value is cast to the enum without any range check.
                mode = (TriggerDebounceMode)tmp;
            }
            return ret;
        }
    }
}
