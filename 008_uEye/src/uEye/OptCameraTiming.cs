using System;
using uEye.Interface;
using uEye.Defines;

namespace uEye
{
    /// <summary>
    /// Provides the optimal pixel clock timing for the requested/current framerate
    /// </summary>
    public class OptCameraTiming
        : IBaseCamera
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OptCameraTiming"/> class.
        /// </summary>
        /// <param name="hCam">The h cam.</param>
        public OptCameraTiming(ref Int32 hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="OptCameraTiming"/> class.
        /// </summary>
        public OptCameraTiming()
            : base()
        {
        }

        /// <summary>
        /// Provides the optimal pixel clock timing based on the current image settings.
        /// </summary>
        /// <param name="s32Timeout">Allow timeout (in milliseconds) for the pixel clock calculation to complete,
        /// i.e. the calculation is aborted if its duration would exceed s32Timeout.
        /// Specify 0 as timeout to let the calculation run infinitely.
        /// </param>
        /// <param name="s32MaxPclk">Receives the optimal pixel clock (in MHz).</param>
        /// <param name="f64MaxFramerate">Receives the optimal framerate in frames/sec.</param>
        /// <returns>
        /// is_OptimalCameraTiming() return value
        /// </returns>
        public unsafe Status OptimalCameraTiming(Int32 s32Timeout, out Int32 s32MaxPclk, out double f64MaxFramerate)
        {
            int ret = (int)Status.SUCCESS;
            // The mode is always the current-settings mode, so the result depends on the image
            // settings in effect when this is called.
            Int32 s32ModeID = (int)enumOptCameraTimingMode.OPTCT_CURR_SETTINGS;
            fixed (Int32* pu32MaxPclk = &s32MaxPclk)
            {
                fixed (double* pu64MaxFramerate = &f64MaxFramerate)
                {
                    // Both outputs are pinned for the call. A timeout of 0 lets the calculation
                    // run without a limit.
                    ret = C.SetOptimalCameraTiming(m_CameraHandle, s32ModeID, s32Timeout, pu32MaxPclk, pu64MaxFramerate);
                }
            }
            // The outputs hold whatever the driver wrote. This method does not reset them on
            // failure.
            return (Status)ret;
        }
    }
}
