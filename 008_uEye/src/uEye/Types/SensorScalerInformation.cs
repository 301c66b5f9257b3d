using System;
using uEye.Defines;

namespace uEye.Types
{
    /// <summary>
    /// Returns information about the range of sensor scaler zoom steps and the current factor
    /// </summary>
    public class SensorScalerInformation
    {
        #region Members
        /// <summary>
        /// A class, so the same instance can be shared and changed by several holders.
        /// </summary>
        private Defines.SensorScalerMode m_CurrMode;
        /// <summary>
        /// Initialised so FactorRange is never null on a new instance, though the setter can still
        /// assign null.
        /// </summary>
        private Range<Double> m_FactorRange=new Range<Double>();
        /// <summary>
        /// Not checked against FactorRange; zero is the default.
        /// </summary>
        private Int32 m_s32NumberOfSteps;
        /// <summary>
        /// Nothing keeps this factor inside FactorRange; it is stored as given.
        /// </summary>
        private double m_f64CurrFactor;
        #endregion

        #region Properties
        /// <summary>
        /// Returns/Sets the current state of the sensor scaler
        /// </summary>
        public Defines.SensorScalerMode CurrentMode
        {
            get { return m_CurrMode; }
            set { m_CurrMode = value; }
        }
        /// <summary>
        /// Returns/Sets the number of zoom steps between min and max factor within the range
        /// </summary>
        public Int32 NumberOfSteps
        {
            get { return m_s32NumberOfSteps; }
            set { m_s32NumberOfSteps = value; }
        }
        /// <summary>
        /// Returns/Sets the range of supported zoom steps 
        /// </summary>
        public Range<Double> FactorRange
        {
            get { return m_FactorRange; }
            set { m_FactorRange = value; }
        }
        /// <summary>
        /// Returns/Sets the current zoom step of the scaler
        /// </summary>
        public Double FactorCurrent
        {
            get { return m_f64CurrFactor; }
            set { m_f64CurrFactor = value; }
        }
        #endregion
    }
}
