/*
 * Holds the settings for one image conversion: which source and destination memory to use, the
 * destination pixel format and converter, and the gamma, edge enhancement, colour correction and
 * saturation to apply. Each setting is a private field behind a get/set property that stores the
 * value as given, with no checks. Because it is a struct, assigning it or passing it to a method
 * copies all nine values, and a default instance holds zero in every integer and the zero value of
 * each enum.
 */
using System;
using uEye.Defines;

namespace uEye.Types
{
    /// <summary>
    /// The properties use Src/Dst names while their fields use Source/Dest, but each property reads
    /// and writes exactly one matching field.
    /// </summary>
    public struct ConversionParameter
    {
        #region Members
        /// <summary>
        /// The two memory IDs are plain integers, and nothing here checks that they refer to
        /// existing memory or that they differ.
        /// </summary>
        private Int32 m_s32SourceMemID;
        private Int32 m_s32DestMemID;
        private ColorMode m_DestPixelFormat;
        private ColorConvertMode m_DestPixelConverter;
        private Int32 m_s32DestGamma;
        private Int32 m_s32DestEdgeEnhancement;
        private ColorCorrectionMode m_DestColorCorrectionMode;
        /// <summary>
        /// The U and V saturation values are stored separately, so setting one does not change the
        /// other.
        /// </summary>
        private Int32 m_s32DestSaturationU;
        private Int32 m_s32DestSaturationV;
        #endregion

        #region Properties
        public Int32 SrcMemID
        {
            get { return m_s32SourceMemID; }
            set { m_s32SourceMemID = value; }
        }
        public Int32 DstMemID
        {
            get { return m_s32DestMemID; }
            set { m_s32DestMemID = value; }
        }
        public ColorMode DstPixelFormat
        {
            get { return m_DestPixelFormat; }
            set { m_DestPixelFormat = value; }
        }
        public ColorConvertMode DstPixelConverter
        {
            get { return m_DestPixelConverter; }
            set { m_DestPixelConverter = value; }
        }
        public Int32 DstGamma
        {
            get { return m_s32DestGamma; }
            set { m_s32DestGamma = value; }
        }
        public Int32 DstEdgeEnhancement
        {
            get { return m_s32DestEdgeEnhancement; }
            set { m_s32DestEdgeEnhancement = value; }
        }
        public ColorCorrectionMode DstColorCorrectionMode
        {
            get { return m_DestColorCorrectionMode; }
            set { m_DestColorCorrectionMode = value; }
        }
        public Int32 DstSaturationU
        {
            get { return m_s32DestSaturationU; }
            set { m_s32DestSaturationU = value; }
        }
        public Int32 DstSaturationV
        {
            get { return m_s32DestSaturationV; }
            set { m_s32DestSaturationV = value; }
        }
        #endregion
    }
}
