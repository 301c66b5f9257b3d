/*
 * Reads the camera's auto-feature status block through CInterface.GetAutoInfo and decodes it into
 * an Information value. It also exposes the Sensor and Software sub-objects. GetInfo has the
 * native side fill a raw byte buffer, then slices that buffer into 32-bit integers at fixed 4-byte
 * offsets.
 */
using System;
using velraNex.Types.AutoFeature;

namespace velraNex
{
	public class CAutoFeatures
	{
		// Attributes

		private CSensor m_Sensor		= new CSensor();
		/// <summary>
		/// Sensor and Software start as fresh instances created with this object. The setters
		/// replace them without checks.
		/// </summary>
		private CSoftware m_Software	= new CSoftware();
		
		// Constructor

		// Operations

		public int GetInfo(ref Information information)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			uint u32Size				= 0;

			// The buffer holds 27 slots of 4 bytes, 108 bytes in all. The decode below reads slots
			// 0 through 18.
			u32Size						= 4 * 27;
			byte[] pData				= new byte[u32Size];
			s32Ret						= CInterface.GetAutoInfo(pData, u32Size);
			// Fields are written only on success. On failure, information keeps whatever it
			// already held.
			if(s32Ret == (int)DEFINES.IS_SUCCESS)
			{
				// BitConverter uses the machine's byte order, and each field sits at its slot
				// index times 4. For example, s32AShutterPhotomCaps is at 15 * 4 = byte 60.
				// Brightness has four fields, while each colour channel has three (value, error,
				// control status). The single white-balance controller follows the blue channel at
				// slot 14.
				information.s32AutoAbility			= BitConverter.ToInt32(pData, 0);
				information.brightStatus.s32Value	= BitConverter.ToInt32(pData, 1 * 4);
				information.brightStatus.s32Error	= BitConverter.ToInt32(pData, 2 * 4);
				information.brightStatus.s32Controller	= BitConverter.ToInt32(pData, 3 * 4);
				information.brightStatus.s32CtrlStatus	= BitConverter.ToInt32(pData, 4 * 4);
				information.whitebalanceStatus.RedChannel.s32Value	= BitConverter.ToInt32(pData, 5 * 4);
				information.whitebalanceStatus.RedChannel.s32Error	= BitConverter.ToInt32(pData, 6 * 4);
				information.whitebalanceStatus.RedChannel.s32CtrlStatus	= BitConverter.ToInt32(pData, 7 * 4);
				information.whitebalanceStatus.GreenChannel.s32Value	= BitConverter.ToInt32(pData, 8 * 4);
				information.whitebalanceStatus.GreenChannel.s32Error	= BitConverter.ToInt32(pData, 9 * 4);
				information.whitebalanceStatus.GreenChannel.s32CtrlStatus	= BitConverter.ToInt32(pData, 10 * 4);
				information.whitebalanceStatus.BlueChannel.s32Value	= BitConverter.ToInt32(pData, 11 * 4);
				information.whitebalanceStatus.BlueChannel.s32Error	= BitConverter.ToInt32(pData, 12 * 4);
				information.whitebalanceStatus.BlueChannel.s32CtrlStatus	= BitConverter.ToInt32(pData, 13 * 4);
				information.whitebalanceStatus.s32Controller		= BitConverter.ToInt32(pData, 14 * 4);
				information.s32AShutterPhotomCaps					= BitConverter.ToInt32(pData, 15 * 4);
				information.s32AGainPhotomCaps						= BitConverter.ToInt32(pData, 16 * 4);
				information.s32AAntiFlickerCaps						= BitConverter.ToInt32(pData, 17 * 4);
				information.s32SensorWBModeCaps						= BitConverter.ToInt32(pData, 18 * 4);
			}
			return s32Ret;
		}

		// Accessors & Mutators

		public CSensor Sensor
		{
			get { return m_Sensor; }
			set { m_Sensor = value; }
		}

		public CSoftware Software
		{
			get { return m_Software; }
			set { m_Software = value; }
		}
	}
}
