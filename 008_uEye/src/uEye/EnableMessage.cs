/*
 * Routes per-camera message requests to one native call, C.EnableMessage, using the handle held by
 * the IBaseCamera base. Enable forwards any code the caller chooses, while each remaining method
 * is a shorthand that hard-codes one numeric code and forwards only the window handle. Every
 * method returns the native integer cast to Defines.Status without checking it, so callers must
 * test the result themselves.
 */
using System;
using uEye.Defines;
using uEye.Interface;

namespace uEye
{
	public class EnableMessage: IBaseCamera
	{
		#region --- initializations ---
		public EnableMessage(ref Int32 hCam): base(ref hCam)
		{
		}

		public EnableMessage() : base()
		{
		}
		#endregion --- initializations ---

		#region --- function calls ---
		/// <summary>
		/// Msg goes to the native call unchanged and is not range-checked, so any code, including
		/// those the shorthand methods use, can be passed directly.
		/// </summary>
		public Defines.Status Enable(Int32 Msg, Int32 hWnd)
		{
			Int32 s32Return = 0;

			s32Return = C.EnableMessage(m_CameraHandle, Msg, hWnd);

			return (Status)s32Return;
		}

		/// <summary>
		/// Equivalent to Enable(0, hWnd); the shorthands below differ only in the constant they
		/// pass.
		/// </summary>
		public Defines.Status Frame(Int32 hWnd)
		{
			Int32 s32Return = 0;

			s32Return = C.EnableMessage(m_CameraHandle, 0, hWnd);

			return (Status)s32Return;
		}

		public Defines.Status Sequenz(Int32 hWnd)
		{
			Int32 s32Return = 0;

			s32Return = C.EnableMessage(m_CameraHandle, 1, hWnd);

			return (Status)s32Return;
		}

		public Defines.Status CaptureStatus(Int32 hWnd)
		{
			Int32 s32Return = 0;

			s32Return = C.EnableMessage(m_CameraHandle, 3, hWnd);

			return (Status)s32Return;
		}

		public Defines.Status Trigger(Int32 hWnd)
		{
			Int32 s32Return = 0;

			s32Return = C.EnableMessage(m_CameraHandle, 2, hWnd);

			return (Status)s32Return;
		}

		public Defines.Status DeviceRemoved(Int32 hWnd)
		{
			Int32 s32Return = 0;

			s32Return = C.EnableMessage(m_CameraHandle, 4096, hWnd);

			return (Status)s32Return;
		}

		public Defines.Status DeviceReconnected(Int32 hWnd)
		{
			Int32 s32Return = 0;

			s32Return = C.EnableMessage(m_CameraHandle, 4, hWnd);

			return (Status)s32Return;
		}

		public Defines.Status NewDevice(Int32 hWnd)
		{
			Int32 s32Return = 0;

			s32Return = C.EnableMessage(m_CameraHandle, 4098, hWnd);

			return (Status)s32Return;
		}

		public Defines.Status DeviceRemoval(Int32 hWnd)
		{
			Int32 s32Return = 0;

			s32Return = C.EnableMessage(m_CameraHandle, 4097, hWnd);

			return (Status)s32Return;
		}

		public Defines.Status AWBFinished(Int32 hWnd)
		{
			Int32 s32Return = 0;

			s32Return = C.EnableMessage(m_CameraHandle, 9, hWnd);

			return (Status)s32Return;
		}

		/// <summary>
		/// Specifies whether a message is to be sent to the HWND of the control.
		/// </summary>
		/// <param name="hWnd">Diverts the message to the window with the Handle hWND.</param>
		/// <returns>Returns an error code.</returns>
		public Defines.Status AESFinished(Int32 hWnd)
		{
			Int32 s32Return = 0;

			s32Return = C.EnableMessage(m_CameraHandle, 10, hWnd);

			return (Status)s32Return;
		}

		#endregion --- function calls ---
	}
}
