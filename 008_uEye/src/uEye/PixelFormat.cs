using System;

using uEye.Defines;

namespace uEye
{
    /// <summary>
    /// Schnittstellendefinition für die Kontrolle des Farbaufnahmemodus.
    /// </summary>
    public class PixelFormat : IBaseCamera
    {
        /// <summary>
        /// Passed as the mode, this makes SetColorMode return the current mode instead of setting
        /// one.
        /// </summary>
        private const Int32 SET_CM_GET = 0x8000;

        /// <summary>
        /// Schnittstellendefinition für die Kontrolle des Farbaufnahmemodus.
        /// </summary>
        /// <param name="hCam">Kamerahandle</param>
        public PixelFormat(ref Int32 hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        /// Schnittstellen Default-Konstruktur.
        /// </summary>
        public PixelFormat()
        {
        }

        /// <summary>
        /// Diese Funktion kann die Farbaufnahmemodus geändert werden.
        /// </summary>
        public Status Set(Int32 s32Mode)
        {
            int nRet = 0;

            nRet = uEye.Interface.C.SetColorMode(m_CameraHandle, s32Mode);

            return (Status)nRet;
        }

        /// <summary>
        /// Gibt die aktuell eingestellten Farbaufnahmemodus zurück.
        /// </summary>
        public Status Get(out Int32 s32Mode)
        {
            int nRet = 0;

            // The mode is the native return value, so this getter always reports SUCCESS.
            s32Mode = uEye.Interface.C.SetColorMode(m_CameraHandle, SET_CM_GET);

            return (Status)nRet;
        }

        /// <summary>
        /// Diese Funktion kann die Farbaufnahmemodus geändert werden.
        /// </summary>
        public Status Set(ColorMode mode)
        {
            return Set(System.Convert.ToInt32(mode));
        }

        /// <summary>
        /// Gibt die aktuell eingestellten Farbaufnahmemodus zurück.
        /// </summary>
        public Status Get(out ColorMode mode)
        {
            Status retVal = Status.SUCCESS;
            Int32 s32 = 0;

            // BGRA8_PACKED is what mode keeps if the Int32 query does not succeed.
            mode = ColorMode.BGRA8_PACKED;

            retVal = Get(out s32);

            if (retVal == Status.SUCCESS)
            {
                mode = (ColorMode)s32;
            }

            return retVal;
        }

        /// <summary>
        /// Gibt Bytes der aktuell eingestellten Farbaufnahmemodus für ein Pixel zurück.
        /// </summary>
        /// <returns>Bytes for a color value</returns>
        public int GetBytesPerPixel()
        {
            int bpp = 0;
            // The status is dropped; callers get 0 when the bit depth is unknown.
            GetBytesPerPixel(out bpp);

            return bpp;
        }


        /// <summary>
        /// Gibt Bits der aktuell eingestellten Farbaufnahmemodus für ein Pixel zurück.
        /// </summary>
        /// <returns>Bits for a color value</returns>
        public int GetBitsPerPixel()
        {
            int bpp = 0;
            GetBitsPerPixel(out bpp);

            return bpp;
        }

        /// <summary>
        /// Gibt Bytes der aktuell eingestellten Farbaufnahmemodus für ein Pixel zurück.
        /// </summary>
        /// <param name="bpp">Bytes per Pixel</param>
        public Status GetBytesPerPixel(out int bpp)
        {
            Status e = Status.SUCCESS;

            e = GetBitsPerPixel(out bpp);
            // Rounded up: 12 bits gives 2 bytes and 15 bits gives 2 bytes, so packed 12- and
            // 15-bit modes report the full size.
            bpp = (bpp + 7) / 8;
            // An unlisted mode (0 bits) ends up here as NO_SUCCESS.
            if (bpp == 0)
            {
                return Status.NO_SUCCESS;
            }
            return Status.SUCCESS;
        }

        /// <summary>
        /// Gibt die Anzahl der Bits in den aktuell eingestellten Farbaufnahmemodus für ein Pixel.
        /// </summary>
        /// <param name="bpp">Bits per Pixel</param>
        public Status GetBitsPerPixel(out int bpp)
        {
            Status e = Status.SUCCESS;
            ColorMode mode;

            // The status of the mode query is ignored.
            this.Get(out mode);

            // Modes not listed in the switch leave bpp at 0 while the status is still SUCCESS.
            bpp = 0;

            switch (mode)
            {
                case ColorMode.MONO8:
                case ColorMode.BAYER_RG8:
                    bpp = 8;
                    break;

                case ColorMode.MONO12:
                case ColorMode.BAYER_RG12:
                    bpp = 12;
                    break;

                // 32 bits per pixel
                case ColorMode.RGB10V2_PACKED:
                case ColorMode.BGR10V2_PACKED:
                case ColorMode.BGRA8_PACKED:
                case ColorMode.BGRY8_PACKED:
                case ColorMode.RGBA8_PACKED:
                case ColorMode.RGBY8_PACKED:
                    bpp = 32;
                    break;

                // 24 bits per pixel
                case ColorMode.RGB8_PACKED:
                case ColorMode.BGR8_PACKED:
                    bpp = 24;
                    break;

                // 15 bits per pixel. 5 bpr, 5 bpg and 5 bpb
                case ColorMode.BGR555_PACKED:
                    bpp = 15;
                    break;

                // 16 bits per pixel. 5 bpr, 6 bpg and 5 bpb
                case ColorMode.BGR565_PACKED:
                    bpp = 16;
                    break;

                case ColorMode.MONO16:
                case ColorMode.BAYER_RG16:
                    bpp = 16;
                    break;
            }

            return e;
        }
    }
}
