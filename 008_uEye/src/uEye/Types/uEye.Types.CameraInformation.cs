/*
 * A mutable value type describing one camera: three Int64 identifiers, an in-use flag, serial
 * number and model strings, and an Int64 status, each through a plain get/set property.
 */
using System;

namespace uEye.Types
{
    /// <summary>
    /// Type to fill camera information.  
    /// </summary>
    public struct CameraInformation
    {
        Int64 m_s64CameraID;
        Int64 m_s64DeviceID;
        Int64 m_s64SensorID;
        /// <summary>
        /// Despite its prefix, this field is a Boolean; it backs InUse.
        /// </summary>
        Boolean m_s64InUse;
        /// <summary>
        /// In a default-constructed struct, string fields are null, so SerialNumber and Model can
        /// be null until they are assigned.
        /// </summary>
        String m_strSerNo;
        String m_strModel;
        Int64 m_s64Status;

        public Int64 CameraID
        {
            set{ m_s64CameraID = value; }
            get{ return m_s64CameraID; }
        }
        public Int64 DeviceID
        {
            set{ m_s64DeviceID = value; }
            get{ return m_s64DeviceID; }
        }
        public Int64 SensorID
        {
            set{ m_s64SensorID = value; }
            get{ return m_s64SensorID; }
        }
        public Boolean InUse
        {
            set{ m_s64InUse = value; }
            get{ return m_s64InUse; }
        }
        public String SerialNumber
        {
            set{ m_strSerNo = value; }
            get{ return m_strSerNo; }
        }
        public String Model
        {
            set{ m_strModel = value; }
            get{ return m_strModel; }
        }
        public Int64 Status
        {
            set{ m_s64Status = value; }
            get{ return m_s64Status; }
        }
    }
}
