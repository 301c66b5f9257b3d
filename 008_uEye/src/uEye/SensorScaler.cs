using System;

using uEye.Defines;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// Schnittstellendefinition für die Kontrolle der Sensoren Sensorskalierung.
    /// </summary>
    public class SensorScaler : IBaseCamera
    {

        /// <summary>
        /// Schnittstellendefinition für die Kontrolle der Sensoren Sensorskalierung.
        /// </summary>
        /// <param name="hCam">Kamerahandle</param>
        public SensorScaler(ref Int32 hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        /// Schnittstellen Default-Konstruktur.
        /// </summary>
        public SensorScaler()
        {
        }

        /// <summary>
        /// "Info" enthält Informationen über die Sensorskalierung der Sensoren.
        /// 
        /// Sollte diese Funktion mit einer Kamera verwendet wird, die keine Skalierung unterstützt, so wird "none" für den Parameter "Info->nCurrentMode" zurückgegeben.
        /// </summary>
        /// <param name="Info">Scaling information (mode, factor)</param>
        public unsafe Status GetInfo(out SensorScalerInformation Info)
        {
            int nRet = 0;

            Int32 s32ScalerMode = 0;
            Int32 s32NumberOfSteps = 0;
            double f64ScalerFactor = 0;
            double f64ScalerFactorMin = 0;
            double f64ScalerFactorMax = 0;
            double f64ScalerFactorInc = 0;

            // On failure Info keeps its default values.
            Info = new SensorScalerInformation();

            nRet = uEye.Interface.C.GetSensorScalerInfo(m_CameraHandle, &s32ScalerMode, &s32NumberOfSteps, &f64ScalerFactor, &f64ScalerFactorMin, &f64ScalerFactorMax, &f64ScalerFactorInc);

            if (nRet == (Int32)Status.SUCCESS)
            {
                Info.CurrentMode = (SensorScalerMode)s32ScalerMode;
                Info.NumberOfSteps = s32NumberOfSteps;
                Info.FactorCurrent = f64ScalerFactor;
                Info.FactorRange.Minimum = f64ScalerFactorMin;
                Info.FactorRange.Maximum = f64ScalerFactorMax;
                Info.FactorRange.Increment = f64ScalerFactorInc;
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Legt die Skalierung der Sensoren fest.
        /// </summary>
        /// <param name="u32Mode">Skalierung Nummer</param>
        /// <param name="f64Factor">Skalierung im Bereich des Sensorgrößenfaktors</param>
        public unsafe Status Set(UInt32 u32Mode, double f64Factor)
        {
            int nRet = 0;
            Int32 nMode = 0;
            double f64Dummy = 0;
            double f64Min = 0;
            double f64Max = 0;

            // This query only supplies the min and max for validation; mode and steps share one
            // variable and the other doubles share a dummy, since their values are ignored.
            nRet = uEye.Interface.C.GetSensorScalerInfo(m_CameraHandle, &nMode, &nMode, &f64Dummy, &f64Min, &f64Max, &f64Dummy);
            if (nRet == (int)Status.SUCCESS)
            {
                // Factors outside the range from min to max are rejected before any native set
                // call; bounds themselves are accepted.
                if (f64Factor > f64Max)
                    return Status.INVALID_PARAMETER;

                if (f64Factor < f64Min)
                    return Status.INVALID_PARAMETER;

                // If the range query fails, nothing is set and its error is returned.
                nRet = uEye.Interface.C.SetSensorScaler(m_CameraHandle, u32Mode, f64Factor);
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Gibt die aktuelle Skalierung Nummer.
        /// </summary>
        /// <param name="s32Mode">Skalierung Nummer</param>
        public unsafe Status GetMode(out Int32 s32Mode)
        {
            int nRet = 0;
            Int32 nNumberOfSteps = 0;
            double f64Dummy = 0;

            // The out parameter is pinned so the native call can write straight into it; all
            // unwanted doubles share one dummy.
            fixed (int* x = &s32Mode)
            {
                nRet = uEye.Interface.C.GetSensorScalerInfo(m_CameraHandle, x, &nNumberOfSteps, &f64Dummy, &f64Dummy, &f64Dummy, &f64Dummy);
            }

            return (Status)nRet;
        }


        /// <summary>
        /// Gibt die Anzahl der Skalierungsschritte.
        /// </summary>
        /// <param name="s32NumOfSteps">Number of available scaling steps</param>
        public unsafe Status GetNumOfSteps(out Int32 s32NumOfSteps)
        {
            int nRet = 0;
            Int32 s32ScalerMode = 0;
            double f64Dummy = 0;

            // s32NumOfSteps is pinned and filled directly by the native call.
            fixed (int* x = &s32NumOfSteps)
            {
                nRet = uEye.Interface.C.GetSensorScalerInfo(m_CameraHandle, &s32ScalerMode, x, &f64Dummy, &f64Dummy, &f64Dummy, &f64Dummy);
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Gibt den Sensorskalierungsfaktor im Bereich f64FactorMin bis f64FactorMax zurück.
        /// </summary>
        /// <param name="f64Factor">the sensor scaling factor in the range from f64FactorMin to f64FactorMax.</param>
        public unsafe Status GetFactor(out double f64Factor)
        {
            int nRet = 0;
            Int32 s32ScalerMode = 0;
            double f64Dummy = 0;

            fixed (double* x = &f64Factor)
            {
                // Mode and step count both write to s32ScalerMode because neither value is used.
                nRet = uEye.Interface.C.GetSensorScalerInfo(m_CameraHandle, &s32ScalerMode, &s32ScalerMode, x, &f64Dummy, &f64Dummy, &f64Dummy);
            }

            return (Status)nRet;

        }

        /// <summary>
        /// Gibt den Bereich (Min-Max) von Skalierungsfaktoren.
        /// </summary>
        /// <param name="f64FactorMin">minimum scaling factor</param>
        /// <param name="f64FactorMax">maximum scaling factor</param>
        /// <param name="f64FactorInc">Increment</param>
        public unsafe Status GetRange(out double f64FactorMin, out double f64FactorMax, out double f64FactorInc)
        {
            int nRet = 0;
            Int32 s32ScalerMode = 0;
            double f64Dummy = 0;

            // The three out parameters are pinned together so one native call fills min, max and
            // increment.
            fixed (double* x = &f64FactorMin)
            {
                fixed (double* y = &f64FactorMax)
                {
                    fixed (double* z = &f64FactorInc)
                    {
                        nRet = uEye.Interface.C.GetSensorScalerInfo(m_CameraHandle, &s32ScalerMode, &s32ScalerMode, &f64Dummy, x, y, z);
                    }
                }
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Convenience overload; range stays at its defaults unless the query succeeds.
        /// </summary>
        public Status GetRange(out Range<double> range)
        {
            Status retVal = Status.SUCCESS;
            double min, max;
            double inc = 0.0;

            range = new Range<double>();

            retVal = GetRange(out min, out max, out inc);

            if (retVal == Status.SUCCESS)
            {
                range.Minimum = min;
                range.Maximum = max;
                range.Increment = inc;
            }

            return retVal;
        }
    }
}
