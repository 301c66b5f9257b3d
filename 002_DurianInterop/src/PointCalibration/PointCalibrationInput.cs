using System;

namespace Durian.Interop.PointCalibration
{
    /// <summary>
    /// Point calibration input class.
    /// </summary>
    public class PointCalibrationInput
    {
        /// <summary>
        /// Gets the width of the sensor.
        /// </summary>
        public int Width { get; private set; }

        /// <summary>
        /// Gets the height of the sensor.
        /// </summary>
        public int Height { get; private set; }

        /// <summary>
        /// Gets the jig radius.
        /// </summary>
        public double JigRadius { get; private set; }

        /// <summary>
        /// Gets the Position array.
        /// </summary>
        public double[][] Position { get; private set; }

        /// <summary>
        /// Gets the Aperture array.
        /// </summary>
        public UInt16[][] Aperture { get; private set; }

        /// <summary>
        /// Constructor of point calibration input.
        /// </summary>
        /// <param name="width">The width of sensor.</param>
        /// <param name="height">The height of sensor.</param>
        /// <param name="jigRadius">The jig radius.</param>
        public PointCalibrationInput(
            int width,
            int height,
            double jigRadius)
        {
            // Position and Aperture get one two-element row per camera, so cameraIndex must lie
            // between 0 and NumberOfCameras - 1.
            this.Width = width;
            this.Height = height;
            this.JigRadius = jigRadius;
            Position = new double[PointCalibrationDefinition.NumberOfCameras][];
            for (int i = 0; i < this.Position.Length; ++i)
            {
                // Row holds x at index 0 and y at index 1.
                Position[i] = new double[2];
            }
            Aperture = new UInt16[PointCalibrationDefinition.NumberOfCameras][];
            for (int i = 0; i < this.Aperture.Length; ++i)
            {
                Aperture[i] = new UInt16[2];
            }
        }

        /// <summary>
        /// Sets the Position array.
        /// </summary>
        /// <param name="cameraIndex">The index of camera.</param>
        /// <param name="x">The x-axis of touch point.</param>
        /// <param name="y">The y-axis of touch point.</param>        
        public void SetPosition(int cameraIndex, double x, double y)
        {
            // An out-of-range cameraIndex throws IndexOutOfRangeException here; nothing is stored
            // in that case.
            Position[cameraIndex][0] = x;
            Position[cameraIndex][1] = y;
        }

        /// <summary>
        /// Sets the aperture array.
        /// </summary>
        /// <param name="cameraIndex">The index of camera.</param>
        /// <param name="aperture0">The first aperture value.</param>
        /// <param name="aperture1">The second aperture value.</param>
        public void SetAperture(int cameraIndex, UInt16 aperture0, UInt16 aperture1)
        {
            // Both aperture values are stored together so a camera's pair never ends up half
            // updated.
            Aperture[cameraIndex][0] = aperture0;
            Aperture[cameraIndex][1] = aperture1;
        }
    }
}
