namespace Durian.Interop.PointCalibration
{
    /// <summary>
    /// Point calibration edge class.
    /// </summary>
    public class PointCalibrationEdge
    {
        /// <summary>
        /// Gets the edge of left side.
        /// </summary>
        public double Left { get; private set; }

        /// <summary>
        /// Gets the edge of right side.
        /// </summary>
        public double Right { get; private set; }

        /// <summary>
        /// Gets the edge of center.
        /// </summary>
        public double Center { get; private set; }

        /// <summary>
        /// Constructor of point calibration edge.
        /// </summary>
        /// <param name="left">The edge of left side.</param>
        /// <param name="right">The edge of right side.</param>
        /// <param name="center">The edge of center.</param>
        public PointCalibrationEdge(
            double left, 
            double right, 
            double center)
        {
            // Stores the three edge positions as given; no ordering between left, center and right
            // is checked.
            Left = left;
            Right = right;
            Center = center;
        }
    }
}
