using System;
using System.Runtime.InteropServices;

namespace Durian.Interop.PointCalibration
{
    /// <summary>
    /// P/Invoke entry points of the native point calibration module, Cdecl. Each output call
    /// returns a pointer into the module's own result for one camera (or one row), valid until
    /// the next calibration.
    /// </summary>
    public static class PointCalibrationInterop
    {
        #region Safe functions

        [DllImport("NW_PointCalibration.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr pxi_otm_cali_output_boundary(int cameraIndex);

        [DllImport("NW_PointCalibration.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int pxi_otm_cali_output_threshold(int cameraIndex);

        [DllImport("NW_PointCalibration.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr pxi_otm_cali_output_projection(int cameraIndex);

        [DllImport("NW_PointCalibration.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr pxi_otm_cali_output_position(int cameraIndex);

        [DllImport("NW_PointCalibration.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr pxi_otm_cali_output_position2(int cameraIndex);

        /// <summary>
        /// Two rows per camera: row cameraIndex * 2 + i.
        /// </summary>
        [DllImport("NW_PointCalibration.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr pxi_otm_cali_output_coefficient1(int row);

        [DllImport("NW_PointCalibration.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr pxi_otm_cali_output_coefficient2(int cameraIndex);

        [DllImport("NW_PointCalibration.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr pxi_otm_cali_output_coefferrorx(int cameraIndex);

        [DllImport("NW_PointCalibration.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr pxi_otm_cali_output_coefferrory(int cameraIndex);

        #endregion Safe functions

        #region Input functions

        /// <summary>
        /// Starts a calibration: the sensor size, the jig radius, and per camera its position
        /// (x, y) and aperture (first, last pixel), NumberOfCameras pairs each.
        /// </summary>
        [DllImport("NW_PointCalibration.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void pxi_otm_cali_input(int width, int height, double jigRadius, double[] position, UInt16[] aperture);

        /// <summary>
        /// One pin of the jig: where the pin is and where it was touched.
        /// </summary>
        [DllImport("NW_PointCalibration.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void pxi_otm_cali_input_pin(int pinIndex, double pinX, double pinY, double touchX, double touchY);

        /// <summary>
        /// Fits the cameras to the pins given; the outputs are ready when it returns OutputReady.
        /// </summary>
        [DllImport("NW_PointCalibration.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern PointCalibrationState pxi_otm_cali_run(int pinCount);

        #endregion Input functions
    }
}
