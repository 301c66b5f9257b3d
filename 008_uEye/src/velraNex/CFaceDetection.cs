/*
 * Controls face detection through CInterface.FaceDetection, where each call passes a command code,
 * a pointer to a parameter and the parameter's byte size. Simple settings go out as a single int
 * or uint. On/off switches use separate commands with a null pointer and a size of 0. Getters that
 * write straight into a ref argument pin it with fixed, while the flag getters read into a local
 * and turn it into a bool only on success. GetFaceList first calls GetNumOfFaces to size a byte
 * buffer, then fetches a header plus one 72-byte record per face and unpacks each record field by
 * field.
 */
namespace velraNex
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    using velraNex.Types;

    public class CFaceDetection
    {
        private const uint IS_FACE_DETECTION_CMD_GET_SUPPORTED_FEATURES = 0;
        private const uint IS_FACE_DETECTION_CMD_DISABLE = 1;
        private const uint IS_FACE_DETECTION_CMD_ENABLE = 2;
        private const uint IS_FACE_DETECTION_CMD_SET_SEARCH_ANGLE = 3;
        private const uint IS_FACE_DETECTION_CMD_GET_SEARCH_ANGLE = 4;
        private const uint IS_FACE_DETECTION_CMD_SEARCH_ANGLE_ENABLE = 5;
        private const uint IS_FACE_DETECTION_CMD_SEARCH_ANGLE_DISABLE = 6;
        private const uint IS_FACE_DETECTION_CMD_GET_SEARCH_ANGLE_STATUS = 7;
        private const uint IS_FACE_DETECTION_CMD_GET_FACE_INFORMATION = 10;
        private const uint IS_FACE_DETECTION_CMD_GET_NUMBER_OF_DETECTED_FACES = 11;
        private const uint IS_FACE_DETECTION_CMD_SUSPEND = 12;
        private const uint IS_FACE_DETECTION_CMD_RESUME = 13;
        private const uint IS_FACE_DETECTION_CMD_GET_MAX_NUMBER_OF_DETECTED_FACES = 14;
        private const uint IS_FACE_DETECTION_CMD_SET_OVERLAY_MAX_NUMBER = 15;
        private const uint IS_FACE_DETECTION_CMD_GET_OVERLAY_MAX_NUMBER = 16;
        private const uint IS_FACE_DETECTION_CMD_SET_OVERLAY_LINE_WIDTH = 17;
        private const uint IS_FACE_DETECTION_CMD_GET_OVERLAY_LINE_WIDTH = 18;
        private const uint IS_FACE_DETECTION_CMD_GET_ENABLE = 19;
        private const uint IS_FACE_DETECTION_CMD_GET_SUSPEND = 20;
        private const uint IS_FACE_DETECTION_CMD_GET_DETECTION_RESOLUTION_HORIZONTAL = 21;
        private const uint IS_FACE_DETECTION_CMD_GET_DETECTION_RESOLUTION_VERTICAL = 22;

        public CFaceDetection()
        {

        }

        public int GetSupported(
            ref int s32SupportedMode
            )
        {
            int rxtiRet = 0;
            uint Cmd = IS_FACE_DETECTION_CMD_GET_SUPPORTED_FEATURES;

            unsafe
            {
                // A ref argument can point into memory the garbage collector may move, so it is
                // pinned for the call while the driver writes the feature bits into it. The method
                // does not reset it first.
                fixed (int* ptr_s32SupportedMode = &s32SupportedMode)
                {
                    rxtiRet = CInterface.FaceDetection(
                        Cmd,
                        ptr_s32SupportedMode,
                        (uint)Marshal.SizeOf(s32SupportedMode)
                        );
                }
            }
            return rxtiRet;
        }

        public int SetEnable(
            bool bEnable
            )
        {
            int nRet = 0;
            uint Cmd = 0;

            // Enabling and disabling are two separate commands without a payload, not one command
            // carrying a flag.
            if (bEnable)
                Cmd = IS_FACE_DETECTION_CMD_ENABLE;
            else
                Cmd = IS_FACE_DETECTION_CMD_DISABLE;

            unsafe
            {
                nRet = CInterface.FaceDetection(
                    Cmd,
                    null,
                    (uint)0
                    );
            }

            return nRet;
        }

        public int GetEnable(
            ref bool bEnable
            )
        {
            int nRet = 0;
            uint cmd = IS_FACE_DETECTION_CMD_GET_ENABLE;
            int Value = 0;

            unsafe
            {
                // Value is a local, so its address can be taken without a fixed block.
                nRet = CInterface.FaceDetection(
                    cmd,
                    &Value,
                    (uint)Marshal.SizeOf(Value)
                    );
            }

            if (nRet == CInterface.IS_SUCCESS)
            {
                // Only exactly 1 reads as enabled; any other value, such as 2, reads false. On
                // failure bEnable is left unchanged.
                if (Value == 1)
                {
                    bEnable = true;
                }
                else
                {
                    bEnable = false;
                }
            }

            return nRet;
        }

        public int SetSuspend(
            bool bSuspend
            )
        {
            int nRet = 0;
            uint Cmd = 0;

            // Suspend and resume are also two separate commands without a payload, in the same way
            // as SetEnable.
            if (bSuspend)
                Cmd = IS_FACE_DETECTION_CMD_SUSPEND;
            else
                Cmd = IS_FACE_DETECTION_CMD_RESUME;

            unsafe
            {
                nRet = CInterface.FaceDetection(
                    Cmd,
                    null,
                    (uint)0
                    );
            }

            return nRet;
        }

        public int GetSuspend(
            ref bool bSuspend
            )
        {
            int nRet = 0;
            uint cmd = IS_FACE_DETECTION_CMD_GET_SUSPEND;
            int Value = 0;

            unsafe
            {
                nRet = CInterface.FaceDetection(
                    cmd,
                    &Value,
                    (uint)Marshal.SizeOf(Value)
                    );
            }

            if (nRet == CInterface.IS_SUCCESS)
            {
                // Same exact-1 rule as GetEnable; a failed call leaves bSuspend unchanged.
                if (Value == 1)
                {
                    bSuspend = true;
                }
                else
                {
                    bSuspend = false;
                }
            }

            return nRet;
        }

        public int SetSearchAngle(
            uint u32Angle
            )
        {
            int nRet = 0;
            uint cmd = IS_FACE_DETECTION_CMD_SET_SEARCH_ANGLE;

            unsafe
            {
                // A by-value parameter is a local variable, so its address goes to the driver
                // without pinning, with a size of 4 bytes.
                nRet = CInterface.FaceDetection(
                    cmd,
                    &u32Angle,
                    (uint)Marshal.SizeOf(u32Angle)
                    );
            }
            return nRet;
        }

        public int GetSearchAngle(
            ref uint u32Angle
            )
        {
            int nRet = 0;
            uint cmd = IS_FACE_DETECTION_CMD_GET_SEARCH_ANGLE;

            unsafe
            {
                // Pinned for the same reason as in GetSupported, so the driver can write the angle
                // into the caller's variable.
                fixed (uint* ptr_u32Angle = &u32Angle)
                {
                    nRet = CInterface.FaceDetection(
                        cmd,
                        ptr_u32Angle,
                        (uint)Marshal.SizeOf(u32Angle)
                        );
                }

            }

            return nRet;
        }

        public int SetSearchAngleEnable(
            bool bEnable
            )
        {
            int nRet = 0;
            uint Cmd = 0;

            // The angle search has its own pair of on/off commands, separate from SetEnable.
            if (bEnable)
                Cmd = IS_FACE_DETECTION_CMD_SEARCH_ANGLE_ENABLE;
            else
                Cmd = IS_FACE_DETECTION_CMD_SEARCH_ANGLE_DISABLE;

            unsafe
            {
                nRet = CInterface.FaceDetection(
                    Cmd,
                    null,
                    (uint)0
                    );
            }

            return nRet;
        }

        public int GetSearchAngleEnable(
            ref bool bEnable
            )
        {
            int nRet = 0;
            uint Cmd = IS_FACE_DETECTION_CMD_GET_SEARCH_ANGLE_STATUS;
            uint u32DetectionOnOff = 0;

            unsafe
            {
                nRet = CInterface.FaceDetection(
                    Cmd,
                    &u32DetectionOnOff,
                    (uint)Marshal.SizeOf(u32DetectionOnOff)
                    );
            }

            if (nRet == CInterface.IS_SUCCESS)
            {
                // The status is compared with the enable command's own code, 5. Any other answer,
                // 6 included, reads false, and on failure bEnable keeps its value.
                if (u32DetectionOnOff == IS_FACE_DETECTION_CMD_SEARCH_ANGLE_ENABLE)
                {
                    bEnable = true;
                }
                else
                {
                    bEnable = false;
                }
            }

            return nRet;
        }

        public int GetFaceList(
            ref List<FaceDetectionInformation> FaceInfoList
            )
        {
            int nRet = 0;
            uint u32SizeOfFaceList = 0;
            uint u32NrFaces = (uint)0;

            // The face count decides how large a buffer the face-information query needs.
            nRet = GetNumOfFaces(ref u32NrFaces);

            // If the count query fails or finds zero faces, nothing more is called. FaceInfoList
            // is left as passed and the count query's status is returned.
            if (nRet == CInterface.IS_SUCCESS && u32NrFaces > 0)
            {
                /* 32 byte header followed by 72 bytes for every face structure */
                u32SizeOfFaceList = (uint)(104 + (u32NrFaces - 1) * 72);

                // The size formula equals 32 bytes plus 72 per face. For 3 faces it gives 104 + 2
                // * 72 = 248 bytes, in a new zero-filled array.
                var buffer = new byte[u32SizeOfFaceList];
                uint nBufferSizeOfStruct = (uint)72;

                // Before the call, the first 4 bytes of the header hold the record size 72, in the
                // machine's byte order.
                Buffer.BlockCopy(BitConverter.GetBytes(nBufferSizeOfStruct), 0, buffer, 0, 4);

                unsafe
                {
                    // Pinning the first element holds the whole array in place while the driver
                    // fills it.
                    fixed (byte* nptrBuffer = &buffer[0])
                    {
                        nRet = CInterface.FaceDetection(
                            IS_FACE_DETECTION_CMD_GET_FACE_INFORMATION,
                            nptrBuffer,
                            u32SizeOfFaceList
                            );

                        // On failure the list is not replaced and the driver's status is returned.
                        if (nRet == CInterface.IS_SUCCESS)
                        {
                            UInt32 TemporaryUint32 = 0;
                            UInt32 TemporaryUint32NrFaces = 0; /* NrFaces*/
                            UInt32 TemporaryUint32CurrentStruct = 0;

                            // A new list is assigned, so the list object the caller passed in is
                            // not modified.
                            FaceInfoList = new List<FaceDetectionInformation>();

                            /* Parameter */
                            TemporaryUint32 = BitConverter.ToUInt32(buffer, 0);
                            // The face count is read back from offset 4 of the returned header,
                            // and is limited to the number of entries the buffer was sized for.
                            TemporaryUint32NrFaces = Math.Min(BitConverter.ToUInt32(buffer, 4), u32NrFaces);
                            TemporaryUint32CurrentStruct = BitConverter.ToUInt32(buffer, 8);
                            /* FaceList */
                            int nPtr = 32;

                            // Records start after the 32-byte header and lie 72 bytes apart, so
                            // face i begins at 32 + 72 * i, which is 104 for the second face.
                            for (int i = 0; i < TemporaryUint32NrFaces; i++)
                            {
                                FaceDetectionInformation TemporaryStruct;
                                TemporaryStruct = new FaceDetectionInformation();

                                // Six 4-byte integers fill the first 24 bytes of each record, read
                                // in order at record offsets 0, 4, 8, 12, 16 and 20.
                                TemporaryStruct.s32FacePosX = BitConverter.ToInt32(buffer, nPtr);
                                nPtr += 4;

                                TemporaryStruct.s32FacePosY = BitConverter.ToInt32(buffer, nPtr);
                                nPtr += 4;

                                TemporaryStruct.s32FaceWidth = BitConverter.ToInt32(buffer, nPtr);
                                nPtr += 4;

                                TemporaryStruct.s32FaceHeight = BitConverter.ToInt32(buffer, nPtr);
                                nPtr += 4;

                                TemporaryStruct.s32FaceAngle = BitConverter.ToInt32(buffer, nPtr);
                                nPtr += 4;

                                TemporaryStruct.s32FacePosture = BitConverter.ToInt32(buffer, nPtr);
                                nPtr += 4;                                /* timecode */

                                // Seven 2-byte timestamp fields follow at record offsets 24
                                // through 37, using BitConverter's machine byte order like the
                                // fields above.
                                TemporaryStruct.TimestampSystem.u16Year = BitConverter.ToUInt16(buffer, nPtr);
                                nPtr += 2;

                                TemporaryStruct.TimestampSystem.u16Month = BitConverter.ToUInt16(buffer, nPtr);
                                nPtr += 2;

                                TemporaryStruct.TimestampSystem.u16Day = BitConverter.ToUInt16(buffer, nPtr);
                                nPtr += 2;

                                TemporaryStruct.TimestampSystem.u16Hour = BitConverter.ToUInt16(buffer, nPtr);
                                nPtr += 2;

                                TemporaryStruct.TimestampSystem.u16Minute = BitConverter.ToUInt16(buffer, nPtr);
                                nPtr += 2;

                                TemporaryStruct.TimestampSystem.u16Second = BitConverter.ToUInt16(buffer, nPtr);
                                nPtr += 2;

                                TemporaryStruct.TimestampSystem.u16Milliseconds = BitConverter.ToUInt16(buffer, nPtr);
                                nPtr += 2;

                                // Skips the 10 bytes after the timestamp fields, so nPtr reaches
                                // record offset 48.
                                nPtr += 10;

                                // Skips the last 24 bytes, so each pass moves nPtr by exactly 72,
                                // the record size written into the header. For the first face it
                                // ends at 104.
                                nPtr += 24;
                                FaceInfoList.Add(TemporaryStruct);
                            }
                        }
                    }
                }
            }
            return nRet;
        }

        public int GetNumOfFaces(
            ref uint u32Number
            )
        {
            int nRet = 0;
            uint Cmd = IS_FACE_DETECTION_CMD_GET_NUMBER_OF_DETECTED_FACES;

            unsafe
            {
                // Pinned while the driver writes the current number of detected faces. GetFaceList
                // uses this method to size its buffer.
                fixed (uint* ptr_u32Number = &u32Number)
                {
                    nRet = CInterface.FaceDetection(
                        Cmd,
                        ptr_u32Number,
                        (uint)Marshal.SizeOf(u32Number)
                        );
                }
            }
            return nRet;
        }

        public int GetMaxNumOfFaces(
            ref uint u32MaxNumber
            )
        {
            int nRet = 0;
            uint Cmd = IS_FACE_DETECTION_CMD_GET_MAX_NUMBER_OF_DETECTED_FACES;

            unsafe
            {
                // The output is written straight into the pinned argument and is not reset before
                // the call.
                fixed (uint* ptr_u32MaxNumber = &u32MaxNumber)
                {
                    nRet = CInterface.FaceDetection(
                        Cmd,
                        ptr_u32MaxNumber,
                        (uint)Marshal.SizeOf(u32MaxNumber)
                        );
                }

            }
            return nRet;
        }

        public int GetHorizontalResolution(
            ref uint u32Value
            )
        {
            int nRet = 0;
            uint Cmd = IS_FACE_DETECTION_CMD_GET_DETECTION_RESOLUTION_HORIZONTAL;

            unsafe
            {
                // The horizontal detection resolution is written straight into the pinned
                // argument, in the same way as the other uint getters.
                fixed (uint* ptr_u32Value = &u32Value)
                {
                    nRet = CInterface.FaceDetection(
                        Cmd,
                        ptr_u32Value,
                        (uint)Marshal.SizeOf(u32Value)
                        );
                }
            }
            return nRet;
        }

        public int GetVerticalResolution(
            ref uint u32Value
            )
        {
            int nRet = 0;
            uint Cmd = IS_FACE_DETECTION_CMD_GET_DETECTION_RESOLUTION_VERTICAL;

            unsafe
            {

                fixed (uint* ptr_u32Value = &u32Value)
                {
                    nRet = CInterface.FaceDetection(
                        Cmd,
                        ptr_u32Value,
                        (uint)Marshal.SizeOf(u32Value)
                        );
                }

            }
            return nRet;
        }

        public int SetMaxNumOverlay(
            uint u32MaxNumOvl
            )
        {
            int nRet = 0;
            uint Cmd = IS_FACE_DETECTION_CMD_SET_OVERLAY_MAX_NUMBER;

            unsafe
            {

                // The address of the by-value parameter is sent, with a size of 4 bytes.
                nRet = CInterface.FaceDetection(
                    Cmd,
                    &u32MaxNumOvl,
                    (uint)Marshal.SizeOf(u32MaxNumOvl)
                    );
            }
            return nRet;
        }

        public int GetMaxNumOverlay(
            ref uint u32MaxNumOvl
            )
        {
            int nRet = 0;
            uint Cmd = IS_FACE_DETECTION_CMD_GET_OVERLAY_MAX_NUMBER;
            unsafe
            {
                // Pinned so the driver can write the overlay limit into the caller's variable.
                fixed (uint* ptr_u32MaxNumOvl = &u32MaxNumOvl)
                {
                    nRet = CInterface.FaceDetection(
                        Cmd,
                        ptr_u32MaxNumOvl,
                        (uint)Marshal.SizeOf(u32MaxNumOvl)
                        );
                }
            }
            return nRet;
        }

        public int SetOverlayLineWidth(
            uint u32LineWidth
            )
        {
            int nRet = 0;
            uint Cmd = IS_FACE_DETECTION_CMD_SET_OVERLAY_LINE_WIDTH;

            unsafe
            {

                // The line width is sent the same way as the overlay limit in SetMaxNumOverlay.
                nRet = CInterface.FaceDetection(
                    Cmd,
                    &u32LineWidth,
                    (uint)Marshal.SizeOf(u32LineWidth)
                    );
            }
            return nRet;
        }

        public int GetOverlayLineWidth(
            ref uint u32LineWidth
            )
        {
            int nRet = 0;
            uint Cmd = IS_FACE_DETECTION_CMD_GET_OVERLAY_LINE_WIDTH;
            unsafe
            {
                // Pinned in the same way as GetMaxNumOverlay, so the width lands in the caller's
                // variable.
                fixed (uint* ptr_u32LineWidth = &u32LineWidth)
                {
                    nRet = CInterface.FaceDetection(
                        Cmd,
                        ptr_u32LineWidth,
                        (uint)Marshal.SizeOf(u32LineWidth)
                        );
                }

            }
            return nRet;
        }
    }
}
