using uEye;
using System.Runtime.InteropServices;

namespace uEye.Configuration
{
	/// <summary>
	/// Static wrapper over the native Configuration call for OpenMP.
	/// </summary>
	public static class OpenMP
	{
        private const uint IS_CONFIGURATION_GET_SUPPORTED = 1;
        private const uint IS_CONFIGURATION_OPENMP_GET_ENABLED = 6;
        private const uint IS_CONFIGURATION_OPENMP_SET_ENABLED = 7;
        private const uint IS_CONFIGURATION_OPENMP_GET_ENABLED_DEFAULT = 8;

        private const uint IS_CONFIGURATION_OPENMP_DISABLED = 0;
        private const uint IS_CONFIGURATION_OPENMP_ENABLED = 1;
        private const uint IS_CONFIGURATION_OPENMP_SUPPORTED = 2;

        /// <summary>
        /// Gets the status of the OpenMP functionality.
        /// </summary>
        /// <param name="bEnable">Flag: true = OpenMP enabled, false = OpenMP disabled</param>
        /// <returns>Error code.</returns>
        public static unsafe Defines.Status GetEnable(out bool bEnable)
        {
            int nRet = 0;
            uint u32Flag = 0;
            bEnable = false;

            nRet = uEye.Interface.C.Configuration(IS_CONFIGURATION_OPENMP_GET_ENABLED, (void*)&u32Flag, (uint)Marshal.SizeOf(u32Flag));

            // Only bit 1 is tested, so extra bits set by the driver do not affect the result.
            if ((nRet == 0) && ((u32Flag & IS_CONFIGURATION_OPENMP_ENABLED) == IS_CONFIGURATION_OPENMP_ENABLED))
            {
                bEnable = true;
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        /// Sets the status of the OpenMP functionality. 
        /// </summary>
        /// <param name="bEnable">Flag: Status of OpenMP functionality, true = OpenMP shall be enabled, false = OpenMP shall be disabled</param>
        /// <returns>Error code.</returns>
        public static unsafe Defines.Status SetEnable(bool bEnable)
        {
            int nRet = 0;
            uint u32Flag = IS_CONFIGURATION_OPENMP_ENABLED;

            if (bEnable)
            {
                u32Flag = IS_CONFIGURATION_OPENMP_ENABLED;
            }
            else
            {
                u32Flag = IS_CONFIGURATION_OPENMP_DISABLED;
            }

            // The word sent is exactly 1 for enable or 0 for disable.
            nRet = uEye.Interface.C.Configuration(IS_CONFIGURATION_OPENMP_SET_ENABLED, (void*)&u32Flag, (uint)Marshal.SizeOf(u32Flag));

            return (Defines.Status)nRet;
        }
        /// <summary>
        /// Gets the status of the OpenMP functionality.
        /// </summary>
        /// <returns>Status of OpenMP functionality: true = OpenMP enabled, false = OpenMP disabled.</returns>
        public static bool Enabled
        {
            // A failed query reads as false, and errors from the setter are dropped.
            get
            {
                bool bEnable;
                GetEnable(out bEnable);
                return bEnable;
            }

            set
            {
                SetEnable(value);
            }
        }

        /// <summary>
        /// Gets the default status of the OpenMP functionality.
        /// </summary>
        /// <param name="bEnable">Flag: Default status of the OpenMP functionality: true = OpenMP shall be enabled, false = OpenMP shall be disabled</param>
        /// <returns>Error code.</returns>
        public static unsafe Defines.Status GetEnableDefault(out bool bEnable)
        {
            int nRet = 0;
            uint u32Flag = 0;
            bEnable = false;

            nRet = uEye.Interface.C.Configuration(IS_CONFIGURATION_OPENMP_GET_ENABLED_DEFAULT, (void*)&u32Flag, (uint)Marshal.SizeOf(u32Flag));

            // Reads the default value, not the current one; bit 1 means enabled by default.
            if ((nRet == 0) && ((u32Flag & IS_CONFIGURATION_OPENMP_ENABLED) == IS_CONFIGURATION_OPENMP_ENABLED))
            {
                bEnable = true;
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
		/// Gets the support state of the features of the OpenMP functionality.
		/// </summary>
		/// <param name="b32Supported">Flag: State of the OpenMP feature: true = feature supported, false = feature not supported</param>
		/// <returns>Error code.</returns>
		public static unsafe Defines.Status GetSupported(out bool b32Supported)
        {
            int nRet = 0;
            uint u32Flag = 0;

            // Command 1 returns a shared support bitmask; OpenMP is bit 2. InitialParameterset
            // tests bit 4 of the same word.
            nRet = uEye.Interface.C.Configuration(IS_CONFIGURATION_GET_SUPPORTED, (void*)&u32Flag, (uint)Marshal.SizeOf(u32Flag));
            
            // Tested regardless of nRet; u32Flag starts at 0, so failure yields false unless the
            // driver wrote to it.
            if ((u32Flag & IS_CONFIGURATION_OPENMP_SUPPORTED) == IS_CONFIGURATION_OPENMP_SUPPORTED)
            {
                b32Supported = true;
            }
            else
            {
                b32Supported = false;
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        /// Gets the support state of the OpenMP functionality.
        /// </summary>
        /// <returns>Support state of the OpenMP functionality</returns>
        public static bool Supported
        {
            get
            {
                bool b32Supported;
                GetSupported(out b32Supported);
                return b32Supported;
            }
        }
    }
}
