using System;
using System.Runtime.InteropServices;

using uEye.Defines;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// Schnittstellendefinition für die Funktion Farbtemperatur-Kontrolle.
    /// 
    /// Achtung: Diese Funktion ist unterstützt von der Kamera USB uEye XS
    /// </summary>
    public class ColorTemperature : IBaseCamera
    {
        private const UInt32 DEVICE_FEATURE_CMD_SET_COLOR_TEMPERATURE = 0;
        private const UInt32 DEVICE_FEATURE_CMD_GET_COLOR_TEMPERATURE = 3;
        private const UInt32 DEVICE_FEATURE_CMD_GET_COLOR_TEMPERATURE_RANGE_MIN = 5;
        private const UInt32 DEVICE_FEATURE_CMD_GET_COLOR_TEMPERATURE_RANGE_MAX = 6;
        private const UInt32 DEVICE_FEATURE_CMD_GET_COLOR_TEMPERATURE_RANGE_INC = 7;
        private const UInt32 DEVICE_FEATURE_CMD_GET_DEFAULT_COLOR_TEMPERATURE = 8;

        /// <summary>
        /// The color model wrapper is built on the same handle as this object.
        /// </summary>
        private RGBColorModel m_RGBColorModel;

        /// <summary>
        /// Schnittstellendefinition für die Funktion Farbtemperatur-Kontrolle.
        /// </summary>
        /// <param name="hCam">Camera handle.</param>
        public ColorTemperature(ref Int32 hCam)
            : base(ref hCam)
        {
            m_RGBColorModel = new RGBColorModel(ref hCam);
        }

        /// <summary>
        /// Schnittstellendefinition für die Funktion Farbtemperatur-Kontrolle.
        /// </summary>
        public ColorTemperature()
        {
            m_RGBColorModel = new RGBColorModel();
        }


        /// <summary>
        /// Schnittstellendefinition für die Funktion Farbtemperatur-Kontrolle.
        /// </summary>
        public RGBColorModel RGBColorModel
        {
            get { return m_RGBColorModel; }
            set { m_RGBColorModel = value; }
        }

        /// <summary>
        /// Legt die Farbtemperatur-Wert. Die Verstärkungsfaktoren sind proportional abhängig von der Farbtemperatur und werden aktualisiert.
        /// 
        /// Achtung: Diese Funktion ist unterstützt von der Kamera USB uEye XS
        /// </summary>
        /// <param name="u32ColTemp">Farbtemperatur der Kelvin-Skala (1000 ... 40000 Kelvin, in Schritten von 10 Kelvin).</param>
        public unsafe Status Set(UInt32 u32ColTemp)
        {
            int nRet = 0;

            // The value is sent as a 4-byte buffer; Marshal.SizeOf of a UInt32 is 4.
            nRet = uEye.Interface.C.ColorTemperature(m_CameraHandle, DEVICE_FEATURE_CMD_SET_COLOR_TEMPERATURE, &u32ColTemp, (UInt32)Marshal.SizeOf(u32ColTemp));

            return (Status)nRet;
        }

        /// <summary>
        /// Gibt die Farbtemperatur.
        /// 
        /// Achtung: Diese Funktion ist unterstützt von der Kamera USB uEye XS
        /// </summary>
        /// <param name="u32ColTemp">Pointer to store the color temperature in Kelvin.</param>
        public unsafe Status Get(out UInt32 u32ColTemp)
        {
            int nRet = 0;

            fixed (uint* x = &u32ColTemp)
            {
                nRet = uEye.Interface.C.ColorTemperature(m_CameraHandle, DEVICE_FEATURE_CMD_GET_COLOR_TEMPERATURE, x, (UInt32)Marshal.SizeOf(u32ColTemp));
            }

            return (Status)nRet;
        }

        public Status GetRange(out Range<UInt32> range)
        {
            Status retVal = Status.SUCCESS;

            // On failure the range keeps its default values even though the out values were
            // filled.
            UInt32 min = 0, max = 0, inc = 0;

            range = new Range<uint>();

            retVal = GetRange(out min, out max, out inc);

            if (retVal == Status.SUCCESS)
            {
                range.Minimum = min;
                range.Maximum = max;
                range.Increment = inc;
            }

            return retVal;
        }

        /// <summary>
        /// The color temperature feature can only be set, if the model is internally or externally defined user defined!
        /// </summary>
        /// <param name="u32MinColTemp">Minimum color temperature offset.</param>
        /// <param name="u32MaxColTemp">Maximum color temperature offset.</param>
        /// <param name="u32IncColTemp">Increment of the color temperature offset.</param>
        public unsafe Status GetRange(out UInt32 u32MinColTemp, out UInt32 u32MaxColTemp, out UInt32 u32IncColTemp)
        {
            int nRet = 0;

            // Each bound is pinned and fetched separately; nRet is overwritten, so only the status
            // of the increment query is returned.
            fixed (uint* x = &u32MinColTemp)
            {
                nRet = uEye.Interface.C.ColorTemperature(m_CameraHandle, DEVICE_FEATURE_CMD_GET_COLOR_TEMPERATURE_RANGE_MIN, x, (UInt32)Marshal.SizeOf(u32MinColTemp));
            }

            fixed (uint* x = &u32MaxColTemp)
            {
                nRet = uEye.Interface.C.ColorTemperature(m_CameraHandle, DEVICE_FEATURE_CMD_GET_COLOR_TEMPERATURE_RANGE_MAX, x, (UInt32)Marshal.SizeOf(u32MaxColTemp));
            }

            fixed (uint* x = &u32IncColTemp)
            {
                nRet = uEye.Interface.C.ColorTemperature(m_CameraHandle, DEVICE_FEATURE_CMD_GET_COLOR_TEMPERATURE_RANGE_INC, x, (UInt32)Marshal.SizeOf(u32IncColTemp));
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Gets the default RGB color model; DefinedAtWhiteBalance is kept on failure.
        /// </summary>
        public Status GetDefaultModel(out ColorModelMode modelMode)
        {
            Status retVal = Status.SUCCESS;

            UInt32 temp = 0;

            modelMode = ColorModelMode.DefinedAtWhiteBalance;

            retVal = m_RGBColorModel.GetDefault(out temp);

            if (retVal == Status.SUCCESS)
            {
                modelMode = (ColorModelMode)temp;
            }

            return retVal;
        }

        /// <summary>
        /// Gibt das Standard Farbtemperatur-Modell.
        /// 
        /// Die Referenz bei der Belichtung definiert Farbtemperatur-Modell des Verstärkungsfaktors beim Kamerastart. Diese Modi-Optionen auf die Verstärkung Modus der Kamera basiert verfügbar sind.
        ///  - Bei fester Verstärkung Modus sind keine temperaturabhängigen Verstärkungsfaktoren verfügbar, daher diese Einstellung "definiert Nicht" wird nur
        ///  - If auto gain mode set to "realtime", device internal temperature model are used mode object definition as reference exposure.
        /// 
        /// The color temperature settings are saved in the memory section four nonvolatile memory.
        /// </summary>
        /// <param name="u32DefColTemp">Pointer to store the default color temperature.</param>
        public unsafe Status GetDefault(out UInt32 u32DefColTemp)
        {
            int nRet = 0;
            // The out value is pinned and filled directly by the native call.
            fixed (uint* x = &u32DefColTemp)
            {
                nRet = uEye.Interface.C.ColorTemperature(m_CameraHandle, DEVICE_FEATURE_CMD_GET_DEFAULT_COLOR_TEMPERATURE, x, (UInt32)Marshal.SizeOf(u32DefColTemp));
            }

            return (Status)nRet;
        }
    }
}
