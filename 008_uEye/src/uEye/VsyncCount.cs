using System;
using uEye.Interface;
using uEye.Defines;

namespace uEye
{
    /// <summary>
    /// class the returned number of vertical valid frame and vsync phases.
    /// </summary>
    public class VsyncCount
        : IBaseCamera
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VsyncCount"/> class.
        /// </summary>
        /// <param name="hCam">The h cam.</param>
        public VsyncCount(ref Int32 hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VsyncCount"/> class.
        /// </summary>
        public VsyncCount()
            : base()
        {
        }
        /// <summary>
        /// Returns the number of vertical valid frame and vsync phases.
        /// </summary>
        /// <param name="s32Vsync">Receives the number of vsyncs.</param>
        /// <param name="s32Fsync">Receives the number of valid frames in a vsync phase.</param>
        /// <returns>is_GetVsyncCount() return value.</returns>
        public unsafe uEye.Defines.Status Get(out Int32 s32Vsync, out Int32 s32Fsync)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            // The two out integers are pinned and passed to the driver as 64-bit pointers.
            fixed (Int32* temp_s32Vsync = &s32Vsync)
            {
                fixed (Int32* temp_s32Fsync = &s32Fsync)
                {
                    ret = C.GetVsyncCount(m_CameraHandle, (Int64*)temp_s32Vsync, (Int64*)temp_s32Fsync);
                }
            }
            // The driver status is returned as is. The counts are valid only when it reports
            // success.
            return (uEye.Defines.Status)ret;
        }
    }
}
