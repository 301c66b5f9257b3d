/*
 * Describes a camera in two separate value types: one holds sensor properties such as ID, name,
 * colour mode, maximum size, gain abilities, shutter type and pixel size, and the other holds
 * camera identity data such as serial number, ID strings, date, numeric camera ID and board type.
 * Both are structs whose private fields sit behind get/set properties that store values without
 * checks. Neither struct refers to the other. Copying either one copies all of its fields, and in
 * a default instance the strings are null, the numbers are zero and the date is DateTime.MinValue.
 */
using System;
using uEye.Defines;

namespace uEye.Types
{
    public struct SensorInfo
    {
        #region Members
        private Int32 m_s32SensorId;
        private String m_strSensorName;
        private SensorColorMode m_SensorColorMode;
        private Size<Int32> m_maxSize;
        /// <summary>
        /// The master, red, green and blue gain flags are independent booleans, so any combination
        /// of them, including all false, can be stored.
        /// </summary>
        private Boolean m_bMasterGain;
        private Boolean m_bRGain;
        private Boolean m_bGGain;
        private Boolean m_bBGain;
        private Boolean m_bGlobShutter;
        /// <summary>
        /// Pixel size is a bare Int32, and nothing here defines its unit or scale.
        /// </summary>
        private Int32 m_s32PixelSize;
        #endregion

        #region Properties

        public Int32 SensorID
        {
            get { return m_s32SensorId; }
            set { m_s32SensorId = value; }
        }
        public String SensorName
        {
            get { return m_strSensorName; }
            set { m_strSensorName = value; }
        }
        public SensorColorMode SensorColorMode
        {
            get { return m_SensorColorMode; }
            set { m_SensorColorMode = value; }
        }
        public Size<Int32> MaxSize
        {
            get { return m_maxSize; }
            set { m_maxSize = value; }
        }
        public Boolean MasterGain
        {
            get { return m_bMasterGain; }
            set { m_bMasterGain = value; }
        }
        public Boolean RedGain
        {
            get { return m_bRGain; }
            set { m_bRGain = value; }
        }
        public Boolean GreenGain
        {
            get { return m_bGGain; }
            set { m_bGGain = value; }
        }
        public Boolean BlueGain
        {
            get { return m_bBGain; }
            set { m_bBGain = value; }
        }
        public Boolean GlobalShutter
        {
            get { return m_bGlobShutter; }
            set { m_bGlobShutter = value; }
        }
        public Int32 PixelSize
        {
            get { return m_s32PixelSize; }
            set { m_s32PixelSize = value; }
        }
        #endregion
    }
    /// <summary>
    /// Its CameraID is a numeric value held beside the string ID, and nothing links or checks the
    /// two against each other.
    /// </summary>
    public struct CameraInfo
    {
        #region Members
        private string m_strSerNo;
        private string m_strId;
        private string m_strVersion;
        /// <summary>
        /// In a default instance this date is DateTime.MinValue, so code that reads it should not
        /// assume that a real date was ever set.
        /// </summary>
        private DateTime m_date;
        private Int32 m_s32CameraId;
        private BoardType m_boardType;
        #endregion
        #region Properties
        public string SerialNumber
        {
            get { return m_strSerNo; }
            set { m_strSerNo = value; }
        }

        public string ID
        {
            get { return m_strId; }
            set { m_strId = value; }
        }

        public string Version
        {
            get { return m_strVersion; }
            set { m_strVersion = value; }
        }

        public DateTime Date
        {
            get { return m_date; }
            set { m_date = value; }
        }

        public Int32 CameraID
        {
            get { return m_s32CameraId; }
            set { m_s32CameraId = value; }
        }
        public BoardType BoardType
        {
            get { return m_boardType; }
            set { m_boardType = value; }
        }
        #endregion
    }
}
