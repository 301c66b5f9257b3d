using System;
using System.Runtime.InteropServices;

using uEye.Defines;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// Schnittstellendefinition für die Kontrolle der Sensoren Farbsättigung.
    /// 
    /// Diese Funktion kann mit der xs-Kamera-Modelle verwendet werden.
    /// </summary>
    public class Saturation : IBaseCamera
    {
        private const UInt32 DEVICE_FEATURE_CMD_GET_SATURATION = 1;
        private const UInt32 DEVICE_FEATURE_CMD_GET_MIN_SATURATION = 2;
        private const UInt32 DEVICE_FEATURE_CMD_GET_MAX_SATURATION = 3;
        private const UInt32 DEVICE_FEATURE_CMD_GET_INC_SATURATION = 4;
        private const UInt32 DEVICE_FEATURE_CMD_GET_DEFAULT_SATURATION = 5;
        private const UInt32 DEVICE_FEATURE_CMD_SET_SATURATION = 6;

        private const Int32 GET_SATURATION_U = 0x8000;
        private const Int32 GET_SATURATION_V = 0x8001;

        /// <summary>
        /// Schnittstellendefinition für die Kontrolle der Sensoren Farbsättigung.
        /// 
        /// Diese Funktion kann mit der xs-Kamera-Modelle verwendet werden.
        /// </summary>
        /// <param name="hCam">Kamerahandle</param>
        public Saturation(ref Int32 hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        /// Schnittstellen Default-Konstruktur.
        /// </summary>
        public Saturation()
        {
        }

        /// <summary>
        /// Stellt die Farbsättigung.
        /// 
        /// Tips: Diese Funktion kann mit der xs-Kamera-Modelle verwendet werden.
        /// </summary>
        public unsafe Status Set(Int32 s32Value1, Int32 s32Value2)
        {
            int nRet = 0;

            // Every method in this class looks up the board type first; the XS models use the
            // device-feature command interface, all others the two-value call.
            CameraInfo CamInfo = new CameraInfo();

            Information camInf = new Information(ref m_CameraHandle);

            // The status of the camera-info lookup is not checked; on failure the default
            // CameraInfo decides the branch.
            camInf.GetCameraInfo(out CamInfo);

            if (BoardType.Usb_XS == CamInfo.BoardType)
            {
                // On the XS path only s32Value1 is sent; s32Value2 is ignored.
                nRet = uEye.Interface.C.Saturation(m_CameraHandle, DEVICE_FEATURE_CMD_SET_SATURATION, &s32Value1, (UInt32)Marshal.SizeOf(s32Value1));
            }
            else
            {
                nRet = uEye.Interface.C.SetSaturation(m_CameraHandle, s32Value1, s32Value2);
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Gibt die zuletzt festgelegte Farbsättigung zurück.
        /// </summary>
        /// <param name="s32Value1">Zeiger zum Speichern der zugewiesenen Werten</param>
        /// <param name="s32Value2">Zeiger zum Speichern der zugewiesenen Werten um nur ein Kanal ändern,</param>
        public unsafe Status Get(out Int32 s32Value1, out Int32 s32Value2)
        {
            int nRet = 0;

            CameraInfo CamInfo = new CameraInfo();

            Information camInf = new Information(ref m_CameraHandle);

            camInf.GetCameraInfo(out CamInfo);

            // On the XS path s32Value2 stays 0.
            s32Value1 = s32Value2 = 0;
            if (BoardType.Usb_XS == CamInfo.BoardType)
            {
                fixed (Int32* x = &s32Value1)
                {
                    nRet = uEye.Interface.C.Saturation(m_CameraHandle, DEVICE_FEATURE_CMD_GET_SATURATION, x, (UInt32)Marshal.SizeOf(s32Value1));
                }
            }
            else
            {
                // Each query code goes in its own argument slot, and the value comes back as the
                // return value, so nRet stays 0 on this path.
                s32Value1 = uEye.Interface.C.SetSaturation(m_CameraHandle, GET_SATURATION_U, 0);
                s32Value2 = uEye.Interface.C.SetSaturation(m_CameraHandle, 0, GET_SATURATION_V);
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Gibt den minimalen und maximalen Wert der Farbsättigung. Gibt auch die Schrittweite für die kombinierte Einstellung der Farbsättigung.
        /// </summary>
        /// <param name="s32Min">Pointer to store the minimum value</param>
        /// <param name="s32Max">Pointer to store the maximum value</param>
        /// <param name="s32Inc">Pointer to store the steps between value1 and value2</param>
        public unsafe Status GetRange(out Int32 s32Min, out Int32 s32Max, out Int32 s32Inc)
        {
            int nRet = 0;

            s32Min = s32Max = s32Inc = 0;

            CameraInfo CamInfo = new CameraInfo();

            Information camInf = new Information(ref m_CameraHandle);

            camInf.GetCameraInfo(out CamInfo);

            // Only XS models report a range; others get NOT_SUPPORTED with all outputs 0.
            if (BoardType.Usb_XS == CamInfo.BoardType)
            {
                fixed (Int32* xx = &s32Min)
                {
                    nRet = uEye.Interface.C.Saturation(m_CameraHandle, DEVICE_FEATURE_CMD_GET_MIN_SATURATION, xx, (UInt32)Marshal.SizeOf(s32Min));
                }

                // nRet is overwritten by each call, so only the status of the increment query is
                // returned.
                fixed (Int32* x = &s32Max)
                {
                    nRet = uEye.Interface.C.Saturation(m_CameraHandle, DEVICE_FEATURE_CMD_GET_MAX_SATURATION, x, (UInt32)Marshal.SizeOf(s32Max));
                }

                fixed (Int32* x = &s32Inc)
                {
                    nRet = uEye.Interface.C.Saturation(m_CameraHandle, DEVICE_FEATURE_CMD_GET_INC_SATURATION, x, (UInt32)Marshal.SizeOf(s32Inc));
                }
            }
            else
            {
                nRet = (int)Status.NOT_SUPPORTED;
            }


            return (Status)nRet;
        }

        /// <summary>
        /// Convenience overload; range stays at its defaults unless all three queries succeed.
        /// </summary>
        public Status GetRange(out Range<Int32> range)
        {
            Status retVal = Status.SUCCESS;

            range = new Range<int>();

            int min, max, inc;
            retVal = GetRange(out min, out max, out inc);

            if (retVal == Status.SUCCESS)
            {
                range.Minimum = min;
                range.Maximum = max;
                range.Increment = inc;
            }

            return retVal;
        }


        /// <summary>
        /// Gibt den Standard-Sättigung der Kamera.
        /// </summary>
        /// <param name="s32DefValue1">Zeiger zu einem Ganzzahl-Typ, der zurückgegeben von der Standard-Sättigung der ersten</param>
        /// <param name="s32DefValue2">Zeiger zu einem Ganzzahl-Typ, der zurückgegeben von der Standard-Sättigung der zweiten Stelle</param>
        public unsafe Status GetDefault(out Int32 s32DefValue1, out Int32 s32DefValue2)
        {
            int nRet = 0;

            CameraInfo CamInfo = new CameraInfo();

            Information camInf = new Information(ref m_CameraHandle);

            s32DefValue1 = 0;
            s32DefValue2 = 0;

            camInf.GetCameraInfo(out CamInfo);

            if (BoardType.Usb_XS == CamInfo.BoardType)
            {
                // Only the first value is filled on XS; s32DefValue2 always stays 0.
                fixed (Int32* x = &s32DefValue1)
                {
                    nRet = uEye.Interface.C.Saturation(m_CameraHandle, DEVICE_FEATURE_CMD_GET_DEFAULT_SATURATION, x, (UInt32)Marshal.SizeOf(s32DefValue1));
                }
            }
            else
            {
                nRet = (int)Status.NOT_SUPPORTED;
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Gibt bei, die Funktion Sättigung ist unterstützt.
        /// </summary>
        /// <param name="bSupported">Bei TRUE unterstützt.</param>
        public unsafe Status GetSupported(out Boolean bSupported)
        {
            int nRet;

            int s32Supported = 0;

            CameraInfo CamInfo = new CameraInfo();

            Information camInf = new Information(ref m_CameraHandle);

            camInf.GetCameraInfo(out CamInfo);

            bSupported = false;

            if (BoardType.Usb_XS == CamInfo.BoardType)
            {
                // The support check reads the capability flags and tests the saturation flag.
                nRet = uEye.Interface.C.Saturation(m_CameraHandle, uEye.Interface.DEFINES.SATURATION.GET_CAPABILITIES, &s32Supported, (UInt32)Marshal.SizeOf(s32Supported));
                if (nRet == (int)Status.SUCCESS && (s32Supported & uEye.Interface.DEFINES.SATURATION.CAP_SATURATION_SUPPORTED) != 0)
                {
                    bSupported = true;
                }
            }
            else
            {
                nRet = (int)Status.NOT_SUPPORTED;
            }

            return (Status)nRet;
        }
    }
}
