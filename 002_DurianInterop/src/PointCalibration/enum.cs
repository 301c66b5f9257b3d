/*
 * Three enumerations for point calibration: pin layouts, pin states and overall calibration state.
 * None sets explicit values, so each member's value is its zero-based position.
 */
namespace Durian.Interop.PointCalibration
{
    public enum PointCalibrationPinLayoutType
    {
        PinLayout_16pt_Ver1,
        PinLayout_16pt_Ver2,
        PinLayout_18pt_Ver1,
        PinLayout_20pt_Ver1,
        PinLayout_20pt_Ver2,
        PinLayout_22pt_Ver1,
        PinLayout_22pt_Ver2,
        PinLayout_22pt_Ver3,
        PinLayout_25pt_Ver1,
        PinLayout_25pt_Ver2,
        PinLayout_25pt_Ver3,
        PinLayout_29pt_Ver1,
        PinLayout_29pt_Ver2,
        PinLayout_29pt_Ver3,
        /// <summary>
        /// This member has value 14, and adding a layout above it would change that number.
        /// </summary>
        PinLayout_XML_File,
    };

    public enum PointCalibrationPinState
    {
        Init,
        Current,
        Ready,
    };

    public enum PointCalibrationState
    {
        EdgeCollecting,
        PinSwitch,
        OutputReady,
        OutputFailure,
    };
}
