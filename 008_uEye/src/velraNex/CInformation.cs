/*
 * Reads camera, sensor, device and capture information from the native CInterface layer and copies
 * it into the caller's ref structures. Most queries fill a fixed-size byte buffer and then decode
 * fields at fixed offsets. Numbers of 2 and 4 bytes are read low byte first, and text is read
 * through GetStringFromByte at one char per byte. GetCameraList calls GetNumberOfDevices first to
 * size its buffer, writes the count into that buffer with SaveLongInByte, and reads the entries
 * back with GetLongFromByte. Several getters put the native return value in a ref argument and
 * always return IS_SUCCESS, so callers must judge that value themselves.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace velraNex
{
    /// <summary>
    /// Summary description for CInformation.
    /// </summary>
    public class CInformation
    {
        public CInformation()
        {
        }
        //--------------------------------------------------------------------------
        // Camera information

        //----------
        // sensor

        // get sensor information
        public int GetSensorInfo(ref DEFINES.SENSORINFO Info)
        {
            int result = DEFINES.IS_SUCCESS;
            // The 66 bytes cover the last field read, which is the pixel size at bytes 64 and 65.
            Byte[] pByte = new Byte[66];

            result = CInterface.GetSensorInfo(pByte);
            if(result == DEFINES.IS_SUCCESS)
            {	
                // Two bytes are read low byte first: with byte 0 = 0x10 and byte 1 = 0x02, the ID
                // is 0x0210 = 528.
                Info.s32SensorId = (pByte[1] << 8) + pByte[0];
                Info.strSensorName = GetStringFromByte(pByte, 2, 32);
                // Sensor color mode
                Info.byColorMode = pByte[34];
                // Max width and height of sensor
                Info.s32MaxWidth = (pByte[39] << 24) + (pByte[38] << 16) + (pByte[37] << 8) + pByte[36];
                // Four bytes are read little-endian. For bytes 40 to 43 = 0xB0, 0x04, 0, 0, the
                // height is 0x04B0 = 1200.
                Info.s32MaxHeight = (pByte[43] << 24) + (pByte[42] << 16) + (pByte[41] << 8) + pByte[40];
                // Interface to sensors that have one of the following hardware functions.
                Info.bMasterGain = Convert.ToBoolean(pByte[44]);
                // The gain and shutter flags are each read from a single byte, at 44, 48, 52, 56
                // and 60; any non-zero byte means true.
                Info.bRGain = Convert.ToBoolean(pByte[48]);
                Info.bGGain = Convert.ToBoolean(pByte[52]);
                Info.bBGain = Convert.ToBoolean(pByte[56]);
                Info.bGlobShutter = Convert.ToBoolean(pByte[60]);
                // Pixel size in 1/100 µm; 0 if unknown
                Info.u16PixelSize = Convert.ToUInt16((pByte[65] << 8) + pByte[64]);
            }
            return result;
        } /* GetSensorInfo() */

        // get camera information struct
        public int GetCameraInfo(ref DEFINES.CAMINFO Info)
        {
            int result = DEFINES.IS_SUCCESS;
			// Only the first 56 of the 64 bytes are decoded: four text fields over bytes 0 to 53,
			// then two single bytes.
			Byte[] pByte = new Byte[64];

			result = CInterface.GetCameraInfo(pByte);

			if(result == DEFINES.IS_SUCCESS)
			{	
				// Text fields keep their full fixed length, so a shorter serial number carries
				// trailing '\0' chars instead of being trimmed.
				Info.strSerNo = GetStringFromByte(pByte, 0,12);
				Info.strId = GetStringFromByte(pByte, 12, 20);
				Info.strVersion = GetStringFromByte(pByte, 32, 10);
				Info.strDate = GetStringFromByte(pByte, 42, 12);
				Info.bySelect = pByte[54];
                Info.byType = pByte[55];
			}			
			return result;
		} /* GetCameraInfo() */

		// Convert bytes to string
		private String GetStringFromByte(Byte[] pByte, Int32 s32Start, Int32 s32Length)
		{
			Int32 i = 0;
			Char[] pChar = new Char[s32Length];

			for(i = 0; i < s32Length; i++)
			{
                // Convert.ToChar maps each byte to the char with the same code (0 to 255). Zero
                // bytes are copied too, so the result always has exactly s32Length chars. If
                // s32Start + s32Length runs past the array end, IndexOutOfRangeException is
                // thrown.
                pChar[i] = Convert.ToChar(pByte[s32Start + i]);
			}
			String strString = new String(pChar);

			return strString;
		} /* GetStringFromByte() */

		// Get image buffer information
		unsafe public Int32 GetImageInfo(Int32 s32MemId, ref DEFINES.IMAGEINFO ImageInfo)
		{
			Int32 result = DEFINES.IS_SUCCESS;
			// ImageInfo is pinned and its marshalled size is passed, so the native call writes
			// directly into the caller's struct and is given the byte count it may fill.
			fixed(DEFINES.IMAGEINFO* pImageInfo = &ImageInfo)
			{
				result = CInterface.GetImageInfo(s32MemId, pImageInfo, Marshal.SizeOf(ImageInfo));
			}

			return result;
		} /* GetImageInfo() */

		//----------
		// device

		// Get information about camera/device
		public int GetDeviceInfo(Int32 s32DeviceID, ref Types.DeviceInformation Info)
		{
			int result = DEFINES.IS_SUCCESS;
			UInt32 u32Cmd = 0x02010001;
			UInt32 u32Size = 640;

			Byte[] pDevInfo = new Byte[u32Size];

			result = CInterface.GetDeviceInfo(u32Cmd, pDevInfo, u32Size);


			if ( result == DEFINES.IS_SUCCESS )
			{
				// Both GetDeviceInfo overloads use the same command value and a 640-byte buffer.
				// This one decodes only the temperature at byte 36 and the device ID at byte 248,
				// which the other overload also reads at those offsets.
				Info.infoDeviceHeartbeat.s16Temperature = BitConverter.ToInt16(pDevInfo, 36);
				Info.infoDeviceControl.s32DeviceID = BitConverter.ToInt32(pDevInfo, 248);
			}          

			return result;
		}


		/// <summary>
		/// Decodes the whole buffer with a running cursor i: each field is read at i and then i
		/// moves past it. The extra i += steps skip bytes that are not decoded.
		/// </summary>
		public int GetDeviceInfo(Int32 s32DeviceID, ref DEFINES.ETH_DEVICE_INFO Info)
		{
			int result = DEFINES.IS_SUCCESS;
			UInt32 u32Cmd = 0x02010001;
			UInt32 u32Size = 640;
			int i = 0;

			Byte[] pDevInfo = new Byte[u32Size];

			result = CInterface.GetDeviceInfo(u32Cmd, pDevInfo, u32Size);


			if ( result == DEFINES.IS_SUCCESS )
			{
				i = 0; 
				// heartbeat info part

				Info.InfoDevHeartbeat.strAbySerialNumber = GetStringFromByte(pDevInfo, i, 12); 
				i += 12;

				Info.InfoDevHeartbeat.byDeviceType = pDevInfo[i]; 
				i += 1;

				Info.InfoDevHeartbeat.byCameraID = pDevInfo[i]; 
				i += 1;

				Info.InfoDevHeartbeat.u16SensorID = (UInt16)((pDevInfo[i+1]<<8)+(pDevInfo[i])); 
				i += 2;
				Info.InfoDevHeartbeat.u16SizeImgMem_MB = (UInt16)((pDevInfo[i+1]<<8)+(pDevInfo[i])); 
				// Only two bytes are read here, but the cursor moves four, so bytes 18 and 19 are
				// skipped and the next field starts at 20.
				i += 4;          

				Info.InfoDevHeartbeat.u32VerStarterFirmware = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i])); 
				i += 4;
				Info.InfoDevHeartbeat.u32VerRuntimeFirmware = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i])); 
				i += 4;
				Info.InfoDevHeartbeat.u32Status = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i])); 
				i += 4;        
				i += 4;

				// At this point i is 36, which is the same temperature offset the other overload
				// reads.
				Info.InfoDevHeartbeat.u16Temperature = (UInt16)((pDevInfo[i+1]<<8)+(pDevInfo[i]));
				i += 2;          
				Info.InfoDevHeartbeat.u16LinkSpeed_Mb = (UInt16)((pDevInfo[i+1]<<8)+(pDevInfo[i]));            
				i += 2;

				// The six MAC octets are stored as a six-char string with one char per octet, not
				// as readable hex text.
				Info.InfoDevHeartbeat.MacDevice.abyOctet = GetStringFromByte(pDevInfo,i, 6); 
				i += 6;

				Info.InfoDevHeartbeat.u16ComportOffset = (UInt16)((pDevInfo[i+1]<<8)+(pDevInfo[i]));          
				i += 2;

				// Each IP field takes 4 bytes, low byte first. The persistent address is at 48 and
				// the subnet mask at 52, and then 4 bytes are skipped.
				Info.InfoDevHeartbeat.IpcfgPersistentIpCfg.IpAddress.u16Addr = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i]));          
				i += 4;
				Info.InfoDevHeartbeat.IpcfgPersistentIpCfg.IpSubnetmask.u16Addr = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i]));          
				i += 4;
				i += 4;

				Info.InfoDevHeartbeat.IpcfgCurrentIpCfg.IpAddress.u16Addr = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i]));          
				i += 4;
				Info.InfoDevHeartbeat.IpcfgCurrentIpCfg.IpSubnetmask.u16Addr = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i]));          
				i += 4;
				i += 4;

				Info.InfoDevHeartbeat.MacPairedHost.abyOctet = GetStringFromByte(pDevInfo, i, 6);
				i += 6; 
				// The two bytes after the paired-host MAC are skipped, so the next IP starts at
				// byte 80.
				i += 2;

				Info.InfoDevHeartbeat.IpPairedHostIp.u16Addr = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i]));
				i += 4;

				Info.InfoDevHeartbeat.IpAutoCfgIpRangeBegin.u16Addr = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i]));    
				i += 4;
				Info.InfoDevHeartbeat.IpAutoCfgIpRangeEnd.u16Addr = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i]));    
				i += 4;
				// The user space text takes bytes 92 to 99. The cursor is not advanced afterwards,
				// because the next part restarts at a fixed offset.
				Info.InfoDevHeartbeat.strAbyUserSpace = GetStringFromByte(pDevInfo, i, 8);


				// device control part
				i = 248;  

				// The device control part starts at 248: device ID at bytes 248 to 251, control
				// status at bytes 252 to 255.
				Info.InfoDevControl.u32DeviceID = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i]));
				i += 4;
				Info.InfoDevControl.u32ControlStatus = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i]));

                // control dependant part

				i = 400;
				// Adapter fields begin at 400. After the ID, 4 bytes are skipped, so the adapter
				// IP is read at 408.
				Info.InfoAdapter.u32AdapterID = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i])); 
				i += 4;          
				i += 4;

				// adapter information
				Info.InfoAdapter.Ethcfg.Ipcfg.IpAddress.u16Addr = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i]));
				i += 4;
				Info.InfoAdapter.Ethcfg.Ipcfg.IpSubnetmask.u16Addr = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i]));
				i += 4;
				i += 4;

				Info.InfoAdapter.Ethcfg.Mac.abyOctet = GetStringFromByte(pDevInfo, i, 6);
				i += 6;         
				i += 2;         
				// The DHCP flag and the valid-range flag are one byte each, at 428 and 444, and
				// the cursor then moves 4.
				Info.InfoAdapter.bIsEnabledDHCP = Convert.ToBoolean(pDevInfo[i]);

				i += 4;

				Info.InfoAdapter.AutoCfgIp.IpAutoCfgIpRangeBegin.u16Addr = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i]));
				i += 4;
				Info.InfoAdapter.AutoCfgIp.IpAutoCfgIpRangeEnd.u16Addr = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i]));          
				i += 4;
				i += 4;

				Info.InfoAdapter.bIsValidAutoCfgIpRange = Convert.ToBoolean(pDevInfo[i]);

				i += 4;
				Info.InfoAdapter.u32CntDevicesKnown = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i]));          
				i += 4;
				Info.InfoAdapter.u32CntDevicesPaired = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i]));          
				i += 4;
				// The packet filter is two bytes at 456 and 457, the last adapter field read.
				Info.InfoAdapter.u16PacketFilter = (UInt16)((pDevInfo[i+1]<<8)+(pDevInfo[i]));


				// driver information part
				i = 560; 

				// The driver part starts at 560: minimum starter firmware at 560, maximum at 564,
				// both well inside the 640-byte buffer.
				Info.InfoDriver.u32MinVerStarterFirmware = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i])); 
				i += 4;
				Info.InfoDriver.u32MaxVerStarterFirmware = (UInt32)((pDevInfo[i+3]<<24)+(pDevInfo[i+2]<<16)+(pDevInfo[i+1] << 8)+(pDevInfo[i]));
			}

			return result;
		}


		/*!
		 * \brief  camera status
		 * \param	s32Info
		 * \return	status value
		 */
		public int GetCameraStatus(Int32 s32Info, ref Int32 s32Value)
        {
			int result = DEFINES.IS_SUCCESS;

			// The native status value goes into s32Value, and the method always reports
			// IS_SUCCESS, so a native error shows up only in s32Value.
			s32Value = CInterface.CameraStatus(s32Info, DEFINES.IS_GET_STATUS);

			return result;
		}

		//----------------------------------------------------------------------------------
		 
		//----------
		//capture status
		//
		/*!
		 * \brief  capturestatus
		 * \param	CaptureStatus
		 * \return  capturestatus
		 */
		 public int GetCaptureStatus(ref Types.CaptureStatus CaptureStatus)
		 {
				int result = DEFINES.IS_SUCCESS; 

				// 1088 = 64 + 4 * 256. The total sits at byte 0, and the counters are read four
				// bytes each from byte 64 onward; the highest one read, index 229, occupies bytes
				// 980 to 983.
				uint memsize = 1088;
				Byte[] pByte = new Byte[memsize];

				result = CInterface.CaptureStatus(DEFINES.IS_CAPTURE_STATUS_INFO_CMD_GET, pByte, memsize);


				if ( result == DEFINES.IS_SUCCESS ) 
				{			
					// The total is read from bytes 0 to 3 with GetLongFromByte, so only its low 32
					// bits are taken, although the field is 64-bit.
					CaptureStatus.u64StatusTotal = (ulong) GetLongFromByte(pByte, 0);

					int lpData     = 64;

					// Each counter is 4 bytes wide, so the counter with index 162 + k is read at
					// 64 + 4 * (162 + k), for example 64 + 4 * 178 = 776 for out-of-buffers.
					CaptureStatus.u64StatusApiNoDestMem = Convert.ToUInt64(GetLongFromByte(pByte, lpData + 4 * (2 * 81)));
					CaptureStatus.u64StatusApiConversionFailed = Convert.ToUInt64(GetLongFromByte(pByte, lpData + 4 * (2 * 81 + 1)));
					CaptureStatus.u64StatusApiImageLocked = Convert.ToUInt64(GetLongFromByte(pByte, lpData + 4 * (2 * 81 + 3)));
					CaptureStatus.u64StatusDrvOutOfBuffers = Convert.ToUInt64(GetLongFromByte(pByte, lpData + 4 * (2 * 81 + 16)));
					CaptureStatus.u64StatusDrvDeviceNotReady = Convert.ToUInt64(GetLongFromByte(pByte, lpData + 4 * (2 * 81 + 18))); 
					CaptureStatus.u64StatusUsbTransferFailed = Convert.ToUInt64(GetLongFromByte(pByte, lpData + 4 * (2 * 81 + 37)));
					CaptureStatus.u64StatusDevTimeout = Convert.ToUInt64(GetLongFromByte(pByte, lpData + 4 * (2 * 81 + 52)));
					CaptureStatus.u64StatusEthBufferOverrun = Convert.ToUInt64(GetLongFromByte(pByte, lpData + 4 * (2 * 81 + 66)));
					CaptureStatus.u64StatusEthMissedImages = Convert.ToUInt64(GetLongFromByte(pByte, lpData + 4 * (2 * 81 + 67)));
				}
				return result;
		 }


		/*!
		 * \brief  reset capturestatus
		 * \return	reset capturestatus
		 */
		 public int ResetCaptureStatus()
		 {
				 int result = DEFINES.IS_SUCCESS;

				 // A reset needs no buffer, so null and a size of 0 are passed.
				 result = CInterface.CaptureStatus(DEFINES.IS_CAPTURE_STATUS_INFO_CMD_RESET, null, 0);

				 return result;
		 }
		//----------------------------------------------------------------------------------


		/*!
		 *  USBERR_OFF really turns error reporting off;
		 *  therefore functions should always be called with <code>IS_USBERR_ON</code>.
		 */
		public int SetErrorReport(Int32 s32Mode)
		{
			int result = DEFINES.IS_SUCCESS;

			result = CInterface.SetErrorReport(s32Mode);

			return result;
		}

		/*!
		 * Returns the current error report mode.
		 */
		public int GetErrorReport(ref Int32 s32Mode)
		{
			int result = DEFINES.IS_SUCCESS;

			// With IS_GET_ERR_REP_MODE, the native setter returns the current mode instead of
			// changing it. This method itself always returns IS_SUCCESS.
			s32Mode = CInterface.SetErrorReport(DEFINES.IS_GET_ERR_REP_MODE);

			return result;
		}


		unsafe public int GetLastError(ref Int32 s32Error, ref String strText)
		{
			int result = DEFINES.IS_SUCCESS;

			// The address of a pointer is passed as a char** so the driver can return its text,
			// which is then read back as a null-terminated string.
			Char[] pChar = new Char[255];
			Char* pText = null;

			fixed(Char* lpChar = pChar)
			{
				fixed(Int32* lpInt32 = &s32Error)
				{
					result = CInterface.GetError(lpInt32, &pText);
					// If the driver leaves pText null, PtrToStringAnsi returns null, so strText
					// becomes null.
					strText = Marshal.PtrToStringAnsi((IntPtr)pText);
				}
			}
			return result;
		}


		#region Reserved methods
		//----------------------------------------------------------------------------------
		/*!
		 * \brief checks the operating system version
		 *
		 * \return operating system version
		 */
		public int GetOsVersion(ref Int32 s32Value)
		{
			int result = DEFINES.IS_SUCCESS;

			// The method always returns IS_SUCCESS; the OS version value comes straight from the
			// native call.
			s32Value = CInterface.GetOsVersion();

			return result;
		}
		#endregion


		#region get version
		/*!
		 * \brief Gets the version of ueye_api.dll
		 * \return version of ueye_api.dll
		 */
		public int GetDLLVersion(ref Int32 s32Version)
		{
			int result = DEFINES.IS_SUCCESS;

			s32Version = CInterface.GetDLLVersion();

			return result;
		}


		/*!
		 * \brief Gets the main, minor and build version of ueye_api.dll
		 * \return main, minor and build version of ueye_api.dll
		 */
		public int GetDLLVersion(ref Int32 s32Major, ref Int32 s32Minor, ref Int32 s32Build)
		{
			int result = DEFINES.IS_SUCCESS;
			int s32Version = 0;

			s32Version = CInterface.GetDLLVersion();
			// The version is split into fields: the low 16 bits are the build, the next 8 the
			// minor and the top 8 the major. For example, 0x04520123 gives build 0x0123 = 291,
			// minor 0x52 = 82 and major 4.
			s32Build = s32Version & 0xFFFF;
			s32Version = s32Version >> 16;
			s32Minor = s32Version & 0xFF;
			s32Version = s32Version >> 8;
			s32Major = s32Version & 0xFF;

			return result;
		}
		#endregion

		#region camera list
		/*!
		 * \brief Gets the list of connected cameras
		 * \return list of connected cameras
		 */
		public int GetCameraList(ref List<Types.CameraInformation> CameraList)
		{
			int result = DEFINES.IS_SUCCESS;
            Int32 s32Start = 0;
            int s32Length = 112;
			Int64 lNumberCams = 0;
			Int32 s32NumberCams = 0;

			Byte[] pByte = null;

			// get number of cams
			GetNumberOfDevices(ref s32NumberCams);
			lNumberCams = s32NumberCams;

			// The caller's list is cleared before anything else, so a null list throws and old
			// entries never remain.
			CameraList.Clear();

			if (lNumberCams != 0)
			{
				Types.CameraInformation tInfo = new Types.CameraInformation();

				// struct size + (number of entries * entry size)                = buffer size
				Int64 s64ByteCnt = 4 + lNumberCams * 112;

                // For 3 cameras the buffer is 4 + 3 * 112 = 340 bytes: a 4-byte count, then one
                // 112-byte entry per camera.
                pByte = new Byte[s64ByteCnt];

				// The count is written into the first 4 bytes before the call, so the buffer
				// starts with the number of entries it was sized for.
				SaveLongInByte(pByte, 0, lNumberCams);

				result = CInterface.GetCameraList(pByte);

				if (result == DEFINES.IS_SUCCESS)
				{
					// get the number of camera entries out of the buffer, at most the number it was sized for
					lNumberCams = Math.Min(GetLongFromByte(pByte, 0), s32NumberCams);

					for (int index = 0; index < lNumberCams; index++)
                    {
                        // dwCameraID
                        s32Start = 4 + index * s32Length;
                        // Entry k's fields are found at fixed offsets from 4 + k * 112. For k = 1,
                        // the camera ID is at 116, the serial number at 132 and the status at 164.
                        tInfo.s64CameraID = GetLongFromByte(pByte, s32Start);

                        // deviceID
                        s32Start = 8 + index * s32Length;
                        tInfo.s64DeviceID = GetLongFromByte(pByte, s32Start);

                        // sensorID
                        s32Start = 12 + index * s32Length;
                        tInfo.s64SensorID = GetLongFromByte(pByte, s32Start);

                        // inUse
                        s32Start = 16 + index * s32Length;
                        tInfo.s64InUse = GetLongFromByte(pByte, s32Start);

                        // serNo
                        s32Start = 20 + index * s32Length;
                        tInfo.strSerNo = GetStringFromByte(pByte, s32Start, 16);

                        // Model
                        s32Start = 36 + index * s32Length;
                        tInfo.strModel = GetStringFromByte(pByte, s32Start, 16);

                        // dwStatus
                        s32Start = 52 + index * s32Length;
                        tInfo.s64Status = GetLongFromByte(pByte, s32Start);

                        CameraList.Add(tInfo);
                    }
				}
			}

			return result;
		}


		// Convert bytes to long
		Int64 GetLongFromByte(Byte[] pByte, Int32 s32Start)
		{
			// first byte
			Int64 t0 = pByte[s32Start + 0];
			// second byte
			Int64 t1 = pByte[s32Start + 1] << 8;
			// third byte
			Int64 t2 = pByte[s32Start + 2] << 16;
			// fourth byte
			Int64 t3 = pByte[s32Start + 3] << 24;

			// Four bytes are summed into an Int64, low byte first; the bytes 01 02 00 00 give
			// 0x0201 = 513.
			Int64 lNumber = t0 + t1 + t2 + t3;

			return lNumber;
		} /* GetLongFromByte() */

		/// <summary>
		/// Writes the low 32 bits of s64Number, low byte first, and drops any higher bits; for
		/// example, 3 becomes 03 00 00 00.
		/// </summary>
		void SaveLongInByte(Byte[] pByte, Int32 s32Start, Int64 s64Number)
		{
			// first byte
			pByte[s32Start + 0] = (Byte)(s64Number & 0x000000FF);
			// second byte
			pByte[s32Start + 1] = (Byte)((s64Number & 0x0000FF00) >> 8);
			// third byte
			pByte[s32Start + 2] = (Byte)((s64Number & 0x00FF0000) >> 16);
			// fourth byte
			pByte[s32Start + 3] = (Byte)((s64Number & 0xFF000000) >> 24);
		} /* SaveLongInByte() */
		#endregion


		#region Reserved methods
		//----------------------------------------------------------------------------------
		/*!
		 * \brief Gets information about the bus speed.
		 * \return bus speed.
		 */
		public int GetBusSpeed(ref Int32 s32Value)
		{
			int result = DEFINES.IS_SUCCESS;

			// The method always returns IS_SUCCESS; the bus speed is the native return value as
			// is.
			s32Value = CInterface.GetBusSpeed();

			return result;
		}
		#endregion


		#region misc

		/*!
		 * \brief Gets the number of cameras
		 * \return Number of cameras
		 */
		unsafe public int GetNumberOfDevices(ref Int32 s32Value)
		{
			int result = DEFINES.IS_SUCCESS;

			fixed(Int32* lpInt32 = &s32Value)
			{
				// s32Value is pinned, so the native call writes the camera count straight into the
				// caller's variable.
				result = CInterface.GetNumberOfCameras(lpInt32);
			}

			return result;
		}

		/*!
		 * \brief returns the used bandwidth
		 *
		 * \return bandwidth
		 */
		public int GetUsedBandwidth(ref Int32 s32Value)
		{
			int result = DEFINES.IS_SUCCESS;

			// The method always returns IS_SUCCESS; the bandwidth is the native return value
			// unchanged.
			s32Value = CInterface.GetUsedBandwidth();

			return result;
		}
		#endregion
	}
}
