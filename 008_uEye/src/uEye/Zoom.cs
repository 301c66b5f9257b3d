using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using uEye.Defines;

namespace uEye
{
    /// <summary>
    /// Wraps the native zoom call; factors are passed as doubles.
    /// </summary>
    public class Zoom : IBaseCamera
    {
        public Zoom(ref Int32 hCam) : base(ref hCam) { }
        public Zoom() { }

        #region Set/Get Zoom
        /// <summary>
        /// Changes the zoom factor.
        /// </summary>
        /// <param name="f64Factor">Parameter that is used to Set the Zoom value. Refer to is_Zoom() for valid parameters.</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public unsafe Status Set(double f64Factor)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 3 sets the factor; the size passed is 8 bytes for a double.
            nRet = uEye.Interface.C.Zoom(m_CameraHandle, 3u, &f64Factor, (uint)Marshal.SizeOf(f64Factor));

            return (Status)nRet;
        }

        /// <summary>
        /// This command gets the current zoom factor setting.
        /// </summary>
        /// <param name="f64Factor">Variable that receives the current zoom factor setting.</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public unsafe Status Get(out double f64Factor)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // The double is pinned so the driver can write into it; command 4 reads the current
            // factor.
            fixed (double* pf64 = &f64Factor)
            nRet = uEye.Interface.C.Zoom(m_CameraHandle, 4u, pf64, (uint)Marshal.SizeOf(f64Factor));

            return (Status)nRet;
        }
        #endregion


        #region Get Supported Modes
        /// <summary>
        /// Check if the camera is using a generic zoom mode or a lens that supports discrete zoom step
        /// </summary>
        /// <param name="bSupported">Variable that receives the current zoom mode setting, true if zoom factor is discrete.</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public unsafe Status GetSupported(out bool bSupported)
        {
            int nRet = (int)Status.NO_SUCCESS;
            uint bModesSupported = 0;

            bSupported = false;

            // Command 0 returns a bit mask; only bit 0 decides the result, other bits are ignored.
            nRet = uEye.Interface.C.Zoom(m_CameraHandle, 0u, &bModesSupported, (uint)Marshal.SizeOf(bModesSupported));

            if ((nRet == (int)Status.SUCCESS) && ((bModesSupported & 1u) == 1))
            {
                bSupported = true;
            }

            return (Status)nRet;
        }

        /// <summary>
        /// [get] Check if the camera is using a generic zoom mode or a lens that supports discrete zoom step
        /// </summary>
        public bool Supported
        {
            // Returns false on both "no discrete zoom" and a failed query.
            get
            {
                bool bSupported;
                GetSupported(out bSupported);
                return bSupported;
            }
        }
        #endregion


        #region Get List
        /// <summary>
        /// if the camera is using a discrete zoom step, you can use this command to retrieve a list of supported zoom factors.
        /// </summary>
        /// <param name="List">zoom factors array</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public unsafe Status GetList(out double[] List)
        {
            int nRet = (int)Status.NO_SUCCESS;
            uint uiCountElements = 0;
            uint uiSize = 0;
            List = null;

            // Command 1 gets the element count first, so the array can be sized before the list is
            // read.
            nRet = uEye.Interface.C.Zoom(m_CameraHandle, 1u, &uiCountElements, (uint)Marshal.SizeOf(uiCountElements));
            // On failure List stays null.
            if (nRet != (int)Status.SUCCESS) return (Status)nRet;

            // With a count of 0 the array is empty, and pinning it gives a null pointer.
            List = new double[uiCountElements];

            fixed (double* pD = List)
            {
                // 4 * 2 is 8 bytes per double; for example 5 factors give a 40-byte buffer.
                uiSize = (uint)(4 * 2 * uiCountElements);
                // Command 2 fills the pinned array; on failure List keeps zeros.
                nRet = uEye.Interface.C.Zoom(m_CameraHandle, 2u, pD, uiSize);
            }

            return (Status)nRet;
        }
        #endregion
    }
}
