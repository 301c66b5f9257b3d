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
    }
}
