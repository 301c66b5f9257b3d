using System;
using System.Runtime.InteropServices;

namespace velraNex
{
	/// <summary>
	/// Summary description for CInitialParameterset.
	/// </summary>
	public class CInitialParameterset
	{
        /// <summary>
        /// The camera is initialised by the custom-made parameter-set that is stored in them in the on-chip EEPROM.
        /// </summary> 
		public CInitialParameterset()
		{
		}

		unsafe public int SetEnable(Boolean bEnable)
        {
            int result = DEFINES.IS_SUCCESS;
            UInt32 u32Support = 0;

			if (bEnable)
			{
				u32Support = 1;
			}
			else
			{
				u32Support = 0;
			}

			// Command 9 writes the enable flag.
			result = CInterface.Configuration(9,
												(void*)&u32Support, 
                                                (UInt32) Marshal.SizeOf(u32Support));

			return result;
		}

		unsafe public int GetEnable(ref Boolean bEnable)
        {
            int result = DEFINES.IS_SUCCESS;
            UInt32 u32Supported = 0;
			result = CInterface.Configuration(10,
												(void*)&u32Supported, 
                                                (UInt32) Marshal.SizeOf(u32Supported));
			if (result == DEFINES.IS_SUCCESS)
			{
				// An exact 1 is required here, unlike the bit tests used elsewhere.
				if (u32Supported == 1)
				{
					bEnable = true;
				}
				else
				{
					bEnable = false;
				}
			}
			return result;
		}
	}
}
