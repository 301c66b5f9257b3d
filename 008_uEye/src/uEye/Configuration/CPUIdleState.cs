using uEye;
using System.Runtime.InteropServices;

namespace uEye.Configuration
{
	/// <summary>
	/// Static wrapper over the native Configuration call for the CPU idle state; AC and DC are
	/// separate bit flags in one word.
	/// </summary>
	public static class CPUIdleState
		{
        private const uint IS_CONFIGURATION_CPU_IDLESTATE_GET_SUPPORTED = 1;
        private const uint IS_CONFIGURATION_CPU_IDLESTATE_GET_ENABLED = 2;
        private const uint IS_CONFIGURATION_CPU_IDLESTATE_SET = 4;
        private const uint IS_CONFIGURATION_CPU_IDLESTATE_GET_DISABLEONOPEN = 5;

        private const uint IS_CONFIGURATION_CPU_IDLESTATE_AC = 1;
        private const uint IS_CONFIGURATION_CPU_IDLESTATE_DC = 2;
        private const uint IS_CONFIGURATION_CPU_IDLESTATE_SUPPORTED = 1;

        /// <summary>
        /// Gets the current states of the substates AC and DC of the CPU idle state.
        /// </summary>
        /// <param name="bStateAC">Flag: Current state of substate "AC": true = substate is set, false = substate is unset</param>
        /// <param name="bStateDC">Flag: Current state of substate "DC": true = substate is set, false = substate is unset</param>
        /// <returns>Error code.</returns>
        public static unsafe Defines.Status GetEnable(out bool bStateAC, out bool bStateDC)
			{
                int nRet = 0;
                int s32Flag = 0;
                bStateDC = false;
                bStateAC = false;

                // On success the returned word carries bit 1 for AC and bit 2 for DC; both outputs
                // stay false on error.
                nRet = uEye.Interface.C.Configuration(IS_CONFIGURATION_CPU_IDLESTATE_GET_ENABLED, (void*)&s32Flag, (uint)Marshal.SizeOf(s32Flag));

                if (nRet == 0)
                {
                    if ((s32Flag & IS_CONFIGURATION_CPU_IDLESTATE_AC) == IS_CONFIGURATION_CPU_IDLESTATE_AC)
                    {
                        bStateAC = true;
                    }

                    if ((s32Flag & IS_CONFIGURATION_CPU_IDLESTATE_DC) == IS_CONFIGURATION_CPU_IDLESTATE_DC)
                    {
                        bStateDC = true;
                    }
                }

				return (Defines.Status) nRet;
				}

        /// <summary>
        /// Sets the substate of the CPU idle state.
        /// </summary>
        /// <param name="bStateAC">Flag: Substate "AC": true = set substate immediately after connection to uEye driver, false = unset at substate</param>
        /// <returns>Error code.</returns>
        public static unsafe Defines.Status SetDisableOnOpen_AC(bool bStateAC)
			{
                int nRet = 0;
                uint u32Flag = 0;

                // The current bits are read first, so the DC bit is kept as it is.
                if (uEye.Interface.C.Configuration(IS_CONFIGURATION_CPU_IDLESTATE_GET_DISABLEONOPEN, (void*)&u32Flag, (uint)Marshal.SizeOf(u32Flag)) != 0)
                {
                    u32Flag = 0;
                }

                if (bStateAC)
                {
                    u32Flag |= IS_CONFIGURATION_CPU_IDLESTATE_AC;
                }
                else
                {
                    u32Flag &= ~IS_CONFIGURATION_CPU_IDLESTATE_AC;
                }

                nRet = uEye.Interface.C.Configuration(IS_CONFIGURATION_CPU_IDLESTATE_SET, (void*)&u32Flag, (uint)Marshal.SizeOf(u32Flag));

                return (Defines.Status)nRet;
            }

