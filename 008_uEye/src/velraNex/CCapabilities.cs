using System;
using System.Runtime.InteropServices;

namespace velraNex
{
	/// <summary>
	/// Summary description for CCapabilities.
	/// </summary>
	public class CCapabilities
	{
		public CCapabilities()
		{
		}
        /// <summary>
        /// Returns TRUE, if the <see cref="CCPUIdleState">CPU Idle state functionality</see> is available.
        /// </summary>
        ///	<param name="b32Supported">Returns TRUE, if the CPU Idle state feature is supported</param> 
        /// <returns>uEye return code.</returns>

		unsafe public int CPUIdleState_GetSupported(ref Boolean b32Supported)
		{
			int result = DEFINES.IS_SUCCESS;
            UInt32 u32Supported = 0;
            
            result = CInterface.Configuration(DEFINES.IS_CONFIG_CMD_GET_CAPABILITIES,
												(void*)&u32Supported, 
                                                (UInt32) Marshal.SizeOf(u32Supported));

            // Bit 1 of the capability mask marks CPU idle-state support. It is read even if the
            // call failed, when it stays 0.
            if ((u32Supported & 1) == 1)
            {
                b32Supported = true;
            }
            else
            {
                b32Supported = false;
            }

            return result;
		}

        /// <summary>
        /// Returns TRUE, if the <see cref="COpenMP">OpenMP multithreading</see> is available.
        /// </summary>
        ///	<param name="b32Supported">Returns TRUE, if Multithreading (OpenMP) feature is supported</param>
        /// <returns>uEye return code.</returns>

		unsafe public int OpenMP_GetSupported(ref Boolean b32Supported)
		{
			int result = DEFINES.IS_SUCCESS;
            UInt32 u32Supported = 0;

            result = CInterface.Configuration(DEFINES.IS_CONFIG_CMD_GET_CAPABILITIES,
                                                (void*)&u32Supported,
                                                (UInt32)Marshal.SizeOf(u32Supported));

            // Bit 2 of the same mask marks multithreading support.
            if ((u32Supported & 2) == 2)
            {
                b32Supported = true;
            }
            else
            {
                b32Supported = false;
            }

            return result;
		}


        /// <summary>
        /// Returns TRUE, if the <see cref="CInitialParameterset">Default parameter-set</see> is supported
        /// </summary>
        ///	<param name="b32Supported">Returns TRUE, if the <see cref="CInitialParameterset">Default parameter-set</see> is supported</param>
        /// <returns>uEye return code.</returns>

        unsafe public int InitParamset_GetSupported(ref Boolean b32Supported)
        {
            int result = DEFINES.IS_SUCCESS;
            UInt32 u32Supported = 0;

            result = CInterface.Configuration(DEFINES.IS_CONFIG_CMD_GET_CAPABILITIES,
                                                (void*)&u32Supported,
                                                (UInt32)Marshal.SizeOf(u32Supported));

            // Bit 4 of the same mask marks initial parameter-set support.
            if ((u32Supported & 4) == 4)
            {
                b32Supported = true;
            }
            else
            {
                b32Supported = false;
            }

            return result;
        }
	}
}
