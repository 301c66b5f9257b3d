using System;
using System.Runtime.InteropServices;

namespace velraNex
{
	/// <summary>
	/// Summary description for COpenMP.
	/// </summary>
	public class COpenMP
	{
		public COpenMP()
		{
		}

        /// <summary>
        /// Returns TRUE if the use of Multithreading (OpenMP) is enabled. Default value: TRUE.
        /// </summary> 
        ///	<param name="bEnable">"Multithreading (OpenMP) is enabled. Default value: TRUE.".</param>
        ///<returns>uEye return code.</returns>	
		unsafe public int GetEnable(ref Boolean bEnable)
        {
            int result = DEFINES.IS_SUCCESS;
            UInt32 u32Supported = 0;

            // Command 6 reads the current multithreading state from bit 1.
            result = CInterface.Configuration(6,
												(void*)&u32Supported, 
                                                (UInt32) Marshal.SizeOf(u32Supported));
            if (result == DEFINES.IS_SUCCESS)
            {
                if ((u32Supported & 1) == 1)
                {
                    bEnable = true;
                }
                else
                {
                    bEnable = false;
                }
            }
			return result;
		} // GetEnable()

        /// <summary>
        /// Enables the use of Multithreading (OpenMP).<para><b>Default:</b>TRUE. </para>
        /// </summary> 
        ///	<param name="bEnable">"Enables the use of Multithreading (us OpenMP).".</param>
        ///<returns>uEye return code.</returns>	
		unsafe public int SetEnable(Boolean bEnable)
		{

			int result = DEFINES.IS_SUCCESS;
			UInt32 u32Support = 1;

			if (bEnable)
			{
				u32Support = 1;
			}
			else
			{
				u32Support = 0;
			}
			
			// Command 7 writes 1 to enable and 0 to disable.
			result = CInterface.Configuration(7,
												(void*)&u32Support, 
                                                (UInt32)Marshal.SizeOf(u32Support));
			return result;
		}

        /// <summary>
        /// Returns TRUE if the use of Multithreading  (OpenMP) is enabled by default.
        /// </summary> 
        ///	<param name="bEnable">"Multithreading  (OpenMP) is enabled".</param>
        ///<returns>uEye return code.</returns>	
		unsafe public int GetEnableDefault(ref Boolean bEnable)
        {
            int result = DEFINES.IS_SUCCESS;
            UInt32 u32Supported = 0;

            // Command 8 reads the default state, not the current one.
            result = CInterface.Configuration(8,
												(void*)&u32Supported, 
                                                (UInt32) Marshal.SizeOf(u32Supported));
            if (result == DEFINES.IS_SUCCESS)
            {
                if ((u32Supported & 1) == 1)
                {
                    bEnable = true;
                }
                else
                {
                    bEnable = false;
                }
            }
			return result;

		} // GetEnableDefault()
	}
}
