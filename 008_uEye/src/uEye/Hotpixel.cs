using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace uEye
{
    /// <summary>
    /// uEye hooks on hardware specific features 
    /// </summary>
    public class Hotpixel : IBaseCamera
    {
        private const int CmdEnableSensorCorrection = 1;
        private const int CmdDisableSensorCorrection = 8;
        private const int CmdGetCorrectionMode = 0x8000;
        private const int CmdGetSupportedCorrectionModes = 0x8001;
        private const int CmdGetMergedListSize = 0x810F;
        private const int CmdGetMergedList = 0x8110;

        /// <summary>
        /// The three list objects share the camera handle given to this instance.
        /// </summary>
        private HotpixelFactoryList m_HotPixelFactory;
        private HotpixelCameraList m_HotpixelCamera;
        private HotpixelSoftwareList m_CameraCorrection;

        /// <summary>
        ///  Constructs a new <T>Camera</T> object
        /// </summary>
        /// <param name="hCam">Unique device ID to open the device</param>
        public Hotpixel(ref int hCam)
            : base(ref hCam)
        {
            this.m_CameraCorrection = new HotpixelSoftwareList(ref hCam);
            this.m_HotpixelCamera = new HotpixelCameraList(ref hCam);
            this.m_HotPixelFactory = new HotpixelFactoryList(ref hCam);
        }

        /// <summary>
        ///  Constructs a new <T>Camera</T> object
        /// </summary>
        public Hotpixel()
            : base()
        {
            this.m_CameraCorrection = new HotpixelSoftwareList();
            this.m_HotpixelCamera = new HotpixelCameraList();
            this.m_HotPixelFactory = new HotpixelFactoryList();
        }

        /// <summary>
        ///  Gets reference to HotpixelFactoryList
        /// </summary>
        public HotpixelFactoryList Factory
        {
            get
            {
                return this.m_HotPixelFactory;
            }
        }

        /// <summary>
        ///  Gets reference to HotpixelCameraList
        /// </summary>
        public HotpixelCameraList Camera
        {
            get
            {
                return this.m_HotpixelCamera;
            }
        }

        /// <summary>
        ///  Gets reference to HotpixelSoftwareList
        /// </summary>
        public HotpixelSoftwareList Software
        {
            get
            {
                return this.m_CameraCorrection;
            }
        }

        /// <summary>
        ///  Determines which pixels in the sensor have been marked as "hot pixels"
        ///  and are therefore corrected (the number depends on the correction mode)
        /// </summary>
        /// <param name="s16List">returns a list of the corrected pixels</param>
        public Defines.Status GetMergedList(out Int16[] s16List)
        {
            int nRet = 0;
            UInt32 u32SizeOfList = 0;
            int iNumberOfPixels = 0;
            unsafe
            {
                s16List = null;
                // Two steps are needed: first the pixel count is read, then a buffer of matching
                // size is allocated for the list itself.
                nRet = Interface.C.HotPixel(m_CameraHandle,
                                            (UInt32)CmdGetMergedListSize,
                                            (void*)&iNumberOfPixels,
                                            (UInt32)Marshal.SizeOf(iNumberOfPixels));

                if (nRet != (int)Defines.Status.SUCCESS)
                {
                    return (Defines.Status)nRet;
                }
                // The driver returns the list behind a leading count word, with each pixel stored
                // as an X,Y pair. For example, 3 pixels need 1 + 2*3 = 7 Int16 values.
                s16List = new Int16[1 + (2*iNumberOfPixels)];
                fixed (Int16* ps16List = s16List)
                {
                    // The size is in bytes, at two bytes per Int16: 7 entries make 14 bytes.
                    u32SizeOfList = (uint)((1 + (2 * iNumberOfPixels)) * 2);
                    nRet = Interface.C.HotPixel(m_CameraHandle,
                                                (UInt32)CmdGetMergedList,
                                                (void*)ps16List,
                                                u32SizeOfList);
                    if (nRet == (int)Defines.Status.SUCCESS)
                    {
                        Int16[] tList = s16List;
                        // The leading count word is dropped, so the caller gets only the
                        // coordinate pairs, 2*n values.
                        s16List = new Int16[tList.Count() - 1];
                        Array.Copy(tList, 1, s16List, 0, s16List.Count());
                    }
                    else
                    {
                        // On failure the caller receives null, not a partly filled array.
                        s16List = null;
                    }
                }
            }
            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Enables the correction of hot pixels in the sensor
        /// </summary>
        /// <param name="bEnable">True for enabling or false for disabling the correction of the hot pixels in the sensor</param>
        public Defines.Status SetEnableSensorCorrection(bool bEnable)
        {
            if (bEnable)
            {
                return EnableSensorCorrection();
            }
            else
            {
                return DisableSensorCorrection();
            }
        }

        /// <summary>
        ///  Enables the correction of hot pixels in the sensor
        /// </summary>
        public Defines.Status EnableSensorCorrection()
        {
            int nRet = 0;
            int iMode = CmdEnableSensorCorrection;

            unsafe
            {
                // The enable and disable commands take no data, so the pointer is null and the
                // size is 0.
                nRet = Interface.C.HotPixel(m_CameraHandle, (UInt32)iMode, null, 0);
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Disables the correction of hot pixels in the sensor
        /// </summary>
        public Defines.Status DisableSensorCorrection()
        {
            int nRet = 0;
            int iMode = CmdDisableSensorCorrection;

            unsafe
            {
                nRet = Interface.C.HotPixel(m_CameraHandle, (UInt32)iMode, null, 0);
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Gets the current hot pixel correction mode
        /// </summary>
        /// <param name="s32Mode">returns the current correction mode</param>
        public Defines.Status GetCorrectionMode(out int s32Mode)
        {
            int nRet = 0;

            unsafe
            {
                fixed (int* ps32Mode = &s32Mode)
                {
                    nRet = Interface.C.HotPixel(m_CameraHandle,
                                                (UInt32)CmdGetCorrectionMode,
                                                (void*)ps32Mode,
                                                (UInt32)Marshal.SizeOf(s32Mode));
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Gets the current hot pixel correction mode
        /// </summary>
        /// <param name="mode">returns the current correction mode</param>
        public Defines.Status GetCorrectionMode(out Defines.CorrectionMode mode)
        {
            Defines.Status result = Defines.Status.SUCCESS;
            int iMode = 0;

            // Disabled is returned if the driver call fails.
            mode = Defines.CorrectionMode.Disabled;

            result = GetCorrectionMode(out iMode);
            if (result == Defines.Status.SUCCESS)
            {
                // The raw mode is cast without checking that it names a defined enum member.
                mode = (Defines.CorrectionMode)iMode;
            }

            return result;
        }

        /// <summary>
        ///  Determines what hot pixel correction modes are supported by this camera model
        /// </summary>
        /// <param name="s32Mode">returns the supported correction modes</param>
        public Defines.Status GetSupportedCorrectionMode(out int s32Mode)
        {
            int nRet = 0;

            unsafe
            {
                fixed (int* ps32Mode = &s32Mode)
                {
                    nRet = Interface.C.HotPixel(m_CameraHandle,
                                                (UInt32)CmdGetSupportedCorrectionModes,
                                                (void*)ps32Mode,
                                                (UInt32)Marshal.SizeOf(s32Mode));
                }
            }

            return (Defines.Status)nRet;
        }
        /// <summary>
        ///  Determines what hot pixel correction modes are supported by this camera model
        /// </summary>
        /// <param name="mode">returns the supported correction modes</param>
        public Defines.Status GetSupportedCorrectionMode(out Defines.CorrectionMode mode)
        {
            Defines.Status result = Defines.Status.SUCCESS;
            int iMode = 0;

            // Disabled is returned when the support query fails.
            mode = Defines.CorrectionMode.Disabled;

            result = GetSupportedCorrectionMode(out iMode);
            if (result == Defines.Status.SUCCESS)
            {
                mode = (Defines.CorrectionMode)iMode;
            }

            return result;
        }
    }
}
