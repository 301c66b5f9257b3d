using System;

namespace uEye.Types
{
    /// <summary>
    /// This structure represents device heartbeat information (e.g. device temperature)
    /// </summary>
    public struct DeviceInfoHeartbeat
    {
        #region Members
        /// <summary>
        /// Signed, so temperatures below zero can be held; the ETH DeviceHeartbeat keeps its
        /// temperature as UInt32 instead.
        /// </summary>
        private Int32 m_s32Temperature;
        #endregion
        #region Properties
        /// <summary>
        /// Returns/Sets the temperature of the ueye camera device
        /// </summary>
        public Int32 Temperature
        {
            get { return m_s32Temperature; }
            set { m_s32Temperature = value; }
        }
        #endregion
    }

    /// <summary>
    /// This structure represents control information of the ueye camera device
    /// </summary>
    public struct DeviceInfoControl
    {
        #region Members
        /// <summary>
        /// Signed here, while the ETH DeviceInfoControl of the same name holds an unsigned ID; the
        /// two types are not interchangeable.
        /// </summary>
        private Int32 m_s32DeviceID;
        #endregion

        #region Properties
        /// <summary>
        /// Returns/Sets the device ID
        /// </summary>
        public Int32 DeviceID
        {
            get { return m_s32DeviceID; }
            set { m_s32DeviceID = value; }
        }
        #endregion
    }

    /// <summary>
    /// This structure represents device information (e.g. temperature, control id)
    /// </summary>
    public struct DeviceInformation
    {
        #region Members
        /// <summary>
        /// Both parts are structs, so reading DeviceInfoHeartbeat and changing the result does not
        /// alter this instance; assign the whole value back.
        /// </summary>
        private DeviceInfoHeartbeat m_infoDeviceHeartbeat;
        private DeviceInfoControl m_infoDeviceControl;
        #endregion
        #region Properties
        /// <summary>
        /// Returns/Sets heartbeat device information
        /// </summary>
        public DeviceInfoHeartbeat DeviceInfoHeartbeat
        {
            get { return m_infoDeviceHeartbeat; }
            set { m_infoDeviceHeartbeat = value; }
        }/// <summary>
        /// Returns/Sets control device information
        /// </summary>
        public DeviceInfoControl DeviceInfoControl
        {
            get { return m_infoDeviceControl; }
            set { m_infoDeviceControl = value; }
        }
        #endregion
    }
}
