using System;

using uEye.Defines;

namespace uEye
{
    /// <summary>
    /// Wraps SetBlCompensation, which returns its result directly rather than through a pointer, so
    /// the getters read the value from the return code.
    /// </summary>
    public class BlackLevel : IBaseCamera
    {
        public BlackLevel(ref Int32 hCam) : base(ref hCam) { }
        public BlackLevel() { }

        #region Mode
        /// <summary>
        /// Set the black level mode.
        /// This function is used to select black level mode what will be used for real-time automatic black level control.
        /// </summary>
        /// <param name="s32Mode">value of the black level mode</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status Set(int s32Mode)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // The -1 offset and 0 third argument leave the offset alone when only the mode is set.
            nRet = uEye.Interface.C.SetBlCompensation(m_CameraHandle, s32Mode, -1, 0);

            return (Status)nRet;
        }

        /// <summary>
        /// Set the black level mode.
        /// This function is used to select black level mode what will be used for real-time automatic black level control.
        /// </summary>
        /// <param name="mode">value of the black level mode</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status Set(BlackLevelMode mode)
        {
            // Passes the enum's integer value unchanged.
            return Set((int)mode); ;
        }

        /// <summary>
        /// Get the current black level mode.
        /// This function is used to check black level mode that is currently used for real-time automatic black level control.
        /// </summary>
        /// <param name="s32Mode">returns the current black level mode</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status Get(out int s32Mode)
        {
            // The driver returns the mode itself rather than a status, so the method reports
            // SUCCESS.
            int nRet = (int)Status.SUCCESS;

            // Command 32768 makes the driver return the current mode as the function result.
            s32Mode = uEye.Interface.C.SetBlCompensation(m_CameraHandle, 32768, -1, 0);

            return (Status)nRet;
        }

        /// <summary>
        /// Get the current black level mode.
        /// This function is used to check black level mode that is currently used for real-time automatic black level control.
        /// </summary>
        /// <param name="mode">returns the current black level mode</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status Get(out BlackLevelMode mode)
        {
            // Wraps the int overload; mode stays Invalid unless that overload reports SUCCESS.
            Status nRet = Status.SUCCESS;

            int nMode = 0;
            mode = BlackLevelMode.Invalid;
            nRet = Get(out nMode);

            if (nRet == Status.SUCCESS)
            {
                // The raw number is cast without range checks, so an unknown driver value yields
                // an unnamed enum value.
                mode = (BlackLevelMode)nMode;
            }

            return nRet;
        }

        /// <summary>
        /// Get the black level mode with which the camera will start.
        /// </summary>
        /// <param name="s32Mode">returns the black level mode with which the camera will start</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status GetDefault(out int s32Mode)
        {
            int nRet = (int)Status.SUCCESS;

            // Command 32770 returns the start-up mode as the function result.
            s32Mode = uEye.Interface.C.SetBlCompensation(m_CameraHandle, 32770, -1, 0);
            
            return (Status)nRet;
        }

        /// <summary>
        /// Get the black level mode with which the camera will start.
        /// </summary>
        /// <param name="mode">returns the black level mode with which the camera will start</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status GetDefault(out BlackLevelMode mode)
        {
            // Same pattern as Get: mode stays Invalid unless the int overload reports SUCCESS.
            Status nRet = Status.SUCCESS;

            int nMode = 0;
            mode = BlackLevelMode.Invalid;
            nRet = GetDefault(out nMode);

            if (nRet == Status.SUCCESS)
            {
                mode = (BlackLevelMode)nMode;
            }

            return nRet;
        }

