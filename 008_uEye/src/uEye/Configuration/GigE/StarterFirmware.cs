using System;

namespace uEye.Configuration.GigE
{
    /// <summary>
    /// Uploads starter firmware to a network camera and queries how long the upload takes.
    /// </summary>
    public static class StarterFirmware
    {
        private const int IS_INVALID_PARAMETER = 125;
        /// <summary>
        /// ORing this bit into the ID tells the driver the value is a device ID rather than a
        /// camera handle.
        /// </summary>
        private const int IS_USE_DEVICE_ID = 0x8000;

        private const uint IS_GSFW_STARTER_GET_DURATION_SE = 1;
        private const uint IS_GSFW_STARTER_GET_DURATION_CP = 2;
        private const uint IS_GSFW_STARTER_GET_DURATION = 4;

        /// <summary>
        /// Gets the time needed to upload the starter firmware to the camera
        /// </summary>
        /// <param name="s32Id">Handle for the camera</param>
        /// <param name="s32Time">Time to upload in seconds</param>
        /// <returns>Error code.</returns>
        public static unsafe Defines.Status GetUploadDurationSE(Int32 s32Id, out Int32 s32Time)
        {
            int nRet = 0;

            // s32Time is pinned so the driver can write the result directly into the out
            // parameter.
            fixed (Int32* p1 = &s32Time)
            {
                // The handle is passed unchanged, without IS_USE_DEVICE_ID, unlike
                // GetUploadDuration.
                nRet = uEye.Interface.C.GetDuration(s32Id, IS_GSFW_STARTER_GET_DURATION_SE, p1);
            }


            return (Defines.Status)nRet;
        }

        /// <summary>
        /// Gets the time needed to upload the starter firmware to the camera
        /// </summary>
        /// <param name="s32Id">Handle for the camera</param>
        /// <param name="s32Time">Time to upload in seconds</param>
        /// <returns>Error code.</returns>
        public static unsafe Defines.Status GetUploadDurationCP(Int32 s32Id, out Int32 s32Time)
        {
            int nRet = 0;

            fixed (Int32* p1 = &s32Time)
            {
                nRet = uEye.Interface.C.GetDuration(s32Id, IS_GSFW_STARTER_GET_DURATION_CP, p1);
            }


            return (Defines.Status)nRet;
        }

        /// <summary>
        /// Uploads a starter firmware file to the camera with the given device ID.
        /// </summary>
        /// <param name="s32DeviceId">Device ID of the camera</param>
        /// <param name="strFilepath">Path of the firmware file</param>
        /// <returns>Error code.</returns>
        public static Defines.Status Upload(Int32 s32DeviceId, string strFilepath)
        {
            int nRet = 0;
            // Null or empty paths return 125 without calling the driver.
            if ((strFilepath != null) && (strFilepath.Length > 0))
            {
                unsafe
                {
                    int s32DeviceIsPath = (s32DeviceId | IS_USE_DEVICE_ID);
                    // The length is a count of UTF-16 chars, not bytes, and no terminating null is
                    // appended.
                    uint u32Size = (uint)strFilepath.Length;
                    // This allocation is immediately replaced by ToCharArray.
                    char[] cValue = new char[u32Size];
                    cValue = strFilepath.ToCharArray();

                    // The array is pinned so its address stays valid during the native call; an
                    // empty array is excluded by the length check above.
                    fixed (char* p1 = &cValue[0])
                    {
                        nRet = uEye.Interface.C.SetStarterFirmware((uint)s32DeviceIsPath, p1, u32Size);
                    }
                }
            }
            else
            {
                nRet = IS_INVALID_PARAMETER;
            }
            return (Defines.Status)nRet;
        }

        /// <summary>
        /// Gets the time needed to upload the starter firmware to the camera
        /// </summary>
        /// <param name="s32DeviceId">Device ID of the camera</param>
        /// <param name="s32Time">Time to upload in seconds</param>
        /// <returns>Error code.</returns>
        public static Defines.Status GetUploadDuration(Int32 s32DeviceId, out Int32 s32Time)
        {
            int nRet = 0;

            unsafe
            {
                fixed (Int32* p1 = &s32Time)
                {
                    // The device-ID flag is set here, so s32DeviceId is a device ID rather than a
                    // handle.
                    nRet = uEye.Interface.C.GetDuration((s32DeviceId | IS_USE_DEVICE_ID), IS_GSFW_STARTER_GET_DURATION, p1);
                }
            }

            return (Defines.Status)nRet;
        }
    }
}
