/*
 * A mutable value type describing one image format. It holds an Int32 identifier, size and
 * position, capture, binning and subsampling modes, a name and a sensor scaler factor. Each item
 * has a plain get/set property.
 */
using System;
using uEye.Types;

namespace uEye.Types
{
    /// <summary>
    /// Type to fill camera bild format information.  
    /// </summary>
    public struct ImageFormatInfo
    {
        private Int32 m_s32FormatId;
        /// <summary>
        /// Size and Point are classes, so copying this struct copies only the references. Two
        /// copies share one Size or Point object and see each other's changes to Width, Height, X
        /// or Y. In a default struct both are null.
        /// </summary>
        private Size<Int32> m_Size;
        private Point<Int32> m_Position;
        private Defines.CaptureMode m_captureMode;
        private Defines.BinningMode m_binningMode;
        private Defines.SubsamplingMode m_subsamplingMode;
        /// <summary>
        /// Null in a default-constructed struct until FormatName is set.
        /// </summary>
        private String m_strFormatName;
        private Double m_f64SensorScalerFactor;

        public Int32 FormatID
        {
            set{ m_s32FormatId = value; }
            get{ return m_s32FormatId; }
        }
        public Size<Int32> Size
        {
            set{ m_Size = value; }
            get{ return m_Size; }
        }
        public Point<Int32> Position
        {
            set{ m_Position = value; }
            get{ return m_Position; }
        }
        public uEye.Defines.CaptureMode CaptureMode
        {
            set{ m_captureMode = value; }
            get{ return m_captureMode; }
        }
        public uEye.Defines.BinningMode BinningMode
        {
            set{ m_binningMode = value; }
            get{ return m_binningMode; }
        }
        public uEye.Defines.SubsamplingMode SubsamplingMode
        {
            set{ m_subsamplingMode = value; }
            get{ return m_subsamplingMode; }
        }
        public String FormatName
        {
            set{ m_strFormatName = value; }
            get{ return m_strFormatName; }
        }
        public Double SensorScalerFactor
        {
            set{ m_f64SensorScalerFactor = value; }
            get{ return m_f64SensorScalerFactor; }
        }
    }
}
