using System;
using uEye.Interface;
using uEye.Defines;

namespace uEye
{
    /// <summary>
    /// Class for trigger counter
    /// </summary>
    public class Counter
        : uEye.IBaseCamera
    {

        /// <summary>
        /// Initializes a new instance of the <see cref="Counter"/> class.
        /// </summary>
        /// <param name="hCam">The h cam.</param>
        public Counter(ref Int32 hCam)
            : base(ref hCam)
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Counter"/> class.
        /// </summary>
        public Counter()
            : base()
        {
        }
        //Resets the trigger counter
		public uEye.Defines.Status Reset()
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;
            // Command code 1 asks the driver to reset the counter. Its result is taken as a
            // status.
            int s32Command = 1;

            ret = C.SetTriggerCounter(m_CameraHandle, s32Command);
            return (uEye.Defines.Status)ret;
        }

        //Reads the trigger counter 
		public uEye.Defines.Status Get(out Int32 s32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            // The native return value is the counter reading itself. This method always reports
            // SUCCESS.
            s32Value = C.SetTriggerCounter(m_CameraHandle, (int)uEyeTriggerCounterCommand.e_cmd_get);
            return (uEye.Defines.Status)ret;
        }
    }
}
