/*
 * Exposes the StdCall exports of MultiCamFitter.dll as an IFitter and raises an
 * InvalidOperationException naming the export whenever one returns zero. The expected order is
 * SizeOfContext, then the caller allocates that many bytes, then Initialize. Initialize keeps the
 * context, which is the one GetFitPath and GetFitPathCount later read. Fit, GetFittedPoints and
 * PreCalculate take their context per call. Camera parameters flow back to the caller only through
 * the ref parameters of Reset and Fit, and Dispose just forgets the context pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardenor.Client.Helper
{
    /// <summary>
    /// The fitter for a frame with other than two cameras, over the native MultiCamFitter.dll. The
    /// context is owned by the caller; the one given to Initialize is kept for the fit path calls.
    /// </summary>
    public sealed class MultiCamFitter : IFitter
    {
        #region DLLImports

        [DllImport("MultiCamFitter.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int SizeOfContext();

        [DllImport("MultiCamFitter.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int Initialize(ref ScreenParam screenParam, ref CameraParamEdgeCollection cameraParams, IntPtr context);

        [DllImport("MultiCamFitter.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int Reset(ref ScreenParam screenParam, ref CameraParamEdgeCollection cameraParams);

        [DllImport("MultiCamFitter.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int Fit([In] FittingRadians[] fittingRadians, [In] FitUnit[] fitUnits, byte fitUnitCount, IntPtr context,
            ref CameraParamEdgeCollection cameraParams, StdSendProgressHandler onSendProgress);

        [DllImport("MultiCamFitter.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetFittedPoints([In] FittingRadians[] fittingRadians, ushort count, ref CameraParamEdgeCollection cameraParams,
            IntPtr context, IntPtr points);

        [DllImport("MultiCamFitter.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int PreCalculate(ref CodeCollection codeCollection, StdSendFrameDataHandler onFrameData, IntPtr context);

        [DllImport("MultiCamFitter.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int GetFitPath(int index, IntPtr context, out FitPath fitPath);

        [DllImport("MultiCamFitter.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern byte GetFitPathCount(IntPtr context);

        #endregion

        private IntPtr context;

        /// <summary>
        /// The explicit interface implementations sit beside private imports of the same names; the
        /// imports are the extern calls, and these methods wrap each one with Check.
        /// </summary>
        int IFitter.SizeOfContext()
        {
            return SizeOfContext();
        }

        void IFitter.Initialize(ScreenParam screenParam, CameraParamEdgeCollection cameraParams, IntPtr context)
        {
            Check(Initialize(ref screenParam, ref cameraParams, context), "Initialize");
            // The context is kept only on success. A throwing Initialize does not replace a
            // context kept earlier.
            this.context = context;
        }

        void IFitter.Reset(ScreenParam screenParam, ref CameraParamEdgeCollection cameraParams)
        {
            Check(Reset(ref screenParam, ref cameraParams), "Reset");
        }

        /// <summary>
        /// The passed context is used as given rather than the stored one, so a caller passing a
        /// different block would fit against state Initialize never set up.
        /// </summary>
        void IFitter.Fit(FittingRadians[] fittingRadians, FitUnit[] fitUnits, byte fitUnitCount, IntPtr context,
            ref CameraParamEdgeCollection cameraParams, StdSendProgressHandler onSendProgress)
        {
            Check(Fit(fittingRadians, fitUnits, fitUnitCount, context, ref cameraParams, onSendProgress), "Fit");
        }

        void IFitter.GetFittedPoints(FittingRadians[] fittingRadians, ushort count, CameraParamEdgeCollection cameraParams,
            IntPtr context, IntPtr points)
        {
            // The interface gives cameraParams by value, so the native call receives a copy;
            // writes to it never reach the caller, and results go only to the points buffer.
            Check(GetFittedPoints(fittingRadians, count, ref cameraParams, context, points), "GetFittedPoints");
        }

        void IFitter.PreCalculate(CodeCollection codeCollection, StdSendFrameDataHandler onFrameData, IntPtr context)
        {
            Check(PreCalculate(ref codeCollection, onFrameData, context), "PreCalculate");
        }

        FitPath IFitter.GetFitPath(int index)
        {
            FitPath fitPath;
            Check(GetFitPath(index, this.context, out fitPath), "GetFitPath");
            return fitPath;
        }

        byte IFitter.GetFitPathCount()
        {
            // The count is not checked, so a zero count comes back as data. Called before
            // Initialize, it sends IntPtr.Zero as the context.
            return GetFitPathCount(this.context);
        }

        /// <summary>
        /// The context belongs to the caller, so it is only forgotten here.
        /// </summary>
        public void Dispose()
        {
            this.context = IntPtr.Zero;
        }

        private static void Check(int result, string export)
        {
            // Zero is the failure value and any other result passes. For example, GetFitPath
            // returning 0 throws "MultiCamFitter.GetFitPath failed." and its out value is
            // discarded.
            if (result == 0)
            {
                throw new InvalidOperationException("MultiCamFitter." + export + " failed.");
            }
        }
    }
}
