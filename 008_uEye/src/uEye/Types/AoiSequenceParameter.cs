using System;
using System.Linq;

namespace uEye.Types
{
    /// <summary>
    /// Parameters for a sequence step, i.e. a single Area of Interest (AOI)
    /// Wrapper for the IS_AOI_SEQUENCE_PARAMS structure
    /// </summary>
    public class AoiSequenceParameter
    {
        #region Members
        /// <summary>
        /// Index and the other fields are stored without checks; any integer is accepted.
        /// </summary>
        private Int32 m_s32AOIIndex;
        /// <summary>
        /// Per the property comment, 0 and 1 both mean one pass, so a value of 2 means two passes.
        /// </summary>
        private Int32 m_s32NumberOfCycleRepetitions;
        private Point<Int32> m_Position;
        /// <summary>
        /// Double with no unit conversion applied here.
        /// </summary>
        private Double m_f64Exposure;
        private Int32 m_s32Gain;
        private Defines.BinningMode m_BinningMode;
        private Defines.SubsamplingMode m_SubsamplingMode;
        /// <summary>
        /// Held as a raw integer mode; its values are not mapped to named modes here.
        /// </summary>
        private Int32 m_s32DetachImageParameters;
        /// <summary>
        /// Per the property comment, 0.0 and 1.0 both mean no zoom; defaulting the class leaves it
        /// at 0.0, so no zoom.
        /// </summary>
        private double m_f64ScalerFactor;
        #endregion
        #region Properties
        /// <summary>
        /// Returns the index of the representing the AOI;
        /// </summary>
        public Int32 Index
        {
            get { return m_s32AOIIndex; }
            set { m_s32AOIIndex = value; }
        }
        /// <summary>
        /// The number of times the image is sequenced through this step. An setting of 0 corresponds to 1 repetition.        
        /// </summary>
        public Int32 NumberOfCycleRepetitions
        {
            get { return m_s32NumberOfCycleRepetitions; }
            set { m_s32NumberOfCycleRepetitions = value; }
        }
        /// <summary>
        /// The upperleft position on the sensor
        /// </summary>
        public Point<Int32> Position
        {
            get { return m_Position; }
            set { m_Position = value; }
        }
        /// <summary>
        /// Setting the exposure time for the current AOI
        /// </summary>
        public Double Exposure
        {
            get { return m_f64Exposure; }
            set { m_f64Exposure = value; }
        }
        /// <summary>
        /// Sets the hardware gain for the next frame series
        /// </summary>
        public Int32 Gain
        {
            get { return m_s32Gain; }
            set { m_s32Gain = value; }
        }
        /// <summary>
        ///  Setting for the binning mode. Refer IS_SetBinning() as well. This parameter may be ignored if a setting is used.
        /// </summary>
        public Defines.BinningMode BinningMode
        {
            get { return m_BinningMode; }
            set { m_BinningMode = value; }
        }
        /// <summary>
        /// Subsampling mode. Refer IS_SetSubsampling(). This parameter may be ignored if a setting is used.
        /// </summary>
        public Defines.SubsamplingMode SubsamplingMode
        {
            get { return m_SubsamplingMode; }
            set { m_SubsamplingMode = value; }
        }
        /// <summary>
        /// With uc480 HDR cameras detaching image information can be written into the image buffer. This parameter specifies the mode. 
        /// The detaching mode will be written into the image information to distinguish AOI sequence images from regular images.
        /// </summary>
        public Int32 DetachImageParameter
        {
            get { return m_s32DetachImageParameters; }
            set { m_s32DetachImageParameters = value; }
        }
        /// <summary>
        /// Used to set the digital zoom factor. A value of 1.0 represents no zoom. A value of 0.0 will set the zoom factor to 1.0 as well.
        /// Using a zoom factor is only possible within an AOI.
        /// </summary>
        public double ScalerFactor
        {
            get { return m_f64ScalerFactor; }
            set { m_f64ScalerFactor = value; }
        }
        #endregion
    }
}
