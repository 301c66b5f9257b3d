using System;
using System.Runtime.InteropServices;

namespace Durian.Interop.PointCalibration
{
    /// <summary>
    /// Point calibration output class.
    /// </summary>
    public class PointCalibrationOutput
    {
        /// <summary>
        /// Gets the boundary array.
        /// </summary>
        public int[] Boundary { get; private set; }

        /// <summary>
        /// Gets the threshold of point calibration.
        /// </summary>
        public int Threshold { get; private set; }

        /// <summary>
        /// Gets the projection array.
        /// </summary>
        public double[] Projection { get; private set; }

        /// <summary>
        /// Gets the position array.
        /// </summary>
        public double[] Position { get; private set; }

        /// <summary>
        /// Gets the position 2 array.
        /// </summary>
        public double[] Position2 { get; private set; }

        /// <summary>
        /// Gets the first coefficient array.
        /// </summary>
        public double[][] Coefficient1 { get; private set; }

        /// <summary>
        /// Gets the second coefficient array.
        /// </summary>
        public double[] Coefficient2 { get; private set; }

        /// <summary>
        /// Gets the coefficient error array of X-axis.
        /// </summary>
        public double[] CoefficientErrorX { get; private set; }

        /// <summary>
        /// Gets the coefficient error array of Y-axis.
        /// </summary>
        public double[] CoefficientErrorY { get; private set; }

        /// <summary>
        /// Constructor of point calibration output.
        /// </summary>
        /// <param name="cameraIndex">The index of camera.</param>
        /// <param name="pinCount">The number of pin.</param>
        public PointCalibrationOutput(int cameraIndex, int pinCount)
        {
            // Every buffer below is copied out of native memory right away, so the object keeps
            // its values even after the native output changes.
            Boundary = new int[2];
            // Reads the native calibration output for one camera; the native result must already
            // be computed, since the pointers are copied from without any check.
            IntPtr pBoundary = PointCalibrationInterop.pxi_otm_cali_output_boundary(cameraIndex);
            Marshal.Copy(pBoundary, Boundary, 0, Boundary.Length);

            Threshold = PointCalibrationInterop.pxi_otm_cali_output_threshold(cameraIndex);

            Projection = new double[2];
            IntPtr pProjection = PointCalibrationInterop.pxi_otm_cali_output_projection(cameraIndex);
            Marshal.Copy(pProjection, Projection, 0, Projection.Length);

            Position = new double[2];
            IntPtr pPosition = PointCalibrationInterop.pxi_otm_cali_output_position(cameraIndex);
            Marshal.Copy(pPosition, Position, 0, Position.Length);

            Position2 = new double[2];
            pPosition = PointCalibrationInterop.pxi_otm_cali_output_position2(cameraIndex);
            Marshal.Copy(pPosition, Position2, 0, Position2.Length);

            Coefficient1 = new double[2][];
            for (int i = 0; i < Coefficient1.Length; i++)
            {
                Coefficient1[i] = new double[6];
                // Coefficient1 is stored two rows per camera in the native output, so camera 1
                // reads rows 2 and 3.
                IntPtr pCoefficient1 = PointCalibrationInterop.pxi_otm_cali_output_coefficient1(cameraIndex * 2 + i);
                Marshal.Copy(pCoefficient1, Coefficient1[i], 0, Coefficient1[i].Length);
            }

            Coefficient2 = new double[6];
            IntPtr pCoefficient2 = PointCalibrationInterop.pxi_otm_cali_output_coefficient2(cameraIndex);
            Marshal.Copy(pCoefficient2, Coefficient2, 0, Coefficient2.Length);

            // The native error arrays must hold at least pinCount doubles, because Marshal.Copy
            // reads exactly that many; a pinCount of 0 gives empty arrays.
            CoefficientErrorX = new double[pinCount];
            IntPtr pCoefficientErrorX = PointCalibrationInterop.pxi_otm_cali_output_coefferrorx(cameraIndex);
            Marshal.Copy(pCoefficientErrorX, CoefficientErrorX, 0, CoefficientErrorX.Length);

            CoefficientErrorY = new double[pinCount];
            IntPtr pCoefficientErrorY = PointCalibrationInterop.pxi_otm_cali_output_coefferrory(cameraIndex);
            Marshal.Copy(pCoefficientErrorY, CoefficientErrorY, 0, CoefficientErrorY.Length);
        }
    }
}
