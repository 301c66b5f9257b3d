using System;
using uEye.Defines;
using uEye.Types;
using uEye.Info;
using uEye.Interface;

namespace uEye
{
    /// <summary>
    /// Offers functions to get information added from a camera
    /// </summary>
    public class Device : IBaseCamera
    {

        #region ctor

        /// <summary>
        /// Initalized a new instance of the <see cref="Device"/> class.
        /// </summary>
        /// <param name="hCam">The pointer to camera handle.</param>
        public Device(ref int hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        /// Initalized a new instance of the <see cref="Device"/> class.
        /// </summary>
        public Device()
        {
        }

        #endregion ctor

        #region API

        /// <summary>
        /// Sets the current uEye camera ID
        /// </summary>
        /// <param name="s32Value"></param>
        /// <returns></returns>
        public Defines.Status SetCameraID(Int32 s32Value)
        {
            int s32Ret = 0;

            // The driver's return value is passed back as the status.
            s32Ret = uEye.Interface.C.SetCameraID(this.m_CameraHandle, s32Value);
            return (Defines.Status)s32Ret;
        }

        /// <summary>
        /// Gets the current uEye camera ID
        /// </summary>
        /// <param name="s32Value">Reads the camera ID</param>
        /// <returns></returns>
        public Defines.Status GetCameraID(out Int32 s32Value)
        {
            int s32Ret = 0;
            // The Get value makes the driver return the ID itself. A return of -1 is mapped to the
            // status -1.
            s32Value = uEye.Interface.C.SetCameraID(m_CameraHandle, DEFINES.Get);
            if (s32Value == -1)
            {
                s32Ret = -1;
            }
            return (Defines.Status)s32Ret;
        }

        /// <summary>
        /// Gets the current uEye camera device ID of the device you specify via its camera ID.
        /// </summary>
        /// <param name="s32Value">Returns the device ID of the camera found in the camera list
        /// with the current camera ID, or 0 if none was found.</param>
        /// <returns></returns>
        public Defines.Status GetDeviceID(out Int32 s32Value)
        {
            Defines.Status s32Ret = Defines.Status.SUCCESS;
            s32Value = 0;

            CameraInformation[] cameraList;
            // A failure from the camera list or the camera ID is returned with the value 0.
            s32Ret = uEye.Info.Camera.GetCameraList(out cameraList);
            if (s32Ret == Defines.Status.SUCCESS)
            {
                int cameraID;
                s32Ret = GetCameraID(out cameraID);
                if (s32Ret == Defines.Status.SUCCESS)
                {
                    // The first list entry with a matching camera ID wins. If none matches, the
                    // result is 0 with SUCCESS.
                    foreach (CameraInformation camera in cameraList)
                    {
                        if (camera.CameraID == cameraID)
                        {
                            s32Value = (int)camera.DeviceID;
                            break;
                        }
                    }
                }
            }
            return s32Ret;
        }

        public Defines.Status SetEnableAutoExit(Boolean bEnable)
        {
            int s32Ret = 0;
            if (bEnable)
            {
                s32Ret = uEye.Interface.C.EnableAutoExit(m_CameraHandle, 1);
            }
            else
            {
                s32Ret = uEye.Interface.C.EnableAutoExit(m_CameraHandle, 0);
            }
            return (Defines.Status)s32Ret;
        }

        public Defines.Status GetEnableAutoExit(out Boolean bEnable)
        {
            int s32Ret = 0;
            int intEnabled = 0;

            // Any value other than 0 or 1 is reported as the status -1, with bEnable false.
            intEnabled = uEye.Interface.C.EnableAutoExit(m_CameraHandle, DEFINES.Get);

            if (intEnabled == 1)
            {
                bEnable = true;
            }
            else if (intEnabled == 0)
            {
                bEnable = false;
            }
            else
            {
                bEnable = false;
                s32Ret = -1;
            }

            return (Defines.Status)s32Ret;
        }

        #endregion API
    }
}