        /// <summary>
        /// Sets the substate of the CPU idle state.
        /// </summary>
        /// <param name="bStateDC">Flag: Substate "DC": true = set substate immediately after connection to uEye driver, false = unset substate</param>
        /// <returns>Error code.</returns>
        public static unsafe Defines.Status SetDisableOnOpen_DC(bool bStateDC)
            {
                int nRet = 0;
                uint u32Flag = 0;

                // The current bits are read first, so the AC bit is kept as it is.
                if (uEye.Interface.C.Configuration(IS_CONFIGURATION_CPU_IDLESTATE_GET_DISABLEONOPEN, (void*)&u32Flag, (uint)Marshal.SizeOf(u32Flag)) != 0)
                {
                    u32Flag = 0;
                }

                if (bStateDC)
                {
                    u32Flag |= IS_CONFIGURATION_CPU_IDLESTATE_DC;
                }
                else
                {
                    u32Flag &= ~IS_CONFIGURATION_CPU_IDLESTATE_DC;
                }
                
                nRet = uEye.Interface.C.Configuration(IS_CONFIGURATION_CPU_IDLESTATE_SET, (void*)&u32Flag, (uint)Marshal.SizeOf(u32Flag));
                
                return (Defines.Status) nRet;
                }

        /// <summary>
        /// Gets the current state of the substates of the CPU idle state.
        /// </summary>
        /// <param name="bStateAC">Flag: Current state of substate "AC": true = substate is set, false = substate is unset</param>
        /// <returns>Error code.</returns>
        public static unsafe Defines.Status GetDisableOnOpen_AC(out bool bStateAC)
			{
                int nRet = 0;
                uint u32Flag = 0;
                u32Flag |= IS_CONFIGURATION_CPU_IDLESTATE_AC;
                bStateAC = false;

                // The AC bit is preset before the call, but the check afterwards reads only
                // whatever value the driver leaves in u32Flag.
                nRet = uEye.Interface.C.Configuration(IS_CONFIGURATION_CPU_IDLESTATE_GET_DISABLEONOPEN, (void*)&u32Flag, (uint)Marshal.SizeOf(u32Flag));
				
				if((nRet == 0) && ((u32Flag & IS_CONFIGURATION_CPU_IDLESTATE_AC) == IS_CONFIGURATION_CPU_IDLESTATE_AC))
                    {
					bStateAC = true;
					}

            return (Defines.Status) nRet;
			}

        /// <summary>
        /// Gets the current state of the substates of the CPU idle state.
        /// </summary>
        /// <param name="bStateDC">Flag: State of substate "DC": true = substate is set, false = substate is unset</param>
        /// <returns>Error code.</returns>
        public static unsafe Defines.Status GetDisableOnOpen_DC(out bool bStateDC)
        {
            int nRet = 0;
            uint u32Flag = 0;
            bStateDC = false;

            // Unlike the AC variant, the word starts at 0 before the call.
            nRet = uEye.Interface.C.Configuration(IS_CONFIGURATION_CPU_IDLESTATE_GET_DISABLEONOPEN, (void*)&u32Flag, (uint)Marshal.SizeOf(u32Flag));

            if ((nRet == 0) && ((u32Flag & IS_CONFIGURATION_CPU_IDLESTATE_DC) == IS_CONFIGURATION_CPU_IDLESTATE_DC))
            {
                bStateDC = true;
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
		/// Gets the support state of the features of the CPU idle state.
		/// </summary>
		/// <param name="b32Supported">Flag: State of the CPU idle state feature: true = feature supported, false = feature not supported</param>
		/// <returns>Error code.</returns>
		public static unsafe Defines.Status GetSupported(out bool b32Supported)
			{
                int nRet = 0;
                uint u32Flag = 0;

                nRet = uEye.Interface.C.Configuration(IS_CONFIGURATION_CPU_IDLESTATE_GET_SUPPORTED, (void*)&u32Flag, (uint)Marshal.SizeOf(u32Flag));
                
                // The flag is tested even when nRet reports an error; u32Flag starts at 0, so this
                // yields false unless the driver wrote to it.
                if((u32Flag & IS_CONFIGURATION_CPU_IDLESTATE_SUPPORTED) == IS_CONFIGURATION_CPU_IDLESTATE_SUPPORTED)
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
		/// Gets the support state of the CPU idle state.
		/// </summary>
		/// <returns>Support state of the CPU idle state</returns>
		public static bool Supported
        {
            // The status is discarded, so a failed query reads as unsupported.
            get
            {
                bool b32Supported;
                GetSupported(out b32Supported);
                return b32Supported;
            }
        }
	}
}
