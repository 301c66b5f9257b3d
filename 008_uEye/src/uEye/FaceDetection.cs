using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

using uEye.Defines;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// Wraps the native face detection call: modes, suspend, search angle, face list and overlay.
    /// </summary>
    public class FaceDetection : IBaseCamera
    {
        public FaceDetection(ref Int32 hCam) : base(ref hCam) { }
        public FaceDetection() { }

        #region Get Supported Face Detection Modes
        /// <summary>
        /// This function returns the supported face detection modes.
        /// </summary>
        /// <param name="s32SupportedMode">Returns the supported face detection modes. 
        /// The parameter returns a bitmask, in which the modes that are supported have a set bit.</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public unsafe Status GetSupported(out int s32SupportedMode)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 0 writes the supported-mode bitmask into the caller's variable.
            fixed (int* p32 = &s32SupportedMode)
            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, 0u, p32, (uint)Marshal.SizeOf(s32SupportedMode));

            return (Status)nRet;
        }

        /// <summary>
        /// This function returns the supported face detection modes.
        /// </summary>
        /// <param name="mode">Returns the supported face detection modes.</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public Status GetSupported(out FaceDetectionMode mode)
        {
            Status nRet = Status.SUCCESS;
            int Mode = 0;
            mode = FaceDetectionMode.Invalid;
            // Mode stays Invalid unless the query succeeds; the result may combine several flags.
            nRet = GetSupported(out Mode);
            if (nRet == Status.SUCCESS)
            {
                mode = (FaceDetectionMode)Mode;
            }

            return nRet;
        }
        #endregion


        #region Enable/Disable Face Detection
        /// <summary>
        /// Enable/Disable face detection.
        /// </summary>
        /// <param name="bEnable">true: enable face detection, false: disable face detection mode.</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status SetEnable(bool bEnable)
        {
            int nRet = (int)Status.NO_SUCCESS;

            uint mode = 0;

            // The driver takes command codes: 2 enables, 1 disables.
            if (bEnable)
            {
                mode = 2;
            }
            else
            {
                mode = 1;
            }

            // These commands take no parameter, so a null pointer and size 0 are passed.
            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, mode, null, 0);
             return (Status)nRet;
        }

        /// <summary>
        /// This function retrieves the status of the active face detection mode.
        /// </summary>
        /// <param name="bEnable">Returns the status of the active face detection mode. Refer to FaceDetection() for possible modes.</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public unsafe Status GetEnable(out bool bEnable)
        {
            int nRet = (int)Status.NO_SUCCESS;

            int nMode = 0;

            bEnable = false;

            // Command 19 reads the state; only 1 counts as enabled.
            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, 19u, &nMode, (uint)Marshal.SizeOf(nMode));

            if ((nRet == (int)Status.SUCCESS) && (nMode == 1))
            {
                bEnable = true;
            }

            return (Status)nRet;
        }

        /// <summary>
        /// [get|set] Enable/Disable face detection
        /// </summary>
        public bool Enabled
        {
            // Status ignored; a failed read returns false.
            get
            {
                bool bEnable;
                GetEnable(out bEnable);
                return bEnable;
            }
            set
            {
                SetEnable(value);
            }
        }
        #endregion


        #region Enable/Disable Face Detection Pausing

        /// <summary>
        /// Suspends face detection while not disabling the face detection mode.
        /// </summary>
        /// <param name="bSuspend">Suspend face detection, required for example to prevent unnecessary computation 
        /// by suspending face detection while not displaying image to the user (for example by unplugging test jacks). 
        /// Disable face detection: FACEDETECTION_SUSPEND; Enable face detection: FACEDETECTION_ENABLE</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status SetSuspend(bool bSuspend)
        {
            int nRet = (int)Status.NO_SUCCESS;

            uint mode = 0;

            // Command 12 suspends and 13 resumes, without changing the enable state.
            if (bSuspend)
            {
                mode = 12;
            }
            else
            {
                mode = 13;
            }

            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, mode, null, 0);

            return (Status)nRet;
        }

        /// <summary>
        /// This function retrieves the suspend status of face detection mode.
        /// </summary>
        /// <param name="bSuspend">Returns the current suspension status.
        /// FACEDETECTION_SUSPEND: status of the face detection mode is currently suspended
        /// FACEDETECTION_ENABLE: status of the face detection mode is currently un-suspended.</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status GetSuspend(out bool bSuspend)
        {
            int nRet = (int)Status.NO_SUCCESS;

            int nSuspend = 0;

            bSuspend = false;

            // Command 20 reads suspension; only 1 counts as suspended.
            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, 20u, &nSuspend, (uint)Marshal.SizeOf(nSuspend));

            if ((nRet == (int)Status.SUCCESS) && (nSuspend == 1))
            {
                bSuspend = true;
            }

            return (Status)nRet;
        }
        #endregion


        #region Set/Get Face Detection Search Angle
        /// <summary>
        /// This function sets the search angle of face detection mode.
        /// </summary>
        /// <param name="u32Angle">Angle between head and the shoulder ranges from 0° to 45°.<br />
        /// Frontal face detection with a search angle of 0°<br />
        /// Frontal face detection with a search angle of 15°<br />
        /// Frontal face detection with a search angle of 45°</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status SetSearchAngle(uint u32Angle)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 3 sets the search angle; the value is not checked against 0 to 45 here.
            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, 3u, &u32Angle, (uint)Marshal.SizeOf(u32Angle));

            return (Status)nRet;
        }

        /// <summary>
        /// This function gets the search angle of face detection mode.
        /// </summary>
        /// <param name="u32Angle">Angle between head and the shoulder ranges from 0° to 45°.<br />
        /// Frontal face detection with a search angle of 0°<br />
        /// Frontal face detection with a search angle of 15°<br />
        /// Frontal face detection with a search angle of 45°</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status GetSearchAngle(out uint u32Angle)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 4 reads the search angle into the caller's variable.
            fixed (uint* pu32 = &u32Angle)
            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, 4u, pu32, (uint)Marshal.SizeOf(u32Angle));

            return (Status)nRet;
        }
        #endregion


        #region Enable/Disable Search Angle Feature
        /// <summary>
        /// This function enables or disables the search angle option.
        /// </summary>
        /// <param name="bEnable">Parameter that is used to Enable / Disable the SearchAngle option.<br />
        /// Disable search angle: INT FACEDETECTION_SEARCHANGLE_DISABLE<br />
        /// Enable search angle: INT FACEDETECTION_SEARCHANGLE_ENABLE<br />
        /// </param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status SetSearchAngleEnable(bool bEnable)
        {
            int nRet = (int)Status.NO_SUCCESS;

            uint mode = 0;

            // Command 5 enables the search angle and 6 disables it.
            if (bEnable)
            {
                mode = 5;
            }
            else
            {
                mode = 6;
            }

            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, mode, null, 0);

            return (Status)nRet;
        }

        /// <summary>
        /// This function retrieves the state of the search angle.
        /// </summary>
        /// <param name="bEnable">Returns the state of the search angle.<br />
        /// False if disabled<br />
        /// True if enabled</param>
        public unsafe Status GetSearchAngleEnable(out bool bEnable)
        {
            int nRet = (int)Status.NO_SUCCESS;

            uint nMode = 0;

            bEnable = false;

            // Command 7 reports the state as the same code used to set it, so enabled is 5, not 1.
            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, 7u, &nMode, (uint)Marshal.SizeOf(nMode));

            if ((nRet == (int)Status.SUCCESS) && (nMode == 5))
            {
                bEnable = true;
            }

            return (Status)nRet;
        }
        #endregion


        #region Get Face List
        /// <summary>
        /// Gets a list of all detected faces in the current image.
        /// </summary>
        /// <param name="FaceInfoList">Returns a list of detected faces in the current image.</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status GetFaceList(out FaceDetectionInformation[] FaceInfoList)
        {
            // FaceInfoList stays null when the count fails or no face is found, and the count's
            // status is what is returned.
            Status nRet = Status.SUCCESS;
            uint nSize = 0;
            uint nDetectedFaces = 0;

            FaceInfoList = null;

            nRet = GetNumOfFaces(out nDetectedFaces);

            if (nRet == Status.SUCCESS && nDetectedFaces > 0)
            {
                // An 8-int (32-byte) header plus 72 bytes per face; for example 3 faces give 32 +
                // 216 = 248 bytes.
                nSize = (uint)(sizeof(Int32) * 8 + 72 * nDetectedFaces);

                byte[] byBuffer = new byte[nSize];

                uint nStructSize = 72;

                // Set List header
                System.Buffer.BlockCopy(BitConverter.GetBytes(nStructSize), 0, byBuffer, 0, 4);

                // Pins the buffer so the driver can fill it directly.
                fixed (byte* ptr = &byBuffer[0])
                {
                    // Command 10 fills the buffer, using the struct size written into the header.
                    nRet = (Status)uEye.Interface.C.FaceDetection(m_CameraHandle, 10u, ptr, nSize);
                    if (nRet == Status.SUCCESS)
                    {
                        uint nDetected = 0;

                        nStructSize = BitConverter.ToUInt32(byBuffer, 0);
                        // The second header field is the driver's face count, limited to the
                        // number of records the buffer was sized for; it sizes the result.
                        nDetected = Math.Min(BitConverter.ToUInt32(byBuffer, 4), nDetectedFaces);
                        UInt32 reserved = BitConverter.ToUInt32(byBuffer, 8);

                        FaceInfoList = new FaceDetectionInformation[nDetected];
                        // The face records start after the 32-byte header.
                        int index = 4 * 8;

                        for (int i = 0; i < nDetected; i++)
                        {
                            // Each record starts with 24 bytes of six ints: x, y, width, height,
                            // angle, posture.
                            int posx = BitConverter.ToInt32(byBuffer, index);
                            index += 4;
                            int posy = BitConverter.ToInt32(byBuffer, index);
                            index += 4;
                            int widthx = BitConverter.ToInt32(byBuffer, index);
                            index += 4;
                            int heighty = BitConverter.ToInt32(byBuffer, index);
                            index += 4;

                            FaceInfoList[i].FacePosition = new Point<int>(posx, posy);
                            FaceInfoList[i].FaceSize = new Size<int>(widthx, heighty);

                            FaceInfoList[i].FaceAngle = BitConverter.ToInt32(byBuffer, index);
                            index += 4;
                            FaceInfoList[i].FacePosture = BitConverter.ToInt32(byBuffer, index);
                            index += 4;

                            uEye.Interface.DEFINES.UEYETIME sTime = new uEye.Interface.DEFINES.UEYETIME();

                            // Then 14 bytes of seven 16-bit time fields.
                            sTime.u16Year = BitConverter.ToUInt16(byBuffer, index); index += 2;
                            sTime.u16Month = BitConverter.ToUInt16(byBuffer, index); index += 2;
                            sTime.u16Day = BitConverter.ToUInt16(byBuffer, index); index += 2;
                            sTime.u16Hour = BitConverter.ToUInt16(byBuffer, index); index += 2;
                            sTime.u16Minute = BitConverter.ToUInt16(byBuffer, index); index += 2;
                            sTime.u16Second = BitConverter.ToUInt16(byBuffer, index); index += 2;
                            sTime.u16Milliseconds = BitConverter.ToUInt16(byBuffer, index); index += 2;

                            // The DateTime constructor throws ArgumentOutOfRangeException on an
                            // all-zero timestamp, since month and day must be at least 1.
                            FaceInfoList[i].TimestampSystem = new DateTime(
                                                                    (int)sTime.u16Year, (int)sTime.u16Month, (int)sTime.u16Day,
                                                                    (int)sTime.u16Hour, (int)sTime.u16Minute, (int)sTime.u16Second, (int)sTime.u16Milliseconds);

                            // Skips 10 bytes after the time fields, so 24 + 14 + 10 = 48 bytes.
                            index += 10;

                            // Skips 24 more bytes, for 72 in all, matching nStructSize.
                            index += 24;
                        }
                    }
                }
            }

            return nRet;
        }

        /// <summary>
        /// This function returns the number of detected faces for the current image.
        /// </summary>
        /// <param name="u32Number">Returns the current number of detected faces.
        /// Ranging between 0 and the maximum number of detectable faces (Refer to GetMaxNumOfFaces for more information.).</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status GetNumOfFaces(out uint u32Number)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 11 returns the face count for the current image.
            fixed (uint* pu32 = &u32Number)
            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, 11u, pu32, (uint)Marshal.SizeOf(u32Number));

            return (Status)nRet;
        }
        #endregion


        #region Get Maximum Number of Faces
        /// <summary>
        /// This function returns the maximum number of detectable faces.
        /// </summary>
        /// <param name="u32MaxNumber">Returns the maximum number of detectable faces.</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status GetMaxNumOfFaces(out uint u32MaxNumber)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 14 returns the maximum number of detectable faces.
            fixed (uint* pu32 = &u32MaxNumber)
            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, 14u, pu32, (uint)Marshal.SizeOf(u32MaxNumber));

            return (Status)nRet;
        }
        #endregion


        #region Get Horizontal / Vertical Resolution
        /// <summary>
        /// This function returns the horizontal resolution of the analyzed image for the face detection.
        /// </summary>
        /// <param name="u32Value">Returns the resolution of the analyzed image for face detection.</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status GetHorizontalResolution(out uint u32Value)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 21 returns the horizontal resolution of the analysed image.
            fixed (uint* pu32 = &u32Value)
            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, 21u, pu32, (uint)Marshal.SizeOf(u32Value));

            return (Status)nRet;
        }

        /// <summary>
        /// This function returns the vertical resolution of the analyzed image for the face detection.
        /// </summary>
        /// <param name="u32Value">Returns the resolution of the analyzed image for face detection.</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status GetVerticalResolution(out uint u32Value)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 22 returns the vertical resolution.
            fixed (uint* pu32 = &u32Value)
            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, 22u, pu32, (uint)Marshal.SizeOf(u32Value));

            return (Status)nRet;
        }
        #endregion


        #region Set/Get Overlay Properties

        /// <summary>
        /// This function sets the maximum number of overlays drawn in the preview window. 
        /// Setting this value to 0 disables the rendering of overlays.
        /// </summary>
        /// <param name="u32MaxNumOvl">Fixes the maximum number of overlays drawn in the preview window.</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status SetMaxNumOverlay(uint u32MaxNumOvl)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 15 sets the overlay limit; 0 turns overlay drawing off.
            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, 15u, &u32MaxNumOvl, (uint)Marshal.SizeOf(u32MaxNumOvl));

            return (Status)nRet;
        }

        /// <summary>
        /// This function gets the currently selected maximum number of overlays to be drawn in the preview window. 
        /// </summary>
        /// <param name="u32MaxNumOvl">Returns the currently selected maximum number of overlays to be drawn in the preview window.</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status GetMaxNumOverlay(out uint u32MaxNumOvl)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 16 reads the overlay limit.
            fixed (uint* pu32 = &u32MaxNumOvl)
            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, 16u, pu32, (uint)Marshal.SizeOf(u32MaxNumOvl));

            return (Status)nRet;
        }

        /// <summary>
        /// This function sets the line width of the face overlay.
        /// </summary>
        /// <param name="u32LineWidth">Fixes the line width of the face overlay.<br />
        /// Supported values: 0/1/2 (pixels)<br />
        /// Default value: 1 (pixel)</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status SetOverlayLineWidth(uint u32LineWidth)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 17 sets the line width; the value is not checked against 0 to 2 here.
            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, 17u, &u32LineWidth, (uint)Marshal.SizeOf(u32LineWidth));

            return (Status)nRet;
        }

        /// <summary>
        /// This function gets the line width of the face overlay.
        /// </summary>
        /// <param name="u32LineWidth">return the line width of the face overlay</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status GetOverlayLineWidth(out uint u32LineWidth)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 18 reads the line width.
            fixed (uint* pu32 = &u32LineWidth)
            nRet = uEye.Interface.C.FaceDetection(m_CameraHandle, 18u, pu32, (uint)Marshal.SizeOf(u32LineWidth));

            return (Status)nRet;
        }
        #endregion

    }
}
