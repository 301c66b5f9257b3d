/*
 * Ends handling of individual camera events. Each of its twelve methods passes one IS_SET_EVENT_*
 * constant to CInterfaceUnsafe.ExitEvent and returns the native status unchanged. The class is
 * stateless. Its method names and constants match CInit, so CExit.Frame acts on the same
 * IS_SET_EVENT_FRAME that CInit.Frame registers.
 */
namespace velraNex
{
	public class  CExit
	{
		// Constructor & Destructor

		// Operations

		public int Frame()
		{
			// The IS_SUCCESS initializer is always overwritten by the native result. The same
			// holds in every method of this class.
			int s32Ret						= (int)DEFINES.IS_SUCCESS;

			s32Ret							= CInterfaceUnsafe.ExitEvent(DEFINES.IS_SET_EVENT_FRAME);
			return s32Ret;
		}

		public int Trigger()
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;

			s32Ret							= CInterfaceUnsafe.ExitEvent(DEFINES.IS_SET_EVENT_EXTTRIG);
			return s32Ret;
		}

		public int Sequence()
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;

			s32Ret							= CInterfaceUnsafe.ExitEvent(DEFINES.IS_SET_EVENT_SEQ);
			return s32Ret;
		}

		public int Steal()
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;

			s32Ret							= CInterfaceUnsafe.ExitEvent(DEFINES.IS_SET_EVENT_STEAL);
			return s32Ret;
		}

		public int CaptureStatus()
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;

			s32Ret							= CInterfaceUnsafe.ExitEvent(DEFINES.IS_SET_EVENT_CAPTURE_STATUS);
			return s32Ret;
		}

		public int DeviceReconnected()
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;

			s32Ret							= CInterfaceUnsafe.ExitEvent(DEFINES.IS_SET_EVENT_DEVICE_RECONNECTED);
			return s32Ret;
		}
		public int AWBFinished()
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;

			s32Ret							= CInterfaceUnsafe.ExitEvent(DEFINES.IS_SET_EVENT_WB_FINISHED);
			return s32Ret;
		}

		/// <summary>
		/// AESFinished maps to the auto-brightness finished event, and AWBFinished maps to the
		/// white-balance finished event.
		/// </summary>
		public int AESFinished()
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;

			s32Ret							= CInterfaceUnsafe.ExitEvent(DEFINES.IS_SET_EVENT_AUTOBRIGHTNESS_FINISHED);
			return s32Ret;
		}

		public int OverlayDataLost()
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;

			s32Ret							= CInterfaceUnsafe.ExitEvent(DEFINES.IS_SET_EVENT_OVERLAY_DATA_LOST);
			return s32Ret;
		}

		/// <summary>
		/// This uses IS_SET_EVENT_REMOVE, which is a different constant from the
		/// IS_SET_EVENT_REMOVAL used by DeviceRemoval below.
		/// </summary>
		public int DeviceRemoved()
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;

			s32Ret							= CInterfaceUnsafe.ExitEvent(DEFINES.IS_SET_EVENT_REMOVE);
			return s32Ret;
		}

		public int DeviceRemoval()
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;

			s32Ret							= CInterfaceUnsafe.ExitEvent(DEFINES.IS_SET_EVENT_REMOVAL);
			return s32Ret;
		}

		public int NewDevice()
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;

			s32Ret							= CInterfaceUnsafe.ExitEvent(DEFINES.IS_SET_EVENT_NEW_DEVICE);
			return s32Ret;
		}
	}
}
