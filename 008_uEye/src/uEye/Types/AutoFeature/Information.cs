using uEye.Defines.Whitebalance;
using uEye.Defines;

namespace uEye.Types.AutoFeature
{
    /// <summary>
    /// This structure represents the auto features information
    /// </summary>
    public struct Information
    {
        #region Members
        /// <summary>
        /// All members are value types or enums, so a default Information is fully usable: every
        /// mode and status holds its zero value until set.
        /// </summary>
        Defines.AutoAbilityMode m_AutoAbilityMode;
        Defines.Whitebalance.ShutterPhotomMode m_AShutterPhotomCapsMode;
        Defines.Whitebalance.GainPhotomMode m_AGainPhotomCapsMode;
        Defines.Whitebalance.AntiFlickerMode m_AAntiFlickerMode;
        Defines.Whitebalance.WhiteBalanceMode m_SensorWBMode;
        /// <summary>
        /// The two status fields are stored as given; nothing here checks that they agree with the
        /// ability and mode fields above.
        /// </summary>
        BrightStatus m_brightStatus;
        WhitebalanceStatus m_whitebalanceStatus;
        #endregion Members

        #region Properties

        /// <summary>
        /// The information witch auto feature supported by the device
        /// </summary>
        public Defines.AutoAbilityMode AutoAbility
        {
            // Plain field access with no validation; any enum value, including combined flags, is
            // stored as given.
            get { return m_AutoAbilityMode; }
            set { m_AutoAbilityMode = value; }
        }
        /// <summary>
        /// The information about the range of shutter settings 
        /// </summary>
        public Defines.Whitebalance.ShutterPhotomMode AShutterPhotomMode
        {
            get { return m_AShutterPhotomCapsMode; }
            set { m_AShutterPhotomCapsMode = value; }
        }
        /// <summary>
        /// The information about the range of gain settings 
        /// </summary>
        public Defines.Whitebalance.GainPhotomMode AGainPhotomMode
        {
            get { return m_AGainPhotomCapsMode; }
            set { m_AGainPhotomCapsMode = value; }
        }
        /// <summary>
        /// The information about the range of anti flicker settings 
        /// </summary>
        public Defines.Whitebalance.AntiFlickerMode AAntiFlickerMode
        {
            get { return m_AAntiFlickerMode; }
            set { m_AAntiFlickerMode = value; }
        }
        /// <summary>
        /// The information about the used sensor whitebalance mode
        /// </summary>
        public Defines.Whitebalance.WhiteBalanceMode SensorWhitebalanceMode
        {
            get { return m_SensorWBMode; }
            set { m_SensorWBMode = value; }
        }

        /// <summary>
        /// The information about the state of brightness control
        /// </summary>
        public BrightStatus BrightStatus
        {
            get { return m_brightStatus; }
            set { m_brightStatus = value; }
        }
        /// <summary>
        /// The information about the state of sensor white balance
        /// </summary>
        public WhitebalanceStatus WhitebalanceStatus
        {
            get { return m_whitebalanceStatus; }
            set { m_whitebalanceStatus = value; }
        }
        #endregion Properties
    }
}
