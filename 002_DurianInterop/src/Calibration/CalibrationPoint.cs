/*
 * Immutable pair of float coordinates: the constructor stores x and y in read-only fields, and the
 * X and Y properties only return them.
 */
namespace Durian.Interop.Calibration
{
    public class CalibrationPoint
    {
        private readonly float _x;
        private readonly float _y;

        public CalibrationPoint(float x, float y)
        {
            _x = x;
            _y = y;
        }

        public float X {
            get {
                return _x;
            }
        }

        public float Y {
            get {
                return _y;
            }
        }
    }
}
