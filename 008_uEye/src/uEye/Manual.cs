using System;
using System.Runtime.InteropServices;

using uEye.Defines;

namespace uEye
{
    /// <summary>
    /// Wraps the native focus call for manual focus distances.
    /// </summary>
    public partial class Manual : IBaseCamera 
    {
        public Manual(ref Int32 hCam) : base(ref hCam) { }
        public Manual() { }

        #region Set/Get manual focus
        /// <summary>
        /// You can use this function to set the distance the camera will focus to. 
        /// This will automatically set UEYE_FOCUS_CMD_SET_MODE_MANUAL, so no further action is required. 
        /// </summary>
        /// <param name="u32Value">Parameter that is used to set the focus object distance in [mm]. Refer to is_Focus() for valid parameters.</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public unsafe Status Set(uint u32Value)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 7 sets the distance in mm; its own comment says this also switches focus to
            // manual mode.
            nRet = uEye.Interface.C.Focus(m_CameraHandle, 7u, &u32Value, (uint)Marshal.SizeOf(u32Value));

            return (Status)nRet;
        }

        /// <summary>
        /// This command gets the currently manually set distance the camera is focussing on.
        /// </summary>
        /// <param name="u32Value">Variable that receives the current focus object distance in [mm].</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public unsafe Status Get(out uint u32Value)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 8 reads the manually set distance in mm.
            fixed (uint* pu32 = &u32Value)
            nRet = uEye.Interface.C.Focus(m_CameraHandle, 8u, pu32, (uint)Marshal.SizeOf(u32Value));

            return (Status)nRet;
        }

        /// <summary>
        /// Get the valid object distance range in [mm] the camera can manually focus to.
        /// </summary>
        /// <param name="range">returns the manually range of valid object distance</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public Status GetRange(out Types.Range<uint> range)
        {
            // The range stays zeroed unless the three-value overload succeeds.
            Status nRet = Status.SUCCESS;
            range = new Types.Range<uint>();

            uint Minimum, Maximum, Increment;

            // Calls the three-out-value overload of GetRange, which is declared in another part of
            // this partial class.
            nRet = GetRange(out Minimum, out Maximum, out Increment);
            if (nRet == Status.SUCCESS)
            {
                range.Maximum = Maximum;
                range.Minimum = Minimum;
                range.Increment = Increment;
            }

            return nRet;
        }
        #endregion

    }
}
