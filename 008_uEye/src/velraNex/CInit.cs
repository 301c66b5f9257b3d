/*
 * Registers a caller-supplied event handle for one camera event type per method. Each of its
 * twelve methods hands hEvent and one IS_SET_EVENT_* constant to CInterfaceUnsafe.InitEvent and
 * returns the native status. The event names match those in CEnable, CDisable and CExit. So a
 * handle registered here with Frame shares the IS_SET_EVENT_FRAME constant with CEnable.Frame,
 * CDisable.Frame and CExit.Frame.
 */
using System;

namespace velraNex
{
	public class CInit
	{
		// Constructor & Destructor

		// Operations

		public int Frame(IntPtr hEvent)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			// hEvent is passed through as it is. Nothing here checks it for IntPtr.Zero or stores
			// it. The IS_SUCCESS initializer is always overwritten by the native result.
			s32Ret						= CInterfaceUnsafe.InitEvent(hEvent, DEFINES.IS_SET_EVENT_FRAME);
			return s32Ret;
		}

		public int Trigger(IntPtr hEvent)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			s32Ret						= CInterfaceUnsafe.InitEvent(hEvent, DEFINES.IS_SET_EVENT_EXTTRIG);
			return s32Ret;
		}

		public int Sequence(IntPtr hEvent)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			s32Ret						= CInterfaceUnsafe.InitEvent(hEvent, DEFINES.IS_SET_EVENT_SEQ);
			return s32Ret;
		}

		public int Steal(IntPtr hEvent)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			s32Ret						= CInterfaceUnsafe.InitEvent(hEvent, DEFINES.IS_SET_EVENT_STEAL);
			return s32Ret;
		}

		public int CaptureStatus(IntPtr hEvent)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			s32Ret						= CInterfaceUnsafe.InitEvent(hEvent, DEFINES.IS_SET_EVENT_CAPTURE_STATUS);
			return s32Ret;
		}

		public int DeviceReconnected(IntPtr hEvent)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			s32Ret						= CInterfaceUnsafe.InitEvent(hEvent, DEFINES.IS_SET_EVENT_DEVICE_RECONNECTED);
			return s32Ret;
		}
		public int AWBFinished(IntPtr hEvent)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			s32Ret						= CInterfaceUnsafe.InitEvent(hEvent, DEFINES.IS_SET_EVENT_WB_FINISHED);
			return s32Ret;
		}

		/// <summary>
		/// AESFinished maps to the auto-brightness finished event, and AWBFinished maps to the
		/// white-balance finished event.
		/// </summary>
		public int AESFinished(IntPtr hEvent)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			s32Ret						= CInterfaceUnsafe.InitEvent(hEvent, DEFINES.IS_SET_EVENT_AUTOBRIGHTNESS_FINISHED);
			return s32Ret;
		}

		public int OverlayDataLost(IntPtr hEvent)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			s32Ret						= CInterfaceUnsafe.InitEvent(hEvent, DEFINES.IS_SET_EVENT_OVERLAY_DATA_LOST);
			return s32Ret;
		}

		/// <summary>
		/// This uses IS_SET_EVENT_REMOVE, which is a different constant from the
		/// IS_SET_EVENT_REMOVAL used by DeviceRemoval below.
		/// </summary>
		public int DeviceRemoved(IntPtr hEvent)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			s32Ret						= CInterfaceUnsafe.InitEvent(hEvent, DEFINES.IS_SET_EVENT_REMOVE);
			return s32Ret;
		}

		public int DeviceRemoval(IntPtr hEvent)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			s32Ret						= CInterfaceUnsafe.InitEvent(hEvent, DEFINES.IS_SET_EVENT_REMOVAL);
			return s32Ret;
		}

		public int NewDevice(IntPtr hEvent)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			s32Ret						= CInterfaceUnsafe.InitEvent(hEvent, DEFINES.IS_SET_EVENT_NEW_DEVICE);
			return s32Ret;
		}
	}
}
