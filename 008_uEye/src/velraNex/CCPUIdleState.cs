using System;
using System.Runtime.InteropServices;

namespace velraNex
{
	/// <summary>
	/// Summary description for CCPUIdleState.
	/// </summary>
	public class CCPUIdleState
	{
        /// <summary>
        /// Returns TRUE for each power scheme in which the CPU idle state will be disabled (while streaming).
        /// </summary> 
		public CCPUIdleState()
		{
		}

		unsafe public int GetEnable(ref Boolean bStateAC, ref Boolean bStateDC)
        {
            int result = DEFINES.IS_SUCCESS;
            Int32 s32Value = 0;

			// Command 2 gets the current state: bit 1 is AC and bit 2 is DC. The flags are only
			// updated on success.
			result = CInterface.Configuration(2,
												(void*)&s32Value, 
												(UInt32)Marshal.SizeOf(s32Value));
            if (result == DEFINES.IS_SUCCESS)
            {
                if ((s32Value & 1) == 1)
                {
                    bStateAC = true;
                }
                else
                {
                    bStateAC = false;
                }
                if ((s32Value & 2) == 2)
                {
                    bStateDC = true;
                }
                else
                {
                    bStateDC = false;
                }
            }
            return result;


		} // GetEnable()

        /// <summary>
        /// Disables the CPU idle state when the SDK initializes a camera.
        /// <para><b>Note:</b></para> 
        /// <para>Only respected on first call of is_InitCamera() or is_InitDisplayMode().</para> 
        /// </summary> 
        /// <param name="bStateAC">TRUE: disabled. FALSE: enabled</param>
        ///<returns>uEye return code.</returns>
		unsafe public int SetDisableOnOpen_AC(Boolean bStateAC)
		{

			int result = DEFINES.IS_SUCCESS;
            UInt32 u32Value = 0;
			

            // The current bits are read first, so the other scheme's bit is kept as it is.
            if (CInterface.Configuration(5, (void*)&u32Value, (UInt32)Marshal.SizeOf(u32Value)) != DEFINES.IS_SUCCESS)
            {
                u32Value = 0;
            }
            if (bStateAC)
            {
                u32Value |= 1;
            }
            else
            {
                u32Value &= ~1u;
            }
			
			// Command 4 sets the disable-on-open bits.
			result = CInterface.Configuration(4,
												(void*)&u32Value, 
												(UInt32)Marshal.SizeOf(u32Value));
			return result;
		}

        /// <summary>
        /// Disables the CPU idle state when the SDK initializes a camera.
        /// <para><b>Note:</b></para> 
        /// <para>Only respected on first call of is_InitCamera() or is_InitDisplayMode().</para> 
        /// </summary> 
        /// <param name="bStateDC">TRUE: disabled. FALSE: enabled</param>
        ///<returns>uEye return code.</returns>
		unsafe public int SetDisableOnOpen_DC(Boolean bStateDC)
		{

			int result = DEFINES.IS_SUCCESS;

            UInt32 u32Value = 0;
            


            if (CInterface.Configuration(5, (void*)&u32Value, (UInt32)Marshal.SizeOf(u32Value)) != DEFINES.IS_SUCCESS)
            {
                u32Value = 0;
            }
            if (bStateDC)
            {
                u32Value |= 2;
            }
            else
            {
                u32Value &= ~2u;
            }
			
			result = CInterface.Configuration(4,
												(void*)&u32Value, 
												(UInt32)Marshal.SizeOf(u32Value));
			return result;
		}
        /// <summary>
        /// Returns the current value of the respective setting.
        /// </summary> 
        ///<returns>uEye return code.</returns>
        unsafe public int GetDisableOnOpen_AC(ref Boolean bStateAC)
        {
            int result = DEFINES.IS_SUCCESS;
            UInt32 u32Value = 0;
            // This pre-set bit is overwritten when the driver writes back the value for command 5.
            u32Value |= 1;

            result = CInterface.Configuration(5,
                                                (void*)&u32Value,
                                                (UInt32)Marshal.SizeOf(u32Value));

			if (result == DEFINES.IS_SUCCESS)
            {
                if ((u32Value & 1) == 1)
                {
                    bStateAC = true;
                }
                else
                {
                    bStateAC = false;
                }
            }
			return result;
		}

        /// <summary>
        /// Returns the current value of the respective setting.
        /// </summary> 
        ///<returns>uEye return code.</returns>
		unsafe public int GetDisableOnOpen_DC(ref Boolean bStateDC)
		{
			int result = DEFINES.IS_SUCCESS;
            UInt32 u32Value = 0;

			// Command 5 reads the disable-on-open bits; bit 2 is DC.
			result = CInterface.Configuration(5,
												(void*)&u32Value, 
												(UInt32)Marshal.SizeOf(u32Value));
            if (result == DEFINES.IS_SUCCESS)
            {
                if ((u32Value & 2) == 2)
                {
                    bStateDC = true;
                }
                else
                {
                    bStateDC = false;
                }
            }
			return result;
		}
	}
}
