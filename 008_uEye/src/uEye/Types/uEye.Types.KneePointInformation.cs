/*
 * A mutable value type carrying knee point parameters: supported and used counts, X and Y value
 * ranges, and a default list of points.
 */
using System;

namespace uEye.Types
{
    /// <summary>
    /// Type to hold the needed parameter of kneepoints.  
    /// </summary>
    public struct KneePointInformation
    {
        private Int32 m_s32NumberOfSupportedKneepoints;
        private Int32 m_s32NumberOfUsedKneepoints;
        private Range<Double> m_rangeValueX;
        private Range<Double> m_rangeValueY;
        /// <summary>
        /// The array is shared by reference across copies of this struct and is null until set.
        /// Nothing here ties its length to NumberOfSupportedKneepoints or NumberOfUsedKneepoints.
        /// </summary>
        private Point<Double>[] m_DefaultKneePointList;

        public Int32 NumberOfSupportedKneepoints
        {
            set { m_s32NumberOfSupportedKneepoints = value; }
            get { return m_s32NumberOfSupportedKneepoints; }
        }
      
        public Int32 NumberOfUsedKneepoints 
        {
            set { m_s32NumberOfUsedKneepoints = value; }
            get { return m_s32NumberOfUsedKneepoints; }
        }

        public Range<Double> RangeValueX
        {
            set { m_rangeValueX = value; }
            get { return m_rangeValueX; }
        }

        public Range<Double> RangeValueY
        {
            set { m_rangeValueY = value; }
            get { return m_rangeValueY; }
        }

        public Point<Double>[] DefaultKneePointList
        {
            set { m_DefaultKneePointList = value; }
            get { return m_DefaultKneePointList; }
        }
    }
}
