using uEye.Defines;
using uEye.Interface;
using uEye.Types;
namespace uEye
{
    /// <summary>
    /// The Trigger class.
    /// </summary>
    public class Trigger : IBaseCamera
    {
        /// <summary>
        /// Trigger settings are split into sub-objects, while the trigger mode itself is set and
        /// read directly on this class.
        /// </summary>
        private BurstSize m_BurstSize;
        private Delay m_Delay;
        private Counter m_Counter;
        private Debounce m_Debounce;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="Trigger"/> class.
        /// </summary>
        /// <param name="hCam">The camera handle.</param>
        public Trigger(ref int hCam) : base(ref hCam)
        {
            m_BurstSize = new BurstSize(ref hCam);
            m_Delay = new Delay(ref hCam);
            m_Counter = new Counter(ref hCam);
            m_Debounce = new Debounce(ref hCam);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Trigger"/> class.
        /// </summary>
        public Trigger()
        {
            m_BurstSize = new BurstSize();
            m_Delay = new Delay();
            m_Counter = new Counter();
            m_Debounce = new Debounce();
        }

        #endregion

        /// <summary>
        /// Gets or sets the burst size class.
        /// </summary>
        /// <value>The burst size class.</value>
        public BurstSize BurstSize
        {
            get { return m_BurstSize; }
            set { m_BurstSize = value; }
        }

        /// <summary>
        /// Gets or sets the delay class .
        /// </summary>
        /// <value>The delay class.</value>
        public Delay Delay
        {
            get { return m_Delay; }
            set { m_Delay = value; }
        }

        /// <summary>
        /// Gets or sets the counter class.
        /// </summary>
        /// <value>The counter class.</value>
        public Counter Counter
        {
            get { return m_Counter; }
            set { m_Counter = value; }
        }

        /// <summary>
        /// Gets or sets the debounce class.
        /// </summary>
        /// <value>The debounce class.</value>
        public Debounce Debounce
        {
            get { return m_Debounce; }
            set { m_Debounce = value; }
        }

        /// <summary>
        /// Set the trigger input mode of the camera
        /// </summary>
        /// <param name="s32Value">The trigger mode.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status Set(int s32Value)
        {
            int nRet = 0;
            // The driver status is cast to Status unchanged, so any code the enum does not define
            // passes through as a raw number.
            nRet = C.SetExternalTrigger(m_CameraHandle, s32Value);
            return (Status)nRet;
        }

        /// <summary>
        /// Set the trigger input mode of the camera
        /// </summary>
        /// <param name="mode">The trigger mode.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status Set(TriggerMode mode)
        {
            // This just forwards the enum value as an int, so it is only valid if TriggerMode
            // values match the driver's codes.
            return this.Set((int)mode);
        }

        /// <summary>
        /// Gets the current Trigger mode.
        /// </summary>
        /// <param name="s32Value">The trigger mode</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>

        public Status Get(out int s32Value)
        {
            // nRet is never assigned, so this overload always returns SUCCESS.
            int nRet = 0;
            // 32768 asks the driver to report the current mode instead of setting one, and that
            // mode comes back as the return value. A driver error code would therefore be handed
            // back as if it were a mode.
            s32Value = C.SetExternalTrigger(m_CameraHandle, 32768);
            return (Status)nRet;
        }

        /// <summary>
        /// Gets the current Trigger mode.
        /// </summary>
        /// <param name="mode">The trigger mode</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status Get(out TriggerMode mode)
        {
            int nRet = 0;
            Status ret = Status.SUCCESS;
            // Off is the fallback value that is kept when the read does not succeed.
            mode = TriggerMode.Off;
            ret = this.Get(out nRet);
            if (ret == Status.SUCCESS)
            {
                // Any int the driver returns is cast to TriggerMode, even one with no named enum
                // member.
                mode = (TriggerMode)nRet;
            }
            return ret;
        }

        /// <summary>
        /// Gets the current Trigger mode.
        /// </summary>
        /// <param name="s32Value">The trigger mode</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetStatus(out int s32Value)
        {
            int nRet = 0;
            // This uses query code 32769 on the same call. The result goes into s32Value, and the
            // status that is returned is always SUCCESS.
            s32Value = C.SetExternalTrigger(m_CameraHandle, 32769);
            return (Status)nRet;
        }


        /// <summary>
        /// Gets the supported trigger mode of the camera.
        /// </summary>
        /// <param name="s32Value">The supported trigger mode</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetSupported(out int s32Value)
        {
            int nRet = 0;
            // This uses query code 32772. The driver's return value is treated as the set of
            // supported modes, and the returned status is always SUCCESS.
            s32Value = C.SetExternalTrigger(m_CameraHandle, 32772);
            return (Status)nRet;
        }

        /// <summary>
        /// Gets the supported trigger mode of the camera.
        /// </summary>
        /// <param name="mode">The supported trigger mode</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetSupported(out TriggerMode mode)
        {
            int nRet = 0;
            Status ret = Status.SUCCESS;
            mode = TriggerMode.Off;
            ret = this.GetSupported(out nRet);
            if (ret == Status.SUCCESS)
            {
                // The supported modes may be a combination of several values, so the cast can
                // produce a TriggerMode that is not one of the named values.
                mode = (TriggerMode)nRet;
            }
            return ret;
        }

        /// <summary>
        /// Executes a software trigger..
        /// </summary>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status Force()
        {
            int nRet = 0;
            // The software trigger is sent straight to the driver, and this wrapper checks no
            // trigger mode beforehand.
            nRet = C.ForceTrigger(m_CameraHandle);
            return (Status)nRet;
        }
    }
}
