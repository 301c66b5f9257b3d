using System;
using System.Runtime.InteropServices;

using uEye.Defines;

namespace uEye 
{
    /// <summary>
    /// Wraps the native image stabilization call; every operation returns the driver status cast to
    /// Status.
    /// </summary>
    public class ImageStabilization : IBaseCamera 
    {

        public ImageStabilization(ref Int32 hCam) : base(ref hCam) { }
        public ImageStabilization() { }


        #region Enable/Disable image stabilization
        /// <summary>
        /// Enable/Disable image stabilization of displayed images.
        /// </summary>
        /// <param name="bEnable">true/1: enabled, false/0: disabled</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status SetEnable(bool bEnable)
        {
	        // Stays NO_SUCCESS only until the driver call overwrites it.
	        int nRet = (int)Status.NO_SUCCESS;
            int nEnable = 0;
            uint nMode = 0;

	        // The driver takes the command code, not a flag: 2 switches on, 1 switches off.
	        if(bEnable)
	        {
		        nMode = 2;	/* Enable Image Stabilization */
	        }
	        else
	        {
		        nMode = 1;	/* Disable Image Stabilization */
	        }
 
            // nEnable is passed only because the call needs a parameter pointer and size; its
            // value is never read back.
            nRet = uEye.Interface.C.ImageStabilization(m_CameraHandle, nMode, &nEnable, (uint)Marshal.SizeOf(nEnable));
	        return (Status)nRet;
        }


        /// <summary>
        /// Get the current enable-state of image stabilization.
        /// </summary>
        /// <param name="bEnable">return value of enable state (true/false)</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status GetEnable(out bool bEnable)
        {
            int nRet = (int)Status.NO_SUCCESS;
            uint nMode = 0;

            bEnable = false;

            // Command 3 reads the state into nMode; 1 means enabled and any other value reads as
            // disabled.
            nRet = uEye.Interface.C.ImageStabilization(m_CameraHandle, 3u, &nMode, (uint)Marshal.SizeOf(nMode));
	        // On a failed call bEnable stays false, so the property cannot tell "off" from
	        // "error".
	        if((nRet == (int)Status.SUCCESS) && (nMode == 1))
	        {
		        bEnable = true;
	        }
	        return (Status)nRet;
        }


        /// <summary>
        /// [get/set] enable/disable image stabilization
        /// </summary>
        public bool Enabled
        {
            // Ignores the status; a failed read returns false.
            get
            {
                bool bEnable;
                GetEnable(out bEnable);
                return bEnable;
            }
            // Ignores the status, so a rejected set is silent.
            set
            {
                SetEnable(value);
            }
        }
        #endregion


        #region Get supported image stabilization
        /// <summary>
        /// Get if image stabilization is supported.
        /// </summary>
        /// <param name="bSupported">return value of support state (true/false)</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status GetSupported(out bool bSupported)
        {
            int nRet = (int)Status.NO_SUCCESS;
            uint nMode = 0;

            bSupported = false;

            // Command 0 asks for support; only a reply of exactly 1 counts as supported.
            nRet = uEye.Interface.C.ImageStabilization(m_CameraHandle, 0u, &nMode, (uint)Marshal.SizeOf(nMode));
            if((nRet == (int)Status.SUCCESS) && (nMode == 1))
            {
                bSupported = true;
            }
            return (Status)nRet;
        }


        /// <summary>
        /// [get] Read if image stabilization is supported.
        /// </summary>
        public bool Supported
        {
            // Returns false on both "unsupported" and a failed query.
            get
            {
                bool bSupported;
                GetSupported(out bSupported);
                return bSupported;
            }
        }
        #endregion
    }
}
