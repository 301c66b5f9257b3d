using System;

using uEye.Defines;

namespace uEye
{
    /// <summary>
    /// Schnittstellendefinition für die Kontrolle der Sensoren Farbtiefe.
    /// </summary>
    public class ColorDepth : IBaseCamera
    {
        /// <summary>
        /// Schnittstellendefinition für die Kontrolle der Sensoren Farbtiefe.
        /// </summary>
        /// <param name="hCam">Kamerahandle</param>
        public ColorDepth(ref Int32 hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        /// Schnittstellen Default-Konstruktur.
        /// </summary>
        public ColorDepth()
        {
        }

        /// <summary>
        /// Ruft zurück, für die Kamera, die Farbtiefe.
        /// </summary>
        /// <param name="s32Col">Farbtiefe der Kamera</param>
        /// <param name="colorMode">Farbaufnahmemodus der Kamera</param>
        public Status Get(out Int32 s32Col, out ColorMode colorMode)
        {
            Status retVal = Status.SUCCESS;
            Int32 colmode = 0;

            // BGRA8_PACKED is left in colorMode when the query fails.
            colorMode = ColorMode.BGRA8_PACKED;

            retVal = Get(out s32Col, out colmode);

            if (retVal == Status.SUCCESS)
            {
                colorMode = (ColorMode)colmode;
            }

            return retVal;
        }

        /// <summary>
        /// Ruft zurück, für die Kamera, die Farbtiefe.
        /// </summary>
        /// <param name="s32ColDepth">Farbtiefe der Kamera zurückgegeben</param>
        /// <param name="s32ColMode">Zeiger zu einem Int, die Farbkombination zurückgegeben werden, das muss nicht umgewandelt</param>
        public unsafe Status Get(out Int32 s32ColDepth, out Int32 s32ColMode)
        {
            int nRet = 0;

            // Both out parameters are pinned so the native call writes straight into them.
            fixed (Int32* x = &s32ColDepth)
            {
                fixed (Int32* y = &s32ColMode)
                {
                    nRet = uEye.Interface.C.GetColorDepth(m_CameraHandle, x, y);
                }
            }

            return (Status)nRet;
        }

    }
}
