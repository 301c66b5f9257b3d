using System;

namespace Gardenor.Client.Helper
{
    /// <summary>
    /// A native fitter. The caller allocates the context (SizeOfContext bytes) and passes it in.
    /// </summary>
    public interface IFitter : IDisposable
    {
        /// <summary>
        /// The size in bytes of the context the native side needs.
        /// </summary>
        Int32 SizeOfContext();

        /// <summary>
        /// Sets up the context for the screen, with the camera parameters the readings are made with.
        /// </summary>
        void Initialize(ScreenParam screenParam, CameraParamEdgeCollection cameraParams, IntPtr context);

        /// <summary>
        /// Sets the camera parameters to their defaults for the screen.
        /// </summary>
        void Reset(ScreenParam screenParam, ref CameraParamEdgeCollection cameraParams);

        /// <summary>
        /// Fits the camera parameters to the strokes and writes them to cameraParams.
        /// </summary>
        void Fit(FittingRadians[] fittingRadians, FitUnit[] fitUnits, Byte fitUnitCount, IntPtr context,
            ref CameraParamEdgeCollection cameraParams, StdSendProgressHandler onSendProgress);

        /// <summary>
        /// Writes the points the first count readings give with cameraParams to points (count X_PointD).
        /// </summary>
        void GetFittedPoints(FittingRadians[] fittingRadians, UInt16 count, CameraParamEdgeCollection cameraParams,
            IntPtr context, IntPtr points);

        /// <summary>
        /// Makes the readings of one frame of codes and hands each to onFrameData.
        /// </summary>
        void PreCalculate(CodeCollection codeCollection, StdSendFrameDataHandler onFrameData, IntPtr context);

        /// <summary>
        /// The fit path of the given stroke index (the paths repeat after GetFitPathCount strokes).
        /// </summary>
        FitPath GetFitPath(Int32 index);

        Byte GetFitPathCount();
    }
}
