/*
 * Gathers received samples, each a FittingRadians value with its screen point, into a fixed buffer
 * and splits them into fit units wherever more than one second passes between samples; it then
 * passes the finished units to a camera fitter and reads back the fitted points. Samples arrive
 * through the callback that SendRadians hands to the fitter's PreCalculate; Fit closes the open
 * unit and runs the fit. Undo discards the newest unit, and ClearData empties everything. All of
 * this shared state is guarded by a lock on the points array. The unmanaged context block is made
 * in the constructor, used by every fitter call, and freed by Dispose.
 */
using Gardenor.Device;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace Gardenor.Client.Helper
{
    public class FitHelper : IDisposable
    {
        private const Int32 MAX_DATA_LENGTH = 65535;
        private const Int32 MAX_DATA_FITUNIT_LENGTH = 255;
        /// <summary>
        /// A gap between two samples longer than this starts a new fit unit.
        /// </summary>
        private static readonly TimeSpan MAX_TIME_SPAN = new TimeSpan(0, 0, 0, 1, 0);//1秒内接收的数据为同一个形状

        #region 字段
        private Action<string> _sendMessage;
        private IFitter fitter;
        /// <summary>
        /// Parallel to points: slot i holds the radians and slot i of points holds the position of
        /// the same sample, for i below dataLength.
        /// </summary>
        private readonly FittingRadians[] fittingRadians;
        private readonly X_PointD[] points;
        private readonly IntPtr pContext;
        private Int32 dataLength;
        private List<FitUnit> fitUnit;
        /// <summary>
        /// Unit still being filled; it covers BeginIndex up to dataLength and has no EndIndex until
        /// AddDot closes it.
        /// </summary>
        private FitUnit currentFitUnit;
        private DateTime lastReceive;
        private Boolean disposed;
        #endregion

        #region 计算亮线的方法
        /// <summary>
        /// Builds a throwaway fitter to reset the camera parameters: C2Fitter when Used is 2,
        /// otherwise MultiCamFitter. The updated collection is written back through the ref
        /// argument.
        /// </summary>
        public static void ResetCameraParams(ScreenParam screenParam, ref CameraParamEdgeCollection cameraParams)
        {
            CameraParamEdgeCollection tempCameraParams = cameraParams;
            if (cameraParams.Used == 2)
            {
                using (IFitter fitter = new C2Fitter())
                {
                    fitter.Reset(screenParam, ref tempCameraParams);
                }
            }
            else
            {
                using (IFitter fitter = new MultiCamFitter())
                {
                    fitter.Reset(screenParam, ref tempCameraParams);
                }
            }
            cameraParams = tempCameraParams;
        }
        #endregion

        #region 事件
        public event Action<string> SendMessage
        {
            // Lock-free subscribe: it combines the handler with the delegate it read, and it
            // retries whenever another thread replaced the field before the exchange.
            add
            {
                Action<string> action = this._sendMessage;
                Action<string> oriValue;
                do
                {
                    oriValue = action;
                    Action<string> newValue = (Action<string>)Delegate.Combine(oriValue, value);
                    action = Interlocked.CompareExchange(ref this._sendMessage, newValue, oriValue);
                }
                while (action != oriValue);
            }
            remove
            {
                Action<string> action = this._sendMessage;
                Action<string> oriValue;
                do
                {
                    oriValue = action;
                    Action<string> newValue = (Action<string>)Delegate.Remove(oriValue, value);
                    action = Interlocked.CompareExchange(ref this._sendMessage, newValue, oriValue);
                }
                while (action != oriValue);
            }
        }
        #endregion

        #region 构造方法
        /// <summary>
        /// 初始化FitHelper的新实例
        /// </summary>
        public unsafe FitHelper(ScreenParam screenParam, CameraParamEdgeCollection cameraParams)
        {
            // The fitter here is chosen by CamCount, while ResetCameraParams chooses by the Used
            // field of the parameters.
            if (screenParam.CamCount == 2)
            {
                fitter = new C2Fitter();
            }
            else
            {
                fitter = new MultiCamFitter();
            }
            // Context block whose size the fitter reports; the same pointer goes to Initialize,
            // PreCalculate, Fit and GetFittedPoints until Dispose frees it.
            pContext = Marshal.AllocHGlobal(fitter.SizeOfContext());
            if (pContext == IntPtr.Zero)
            {
                throw new OutOfMemoryException();
            }
            fitter.Initialize(screenParam, cameraParams, pContext);
            fittingRadians = new FittingRadians[MAX_DATA_LENGTH];
            fitUnit = new List<FitUnit>();
            // Backdating the last receive time lets the first sample normally see a gap over one
            // second and open a unit.
            lastReceive = DateTime.Now - MAX_TIME_SPAN;
            points = new X_PointD[MAX_DATA_LENGTH];
            dataLength = 0;
            disposed = false;
        }
        #endregion

        #region 公开方法
        /// <summary>
        /// 清除数据
        /// </summary>
        public void ClearData()
        {
            lock (points)
            {
                dataLength = 0;
                fitUnit.Clear();
                lastReceive = DateTime.Now - MAX_TIME_SPAN;
                this.OnSendMessage(Gardenor.Client.Helper.Properties.Resources.ClearDone);
            }
        }
        /// <summary>
        /// 拟合
        /// </summary>
        public unsafe void Fit(out X_PointD[] points, StdSendProgressHandler onSendProgress = null)
        {
            lock (this.points)
            {
                // Closes the open unit if it holds samples, so the last stroke is fitted too.
                this.AddDot();
                if (fitUnit.Count == 0)
                {
                    this.OnSendMessage(Gardenor.Client.Helper.Properties.Resources.NotEnoughDataToCalculate);
                    points = null;
                    return;
                }
                // Unmanaged buffer of dataLength points for GetFittedPoints to fill; the finally
                // block frees it even if the fitter throws.
                IntPtr pointCollection = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(X_PointD)) * dataLength);
                if (pointCollection == IntPtr.Zero)
                {
                    throw new OutOfMemoryException();
                }
                try
                {
                    this.OnSendMessage(Gardenor.Client.Helper.Properties.Resources.Calculating);
                    var fittedCameraParams = CameraParamEdgeCollection.Default;
                    // Only the closed units go to the fitter; their count is passed as a byte.
                    this.fitter.Fit(fittingRadians, fitUnit.ToArray(), (Byte)fitUnit.Count, pContext, ref fittedCameraParams, onSendProgress);

                    this.fitter.GetFittedPoints(fittingRadians, (UInt16)dataLength, fittedCameraParams, pContext, pointCollection);
                    this.CameraParamEdgeCollection = fittedCameraParams;
                    // The out array holds fitted points, while the indexer keeps returning the raw
                    // received positions.
                    points = new X_PointD[dataLength];
                    for (int i = 0; i < dataLength; i++)
                    {
                        points[i] = (X_PointD)Marshal.PtrToStructure(pointCollection + i * Marshal.SizeOf(typeof(X_PointD)),
                            typeof(X_PointD));
                    }
                    this.OnSendMessage(Gardenor.Client.Helper.Properties.Resources.CalculateDone);
                }
                finally
                {
                    Marshal.FreeHGlobal(pointCollection);
                }
            }
        }

        public unsafe void SendRadians(CodeCollection code, StdSendPointHandler onSendPoint)
        {
            lock (this.points)
            {
                // The callback takes the same lock again inside AddFittingRadian, and this works
                // on the same thread because Monitor locks are re-entrant.
                this.fitter.PreCalculate(code,
                    (FrameData frameData, IntPtr sender) =>
                    {
                        this.AddFittingRadian(fittingRadians, frameData.Couple, frameData.Position);
                        if (onSendPoint != null)
                        {
                            onSendPoint(frameData.Position);
                        }
                    }, pContext);
            }
        }
        #endregion

        #region 撤销操作
        /// <summary>
        /// 撤销操作
        /// </summary>
        public void Undo()
        {
            lock (this.points)
            {
                try
                {
                    // The count in the message is the number of closed units left plus one, which
                    // is the unit now open.
                    this.RemoveDot();
                    this.OnSendMessage(String.Format(Gardenor.Client.Helper.Properties.Resources.UndoDone, fitUnit.Count + 1));
                }
                catch (Exception ex)
                {
                    this.OnSendMessage(ex.Message);
                }
            }
        }
        #endregion

        #region 属性
        public CameraParamEdgeCollection CameraParamEdgeCollection { get; private set; }
        public FitPath GetFitPath(Int32 index)
        {
            return this.fitter.GetFitPath(index);
        }
        public Byte GetFitPathCount()
        {
            return this.fitter.GetFitPathCount();
        }
        public X_PointD this[Int32 index]
        {
            get
            {
                // Only the first dataLength slots are valid; older slots past that may hold stale
                // samples after Undo or ClearData.
                if (index < 0 || index >= dataLength)
                {
                    throw new IndexOutOfRangeException();
                }
                return this.points[index];
            }
        }
        public Int32 PointCount
        {
            get { return dataLength; }
        }
        #endregion

        #region 析构
        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            if (!disposed)
            {
                // The disposed flag means a second call, such as the one from the finalizer, does
                // nothing.
                if (pContext != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(pContext);
                }
                this.dataLength = 0;
                this.fitUnit = null;
                this.fitter.Dispose();
                this.disposed = true;
            }
        }
        #endregion

        #region 实现私有方法
        private void OnSendMessage(String message)
        {
            if (this._sendMessage != null)
            {
                this._sendMessage(message);
            }
        }
        ~FitHelper()
        {
            this.Dispose();
        }

        /// <summary>
        /// Returns true when a unit was started or closed and false when the open unit is still
        /// empty. FitMode comes from the fitter path at the position the unit takes in the list.
        /// </summary>
        private Boolean AddDot()
        {
            // With no data, a fresh unit starts at 0 and no empty unit is stored.
            if (dataLength == 0)
            {
                currentFitUnit = new FitUnit
                {
                    BeginIndex = (UInt16)this.dataLength
                };
                return true;
            }
            if (currentFitUnit.BeginIndex < dataLength)
            {
                currentFitUnit.EndIndex = (UInt16)this.dataLength;
                currentFitUnit.FitMode = this.fitter.GetFitPath(fitUnit.Count).FitMode;
                fitUnit.Add(currentFitUnit);
                currentFitUnit = new FitUnit
                {
                    BeginIndex = (UInt16)this.dataLength
                };
                return true;
            }
            return false;
        }

        /// <summary>
        /// Undo has two cases. If the open unit has samples, they are dropped. If it is empty, the
        /// last closed unit is removed with its samples and a new empty unit starts where it began.
        /// For example, with units [0,3) and [3,5), an empty open unit at 5 and dataLength 5, the
        /// first Undo removes [3,5) and sets dataLength to 3.
        /// </summary>
        private void RemoveDot()
        {
            if (currentFitUnit.BeginIndex < dataLength)
            {
                dataLength = currentFitUnit.BeginIndex;
            }
            else
            {
                if (fitUnit.Count == 0)
                {
                    throw new Exception(Gardenor.Client.Helper.Properties.Resources.NoDataToUndo);
                }
                if (currentFitUnit.BeginIndex == this.dataLength)
                {
                    currentFitUnit = new FitUnit
                    {
                        BeginIndex = fitUnit[fitUnit.Count - 1].BeginIndex
                    };
                    dataLength = currentFitUnit.BeginIndex;
                    fitUnit.RemoveAt(fitUnit.Count - 1);
                }
            }
        }

        private void AddFittingRadian(FittingRadians[] dataSource, FittingRadians fittingRadians, X_PointD point)
        {
            // The gap is measured against the previous sample before the lock is taken. For
            // example, samples at 0, 0.3, 0.5 and 2.0 seconds give one unit [0,3), and the fourth
            // sample opens unit 2 at index 3.
            DateTime now = DateTime.Now;
            TimeSpan span = now - this.lastReceive;
            this.lastReceive = now;
            lock (this.points)
            {
                if (span > MAX_TIME_SPAN && this.AddDot())
                {
                    this.OnSendMessage(String.Format(Gardenor.Client.Helper.Properties.Resources.ReceiveData,
                        fitUnit.Count + 1));
                }
                // Once the 65535 slots are full, further samples are dropped without notice,
                // though a unit may still have been closed above.
                if (dataLength >= MAX_DATA_LENGTH)
                {
                    return;
                }
                dataSource[dataLength] = fittingRadians;
                points[dataLength] = point;
                dataLength++;
            }
        }

        #endregion
    }
}
