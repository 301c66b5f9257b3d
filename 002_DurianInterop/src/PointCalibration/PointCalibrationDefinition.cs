namespace Durian.Interop.PointCalibration
{
    /// <summary>
    /// Definition class for Point calibration
    /// </summary>
    public class PointCalibrationDefinition
    {
        /// <summary>
        /// Represents the number of cameras.
        /// </summary>
        public const int NumberOfCameras = 2;

        /// <summary>
        /// Represents the number of polynomials.
        /// </summary>
        public const int NumberOfPolynomial = 6;
    }
}
