/*
 * Two mutable value types hold white balance status. WhitebalanceChannelStatus carries one colour
 * channel's value, error and ControllerStatusMode. WhitebalanceStatus nests three channels (red,
 * green and blue) next to an Int32 controller value. Properties store and return their fields
 * directly, with no validation.
 */
using System;
using uEye.Defines.Whitebalance;

namespace uEye.Types.AutoFeature
{
    /// <summary>
    /// Whitebalance channel staus
    /// Is part of Whitebalance
    /// </summary>
    public struct WhitebalanceChannelStatus
    {
        private Int32 m_s32Value;
        private Int32 m_s32Error;
        /// <summary>
        /// Typed as the ControllerStatusMode enum rather than an Int32; a default-constructed
        /// struct holds that enum's zero value.
        /// </summary>
        private ControllerStatusMode m_CtrlStatusMode;

        public Int32 Value
        {
            set { m_s32Value = value; }
            get { return m_s32Value; }
        }

        public Int32 Error
        {
            set { m_s32Error = value; }
            get { return m_s32Error; }
        }

        public ControllerStatusMode Status
        {
            set { m_CtrlStatusMode = value; }
            get { return m_CtrlStatusMode; }
        }
    }

    /// <summary>
    /// Whitebalance Status Information
    /// </summary>
    public struct WhitebalanceStatus
    {
        private WhitebalanceChannelStatus m_RedChannel;
        private WhitebalanceChannelStatus m_GreenChannel;
        private WhitebalanceChannelStatus m_BlueChannel;
        private Int32 m_s32Controller;

        /// <summary>
        /// Because the channel is a struct, this getter returns a copy, and writing
        /// RedChannel.Value directly does not compile. To change a channel, read it, edit the copy
        /// and assign it back; the same applies to GreenChannel and BlueChannel.
        /// </summary>
        public WhitebalanceChannelStatus RedChannel
        {
            set { m_RedChannel = value; }
            get { return m_RedChannel; }
        }

        public WhitebalanceChannelStatus GreenChannel
        {
            set { m_GreenChannel = value; }
            get { return m_GreenChannel; }
        }

        public WhitebalanceChannelStatus BlueChannel
        {
            set { m_BlueChannel = value; }
            get { return m_BlueChannel; }
        }

        public Int32 Controller
        {
            set { m_s32Controller = value; }
            get { return m_s32Controller; }
        }
    }
}