        /// <summary>
        /// Query the supported black level modes.
        /// </summary>
        /// <param name="bSupported">return value if black level mode is supported (true/false)</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status GetSupported(out bool bSupported)
        {
            // As in Get, the driver returns the value itself rather than a status, so the method
            // reports SUCCESS.
            int nRet = (int)Status.SUCCESS;
            int nSupported = 0;

            // Command 32772 returns the supported-mode mask; the mode counts as supported when
            // the mask holds 1.
            nSupported = uEye.Interface.C.SetBlCompensation(m_CameraHandle, 32772, -1, 0);

            if ((nSupported & 1) == 1)
            {
                bSupported = true;
            }
            else
            {
                bSupported = false;
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Query the supported black level modes.
        /// </summary>
        /// <param name="s32Mode">returns the currently set mode</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status GetSupported(out int s32Mode)
        {
            int nRet = (int)Status.SUCCESS;

            // Returns the raw value of command 32772, the same query GetSupported(out bool)
            // tests for 1.
            s32Mode = uEye.Interface.C.SetBlCompensation(m_CameraHandle, 32772, -1, 0);

            return (Status)nRet;
        }

        /// <summary>
        /// Query the supported black level modes.
        /// </summary>
        /// <param name="mode">returns the currently set mode</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status GetSupported(out BlackLevelMode mode)
        {
            // Mode stays Invalid unless the int overload reports SUCCESS.
            Status nRet = Status.SUCCESS;

            int nMode = 0;
            mode = BlackLevelMode.Invalid;
            nRet = GetSupported(out nMode);

            if (nRet == Status.SUCCESS)
            {
                mode = (BlackLevelMode)nMode;
            }

            return nRet;
        }
        #endregion


        #region Offset

        /// <summary>
        /// Set the black level offset value.
        /// This function is used to set the black level offset value if black level offset mode is DISABLE.
        /// This function can be used to control camera black level of the resulting image manually.
        /// </summary>
        /// <param name="s32Offset">value of the black level</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status SetOffset(int s32Offset)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 1 sets the offset; here the offset rides in the second argument instead of
            // -1.
            nRet = uEye.Interface.C.SetBlCompensation(m_CameraHandle, 1, s32Offset, 0);

            return (Status)nRet;
        }

        /// <summary>
        /// Get the black level offset.
        /// </summary>
        /// <param name="s32Offset">returns the current black level offset value</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status GetOffset(out int s32Offset)
        {
            int nRet = (int)Status.SUCCESS;

            // Command 32769 returns the current offset as the function result.
            s32Offset = uEye.Interface.C.SetBlCompensation(m_CameraHandle, 32769, -1, 0);

            return (Status)nRet;
        }

        /// <summary>
        /// Get the valid offset range (minimum, maximum and increment) that can be configured as black level offset. 
        /// </summary>
        /// <param name="s32Min">returns the minimal black level</param>
        /// <param name="s32Max">returns the maximal black level</param>
        /// <param name="s32Inc">returns the incremental steps between minimum and maximum black level</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status GetOffsetRange(out int s32Min, out int s32Max, out int s32Inc)
        {
            // The range comes from these fixed values, not from the driver: 0 to 255 in steps of
            // 1.
            int nRet = (int)Status.SUCCESS;

            // No driver call is made, so the same numbers are returned for every camera.
            s32Min = 0;
            s32Max = 255;
            s32Inc = 1;

            return (Status)nRet;
        }

        /// <summary>
        /// Get the valid offset range (minimum, maximum and increment) that can be configured as black level offset. 
        /// </summary>
        /// <param name="range">with Minimum, Maximum and Increment values</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status GetOffsetRange(out Types.Range<int> range)
        {
            // Fills the range only when the three-value overload succeeds; it stays empty
            // otherwise.
            Status nRet = Status.SUCCESS;

            int s32Min;
            int s32Max;
            int s32Inc = 0;

            range = new Types.Range<int>();
            nRet = GetOffsetRange(out s32Min, out s32Max, out s32Inc);

            if (nRet == Status.SUCCESS)
            {
                range.Minimum = s32Min;
                range.Maximum = s32Max;
                range.Increment = s32Inc;
            }

            return nRet;
        }

        /// <summary>
        /// Get the default value of the black level offset.
        /// This function is used to get the black level offset value with which the camera will start.
        /// </summary>
        /// <param name="s32Offset">return the default black level offset</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status GetDefaultOffset(out int s32Offset)
        {
            int nRet = (int)Status.SUCCESS;

            // Command 32771 returns the default offset as the function result.
            s32Offset = uEye.Interface.C.SetBlCompensation(m_CameraHandle, 32771, -1, 0);

            return (Status)nRet;
        }

        /// <summary>
        /// Checks if there is a capability that can be configured as black level offset.
        /// </summary>
        /// <param name="bSupported">if black level offset supported (true/false)</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status GetSupportedOffset(out bool bSupported)
        {
            int nRet = (int)Status.SUCCESS;

            int nSupported = 0;

            // Uses the same query code as mode support, but offset support is read from the 32 in
            // the mask.
            nSupported = uEye.Interface.C.SetBlCompensation(m_CameraHandle, 32772, -1, 0);
            // Other bits, such as 1 in 33, do not affect the result.
            if ((nSupported & 32) == 32)
            {
                bSupported = true;
            }
            else
            {
                bSupported = false;
            }

            return (Status)nRet;
        }
        #endregion
    }
}
