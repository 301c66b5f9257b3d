using uEye;
using System.Runtime.InteropServices;

namespace uEye.Configuration
{
    /// <summary>
    /// Static wrapper over the native Configuration call for the initial parameter set loaded on
    /// camera startup.
    /// </summary>
    public static class InitialParameterset
        {
        private const uint IS_CONFIGURATION_GET_SUPPORTED = 1;
        private const uint IS_CONFIGURATION_INITIALPARAMETERSET_SET_ENABLED = 9;
        private const uint IS_CONFIGURATION_INITIALPARAMETERSET_GET_ENABLED = 10;

        private const uint IS_CONFIGURATION_INITIALPARAMETERSET_DISABLED = 0;
        private const uint IS_CONFIGURATION_INITIALPARAMETERSET_ENABLED = 1;
        private const uint IS_CONFIGURATION_INITIALPARAMETERSET_SUPPORTED = 4;

        /// <summary>
        /// Gets or sets the flag for loading the initial parameter sets on the camera startup.
        /// </summary>
        public static bool Enabled
            {
            get
                {
                // Errors are swallowed here, so any failure reads as disabled.
                bool s32Enable=false;
                GetEnable(out s32Enable);
                return s32Enable;
                }

            set
                {
                // The setter drops the status returned by SetEnable.
                SetEnable(value);
                }
            }

        /// <summary>
		/// Sets the flag for enabling or disabling the initial parameterset feature.
		/// </summary>
		/// <param name="bEnable">Flag: true = Enable initial parameterset feature, false = Disable initial parameter set feature</param>
		/// <returns>Error code.</returns>
		public static unsafe Defines.Status SetEnable(bool bEnable)
            {
                int nRet = 0;
                uint u32Flag = 0;

                if (bEnable)
                {
                    u32Flag = IS_CONFIGURATION_INITIALPARAMETERSET_ENABLED;
                }
                else
                {
                    u32Flag = IS_CONFIGURATION_INITIALPARAMETERSET_DISABLED;
                }

                nRet = uEye.Interface.C.Configuration(IS_CONFIGURATION_INITIALPARAMETERSET_SET_ENABLED, (void*)&u32Flag, (uint)Marshal.SizeOf(u32Flag));

				return (Defines.Status) nRet;
			}

        /// <summary>
		/// Gets the value of the  flag for enabling or 
		/// disabling the initial parameter set functionality
		/// </summary>
		/// <param name="bEnable">Flag: true = initial parameterset featurer enabled, false = initial parameterset featurer disabled</param>
        /// <returns>Error code.</returns>
        public static unsafe Defines.Status GetEnable(out bool bEnable)
			{
                int nRet = 0;
                uint u32Flag = 0;
                bEnable = false;

                nRet = uEye.Interface.C.Configuration(IS_CONFIGURATION_INITIALPARAMETERSET_GET_ENABLED, (void*)&u32Flag, (uint)Marshal.SizeOf(u32Flag));
				

				// Exact equality is used here, not a bit test, so any value other than 1 reads as
				// disabled.
				if((nRet == 0) && (u32Flag == IS_CONFIGURATION_INITIALPARAMETERSET_ENABLED))
				{
					bEnable = true;
					}

			return (Defines.Status) nRet;
			}

        /// <summary>
		/// Gets the support state of the features of the initial parameterset.
		/// </summary>
		/// <param name="b32Supported">Flag: True if feature is supported.</param>
		/// <returns>Error code.</returns>
		public static unsafe Defines.Status GetSupported(out bool b32Supported)
			{
                int nRet = 0;
                uint u32Flag = 0;

                // Shares command 1 with OpenMP; this feature is bit 4 of the returned mask.
                nRet = uEye.Interface.C.Configuration(IS_CONFIGURATION_GET_SUPPORTED, (void*)&u32Flag, (uint)Marshal.SizeOf(u32Flag));
				
				// Checked without looking at nRet; u32Flag starts at 0, so this is false unless
				// the driver wrote to it.
				if((u32Flag & IS_CONFIGURATION_INITIALPARAMETERSET_SUPPORTED) == IS_CONFIGURATION_INITIALPARAMETERSET_SUPPORTED)
					{
					b32Supported = true;
					}
                else
                {
                    b32Supported = false;
                }

				return (Defines.Status) nRet;
			}

        /// <summary>
        /// Gets the support state of the features of the initial parameterset.
        /// </summary>
        /// <returns>Support state of the feature of the features.</returns>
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
