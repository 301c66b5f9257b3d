using System;
using System.Runtime.InteropServices;

using uEye.Defines;

namespace uEye
{
    /// <summary>
    /// Wraps the native scene preset call; the numeric and SceneMode overloads share the same
    /// command codes.
    /// </summary>
    public class ScenePreset : IBaseCamera
    {
        public ScenePreset(ref Int32 hCam) : base(ref hCam) { }
        public ScenePreset() {}

        /// <summary>
        /// Set the camera's internal scene mode to optimize the camera parameters for specific environment.
        /// </summary>
        /// <param name="u32Mode">Value of the scene preset mode. Refer to is_ScenePreset() for valid parameters.</param>
        public unsafe Status Set(uint u32Mode)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 2 sets the mode; the local copy of the argument is the buffer.
            nRet = uEye.Interface.C.ScenePreset(m_CameraHandle, 2u, &u32Mode, (uint)Marshal.SizeOf(u32Mode));

            return (Status)nRet;
        }

        /// <summary>
        /// Set the camera's internal scene mode to optimize the camera parameters for specific environment.
        /// </summary>
        /// <param name="mode">Value of the scene preset mode.</param>
        public Status Set(SceneMode mode)
        {
            // Convert.ToUInt32 throws OverflowException if the enum's underlying value is
            // negative.
            return Set(System.Convert.ToUInt32(mode));
        }

        /// <summary>
        /// This function gets the current internal scene mode.
        /// </summary>
        /// <param name="u32Mode">Variable that receives the current scene preset mode.</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status Get(out uint u32Mode)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // The out parameter is pinned so the driver can write into it; command 3 reads the
            // current mode.
            fixed (uint* pu32 = &u32Mode)
            nRet = uEye.Interface.C.ScenePreset(m_CameraHandle, 3u, pu32, (uint)Marshal.SizeOf(u32Mode));

            return (Status)nRet;
        }

        /// <summary>
        /// This function gets the current internal scene mode.
        /// </summary>
        /// <param name="mode">Variable that receives the current scene preset mode.</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status Get(out SceneMode mode)
        {
            // Mode stays Invalid unless the read succeeds.
            Status nRet = Status.SUCCESS;

            uint nMode = 0;
            mode = SceneMode.Invalid;
            nRet = Get(out nMode);

            if (nRet == Status.SUCCESS)
            {
                // Casts through int, so values above int.MaxValue wrap to negative enum values.
                mode = (SceneMode)(int)nMode;
            }

            return nRet;
        }

        /// <summary>
        /// This function returns the scene mode which is applied 
        /// when starting uEye UserLayer Library 3 for the first time or after reseting the camera settings.
        /// </summary>
        /// <param name="u32Mode">Returns the scene mode which is set during UserLayer startup.</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status GetDefault(out uint u32Mode)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 4 reads the mode applied at start-up or after a reset.
            fixed (uint* pu32 = &u32Mode)
            nRet = uEye.Interface.C.ScenePreset(m_CameraHandle, 4u, pu32, (uint)Marshal.SizeOf(u32Mode));

            return (Status)nRet;
        }

        /// <summary>
        /// This function returns the scene mode which is applied 
        /// when starting uEye UserLayer Library 3 for the first time or after reseting the camera settings.
        /// </summary>
        /// <param name="mode">Returns the scene mode which is set during UserLayer startup.</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status GetDefault(out SceneMode mode)
        {
            Status nRet = Status.SUCCESS;

            uint nMode = 0;
            mode = SceneMode.Invalid;
            // Mode stays Invalid unless the read succeeds.
            nRet = GetDefault(out nMode);

            if (nRet == Status.SUCCESS)
            {
                mode = (SceneMode)(int)nMode;
            }

            return nRet;
        }

        /// <summary>
        /// Returns the supported scene modes as bitfield.
        /// </summary>
        /// <param name="u32Mode">Variable that receives the supported scene modes.</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public unsafe Status GetSupported(out uint u32Mode)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 1 returns a bitfield of all supported modes, not a single mode.
            fixed (uint* pu32 = &u32Mode)
            nRet = uEye.Interface.C.ScenePreset(m_CameraHandle, 1u, pu32, (uint)Marshal.SizeOf(u32Mode));

            return (Status)nRet;
        }

        /// <summary>
        /// Returns the supported scene modes as bitfield.
        /// </summary>
        /// <param name="mode">Variable that receives the supported scene modes.</param>
        /// <returns>if successful, return no error - otherwise return the specific error</returns>
        public Status GetSupported(out SceneMode mode)
        {
            Status nRet = Status.SUCCESS;

            uint nMode = 0;
            mode = SceneMode.Invalid;
            // The result may combine several flags, so it can match no single named SceneMode.
            nRet = GetSupported(out nMode);

            if (nRet == Status.SUCCESS)
            {
                mode = (SceneMode)((int)nMode);
            }

            return nRet;
        }

        /// <summary>
        /// Checks if the requested SceneMode is supported.
        /// </summary>
        /// <param name="mode">Scene Mode to check</param>
        /// <returns>True or false</returns>
        public bool IsSupported(SceneMode mode)
        {
            // Returns false when the query fails as well as when the mode is unsupported.
            Status nRet = Status.SUCCESS;
            bool bRet = false;

            SceneMode curmode;
            nRet = GetSupported(out curmode);

            if (nRet == Status.SUCCESS)
            {
                // All bits of mode must be set; for example supported 0b0110 and mode 0b0010 gives
                // true, and a mode of 0 always gives true.
                bRet = (curmode & mode) == mode;
            }

            return bRet;
        }

    }
}
