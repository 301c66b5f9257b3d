using System;
using uEye.Interface;
using uEye.Defines;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// Class for the (pre)trigger delay
    /// </summary>
    public class Delay
        : uEye.IBaseCamera
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="Delay"/> class.
        /// </summary>
        /// <param name="hCam">The h cam.</param>
        public Delay(ref Int32 hCam)
            : base(ref hCam)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Delay"/> class.
        /// </summary>
        public Delay()
            : base()
        {
        }
        //Sets the (pre)trigger delay
		public uEye.Defines.Status Set(Int32 s32Value)
        {
            // The delay command both sets and queries. Passing a get command code returns the
            // value itself rather than a status.
            int ret = (int)uEye.Defines.Status.SUCCESS;
            Int32 s32Min = 0;
            Int32 s32Max = 0;

            // ensure that the value is within the valid range
            s32Min = C.SetTriggerDelay(m_CameraHandle, (Int32)uEye.Defines.uEyeTriggerDelayCommand.e_cmd_get_tdmin_value);
            // The minimum is checked before the maximum is fetched, so a value below the range
            // costs only one query.
            if (s32Value < s32Min)
            {
                return uEye.Defines.Status.INVALID_PARAMETER;
            }

            s32Max = C.SetTriggerDelay(m_CameraHandle, (Int32)uEye.Defines.uEyeTriggerDelayCommand.e_cmd_get_tdmax_value);
            if (s32Value > s32Max)
            {
                return uEye.Defines.Status.INVALID_PARAMETER;
            }

            // The value itself is passed as the command argument, so the result here is a status.
            ret = C.SetTriggerDelay(m_CameraHandle, s32Value);

            return (uEye.Defines.Status)ret;
        }

        //Retrieves the (pre)trigger delay
		public uEye.Defines.Status Get(out Int32 s32Value)
        {
            // The returned status is always SUCCESS. The native result is taken as the delay
            // value, not as a status.
            int ret = (int)uEye.Defines.Status.SUCCESS;

            s32Value = C.SetTriggerDelay(m_CameraHandle, (Int32)uEye.Defines.uEyeTriggerDelayCommand.e_cmd_get_td_value);
            return (uEye.Defines.Status)ret;
        }

        //Retrieves the (pre)trigger delay range
		public uEye.Defines.Status GetRange(out Int32 s32Min, out Int32 s32Max, out Int32 s32Inc)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            // Each bound takes its own driver query and comes back directly as a return value.
            s32Min = C.SetTriggerDelay(m_CameraHandle, (Int32)uEye.Defines.uEyeTriggerDelayCommand.e_cmd_get_tdmin_value);
            s32Max = C.SetTriggerDelay(m_CameraHandle, (Int32)uEye.Defines.uEyeTriggerDelayCommand.e_cmd_get_tdmax_value);
            s32Inc = C.SetTriggerDelay(m_CameraHandle, (Int32)uEye.Defines.uEyeTriggerDelayCommand.e_cmd_get_td_incrementation_value);
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Retrieves the (pre)trigger delay range.
        /// </summary>
        /// <param name="range">The range (out).</param>
        /// <returns>is_SetTriggerDelay function return value</returns>
        public uEye.Defines.Status GetRange(out Range<Int32> range)
        {
            Status ret = Status.SUCCESS;

            Int32 tmpMin = 0;
            Int32 tmpMax = 0;
            Int32 tmpInc = 0;
            range = new Range<int>();
            // This wraps the three-value overload, which reports SUCCESS in every case.
            ret = this.GetRange(out tmpMin, out tmpMax, out tmpInc);
            if (ret == Status.SUCCESS)
            {
                range.Minimum = tmpMin;
                range.Maximum = tmpMax;
                range.Increment = tmpInc;
            }
            return ret;
        }
    }
}
