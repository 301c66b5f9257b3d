/*
 * Forwards camera setup and identity calls to CInterface and turns their results into status
 * codes. The setters pass their values through and return the native code. GetID and
 * GetEnableAutoExit read a value through the same native setter with a get constant, then decide
 * success by checking that value.
 */
using System;

namespace velraNex
{
	/// <summary>
	/// Summary description for CDevice.
	/// </summary>
	public class CDevice
	{
		public CDevice()
		{
		}

		//----------------------------------------------------------------------------------
		//
		//

		#region callable Methods

		/************************************************************************************************/
		//
		//
		// Exposed Device Specific Functions
		//
		//
		/************************************************************************************************/

		public int Init (Int32 hCam, Int32 hWnd)
		{
			int result = DEFINES.IS_SUCCESS;

			result = CInterface.InitCamera(hCam, hWnd);

			return result;
		}

		public int Exit()
		{
			int result = DEFINES.IS_SUCCESS;

			result = CInterface.ExitCamera();

			return result;
		}


        // set camera ID (0-254)
        public int SetID(Int32 s32Value)
        {
			int result = DEFINES.IS_SUCCESS;

            result = CInterface.SetCameraID(s32Value);

			return result;
		}

			
        // get camera ID (0-254)
        public int GetID(ref Int32 s32Value)
        {
			int result = DEFINES.IS_SUCCESS;

            // The native setter doubles as a getter: with IS_GET_CAMERA_ID it returns the ID
            // itself. Only -1 is treated as failure, and s32Value still holds -1 in that case.
            s32Value = CInterface.SetCameraID(DEFINES.IS_GET_CAMERA_ID);

			if (s32Value == -1)
			{
				result = DEFINES.IS_NO_SUCCESS;
			}

			return result;
		}

		//----------
		//
		// set whether the dll should exit when FreeLibrary()
		// is called
		public int SetEnableAutoExit(bool bEnable)
		{
			int result = DEFINES.IS_SUCCESS;

			// The bool is sent to the native call as 1 or 0.
			if (bEnable)
			{
				result = CInterface.EnableAutoExit(1);
			}
			else
			{
				result = CInterface.EnableAutoExit(0);
			}

			return result;
		}
		
		//----------
		//
		// get whether the dll should exit when
		// FreeLibrary is called
		public int GetEnableAutoExit(ref bool bEnable)
		{
			int result = DEFINES.IS_SUCCESS;
			int s32CurrState = 0;

			// Only 1 and 0 are accepted. Any other return, such as an error code, leaves bEnable
			// unchanged and gives IS_NO_SUCCESS.
			s32CurrState = CInterface.EnableAutoExit(DEFINES.IS_GET_AUTO_EXIT_ENABLED);

			if (s32CurrState == 1)
			{
				bEnable = true;
			}
			else if (s32CurrState == 0)
			{
				bEnable = false;
			}
			else
			{
				result = DEFINES.IS_NO_SUCCESS;
			}

			return result;
		}

		//----------------------------------------------------------------------------------
		#endregion
	}
}
