using System;

using uEye.Defines;

namespace uEye
{
    /// <summary>
    /// Schnittstellendefinition zum uEye Subsampling.
    /// </summary>
    public class Subsampling : IBaseCamera
    {
        /// <summary>
        /// The getters pass these codes in place of a mode; the native call then returns the
        /// queried value instead of a status.
        /// </summary>
        private const Int32 GET_SUBSAMPLING = 0x8000;
        private const Int32 GET_SUPPORTED_SUBSAMPLING = 0x8001;
        private const Int32 GET_SUBSAMPLING_TYPE = 0x8002;
        private const Int32 GET_FACTOR_HORIZONTAL = 0x8004;
        private const Int32 GET_FACTOR_VERTICAL = 0x8008;

        /// <summary>
        /// Interface class for the uEye Subsampling.
        /// </summary>
        /// <param name="hCam">Camera handle</param>
        public Subsampling(ref Int32 hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        /// Schnittstellen Default-Konstruktur.
        /// </summary>
        public Subsampling()
        {
        }

        /// <summary>
        /// Setzt Modus für den Subsampling Modus
        /// Sets subsampling parameter
        /// </summary>
        /// <param name="s32Mode">subsampling mode:subsampling disable, 2×2 ...8×8 subsampling, bin subsampling</param>
        public Status Set(Int32 s32Mode)
        {
            // The native return value is passed back unchanged as the Status.
            int nRet = 0;

            nRet = uEye.Interface.C.SetSubSampling(m_CameraHandle, s32Mode);

            return (Status)nRet;
        }

        /// <summary>
        /// Sets subsampling parameter
        /// </summary>
        /// <param name="mode">subsampling mode:subsampling disable, 2×2 ...8×8 subsampling, bin subsampling</param>
        public Status Set(SubsamplingMode mode)
        {
            return Set(System.Convert.ToInt32(mode));
        }

        /// <summary>
        /// Returns the current subsampling mode.
        /// </summary>
        /// <param name="s32Mode">current subsampling setting</param>
        public Status Get(out Int32 s32Mode)
        {
            int nRet = 0;

            // The native result is the mode itself, so nRet stays 0 and this overload always
            // reports SUCCESS whatever the driver returned.
            s32Mode = uEye.Interface.C.SetSubSampling(m_CameraHandle, GET_SUBSAMPLING);

            return (Status)nRet;
        }

        /// <summary>
        /// Returns the current subsampling mode.
        /// </summary>
        /// <param name="mode">current subsampling setting</param>
        public Status Get(out SubsamplingMode mode)
        {
            Status retVal = Status.SUCCESS;
            Int32 s32 = 0;

            // Disable is the value left in mode whenever the Int32 query does not report SUCCESS.
            mode = SubsamplingMode.Disable;

            retVal = Get(out s32);

            if (retVal == Status.SUCCESS)
            {
                // The raw value is cast without range checking, so a value with no named member
                // passes through as a plain number.
                mode = (SubsamplingMode)s32;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the current subsampling factor
        /// </summary>
        /// <param name="s32Factor">current vertical subsampling factor</param>
        public Status GetFactorVertical(out Int32 s32Factor)
        {
            int nRet = 0;

            // The factor comes back as the native return value; nRet is never set, so the status
            // is always SUCCESS.
            s32Factor = uEye.Interface.C.SetSubSampling(m_CameraHandle, GET_FACTOR_VERTICAL);

            return (Status)nRet;
        }

        /// <summary>
        /// Returns the current subsampling factor
        /// </summary>
        /// <param name="s32Factor"> current horizontal subsampling factor</param>
        public Status GetFactorHorizontal(out Int32 s32Factor)
        {
            int nRet = 0;

            s32Factor = uEye.Interface.C.SetSubSampling(m_CameraHandle, GET_FACTOR_HORIZONTAL);

            return (Status)nRet;
        }

        /// <summary>
        /// Gets supported subsampling modes
        /// </summary>
        /// <param name="s32Modes">subsampling modes supported by this sensor (bit combination!)</param>
        public Status GetSupported(out Int32 s32Modes)
        {
            int nRet = 0;

            // The result is a bit combination of supported modes, not a single mode.
            s32Modes = uEye.Interface.C.SetSubSampling(m_CameraHandle, GET_SUPPORTED_SUBSAMPLING);

            return (Status)nRet;
        }

        /// <summary>
        /// Gets supported subsampling modes
        /// </summary>
        /// <param name="mode">subsampling modes supported by this sensor (bit combination!)</param>
        public Status GetSupported(out SubsamplingMode mode)
        {
            Status retVal = Status.SUCCESS;
            Int32 s32 = 0;

            mode = SubsamplingMode.Disable;

            retVal = GetSupported(out s32);

            if (retVal == Status.SUCCESS)
            {
                mode = (SubsamplingMode)s32;
            }

            return retVal;
        }

        /// <summary>
        /// True only when every bit of mode is present in the supported set; a failed query yields
        /// false.
        /// </summary>
        public bool IsSupported(SubsamplingMode mode)
        {
            Status retVal = Status.SUCCESS;
            bool bIsSupported = false;
            SubsamplingMode subsampling = SubsamplingMode.Disable;

            retVal = GetSupported(out subsampling);

            if (retVal == Status.SUCCESS)
            {
                // For a combined mode such as two flags, both must be supported for the check to
                // pass.
                bIsSupported = (subsampling & mode) == mode;
            }

            return bIsSupported;
        }

        /// <summary>
        /// Gets the type of subsampling for the current sensor.
        /// </summary>
        /// <param name="s32Type">subsampling mode (bit combination!)</param>
        public Status GetType(out Int32 s32Type)
        {
            int nRet = 0;

            // Like the other getters, the queried value is the return value and the status is
            // fixed at SUCCESS.
            s32Type = uEye.Interface.C.SetSubSampling(m_CameraHandle, GET_SUBSAMPLING_TYPE);

            return (Status)nRet;
        }

        /// <summary>
        /// Gets the type of subsampling for the current sensor.
        /// </summary>
        /// <param name="mode">subsampling mode (bit combination!)</param>
        public Status GetType(out SubsamplingMode mode)
        {
            Status retVal = Status.SUCCESS;
            Int32 s32 = 0;

            // Disable is what mode keeps if the Int32 query does not succeed.
            mode = SubsamplingMode.Disable;

            retVal = GetType(out s32);

            if (retVal == Status.SUCCESS)
            {
                mode = (SubsamplingMode)s32;
            }

            return retVal;
        }
    }
}
