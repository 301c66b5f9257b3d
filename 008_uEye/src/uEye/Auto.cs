using System;
using System.Runtime.InteropServices;
using uEye.Defines;

namespace uEye
{
    /// <summary>
    /// Wraps the native focus call for autofocus on and off, support and distance.
    /// </summary>
    public class Auto : IBaseCamera 
    {
        public Auto(ref Int32 hCam) : base(ref hCam) { }
        public Auto() { }
        

        #region Start/Stop automatic focussing
        /// <summary>
        /// Start/Stop automatic focussing (autofocus).
        /// </summary>
        /// <param name="bEnable">true/1: enabled, false/0: disabled</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public unsafe Status SetEnable(bool bEnable)
        {
            int nRet = (int)Status.NO_SUCCESS;
            int bValue = 0;

            uint nMode = 0;
            // Command 2 turns autofocus on and 1 turns it off; bValue only fills the required
            // parameter slot.
            if (bEnable) nMode = 2; else nMode = 1;

            nRet = uEye.Interface.C.Focus(m_CameraHandle, nMode, &bValue, (uint)Marshal.SizeOf(bValue));
            return (Status)nRet;
        }

        /// <summary>
        /// Get the current autofocus state.
        /// </summary>
        /// <param name="bEnable">[out] true/false: enabled / disabled</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public unsafe Status GetEnable(out bool bEnable)
        {
            int nRet = (int)Status.NO_SUCCESS;
            uint bValue = 0;

            // Command 3 reads the state; only 1 counts as enabled.
            nRet = uEye.Interface.C.Focus(m_CameraHandle, 3u, &bValue, (uint)Marshal.SizeOf(bValue));
            // The state is read even when the call fails; bValue then stays 0 and reports
            // disabled.
            if (bValue == 1) bEnable = true; else bEnable = false;

            return (Status)nRet;
        }

        /// <summary>
        /// [get|set] enabled / disabled
        /// </summary>
        public bool Enabled
        {
            // Status ignored; an error reads as disabled.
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


        #region Get if device supports autofocus.
        /// <summary>
        /// Gets if the device supports autofocus.
        /// </summary>
        /// <param name="bSupported">True if camera supports AF. Otherwise it will be false.</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public unsafe Status GetSupported(out bool bSupported)
        {
            int nRet = (int)Status.NO_SUCCESS;
            uint bValue = 0;

            bSupported = false;

            // Command 0 asks for autofocus support; a failed call leaves false.
            nRet = uEye.Interface.C.Focus(m_CameraHandle, 0u, &bValue, (uint)Marshal.SizeOf(bValue));
            if ((nRet == (int)Status.SUCCESS) && (bValue == 1)) bSupported = true;

            return (Status)nRet;
        }

        /// <summary>
        /// [get] Read if camera supports AF.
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
        

        #region Object Distance
        /// <summary>
        /// Gets the distance the camera is automatically focusing on.
        /// </summary>
        /// <param name="u32Value">Variable that receives the current focus object distance.</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public unsafe Status GetObjectDistance(out uint u32Value)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 6 reads the autofocus object distance into the caller's variable.
            fixed (uint* pu32 = &u32Value)
            nRet = uEye.Interface.C.Focus(m_CameraHandle, 6u, pu32, (uint)Marshal.SizeOf(u32Value));

            return (Status)nRet;
        }
        #endregion
    }
}
