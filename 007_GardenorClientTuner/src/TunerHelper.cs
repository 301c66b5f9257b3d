using System;
using System.Collections.Generic;
using System.Drawing;
using Gardenor.Client.Helper;
using Gardenor.Client.Tuner.Properties;
using Gardenor.Device;

namespace Gardenor.Client.Tuner
{
    /// <summary>
    /// Joins the touch frame (DeviceManager and its raw-data stream), the code packer and the
    /// fitter for MainForm. A tuning session runs from Start to Apply or Cancel: the raw data of
    /// the cameras are packed frame by frame and read by the fitter while collecting, then
    /// StopAndPreview fits the camera parameters and Apply writes them to the camera boards.
    /// </summary>
    public class TunerHelper : IDisposable
    {
        /// <summary>
        /// A point is drawn inside a 4x4 box centred on it, as MainForm draws them.
        /// </summary>
        private const int RadiusOfPoint = 2;

        /// <summary>
        /// The camera parameters of a camera board (X, Y, Angle, Scale as doubles) sit in the
        /// second sector of its setting area; the first holds the image-processor setting.
        /// </summary>
        private const int CameraParamOffset = 256;

        /// <summary>
        /// Nominal optics of a camera: its sensor columns span a quarter turn, centred on the
        /// camera's own radian 0.
        /// </summary>
        private const double SensorWidth = 640.0;
        private const double FieldOfView = Math.PI / 2;

        private enum State
        {
            Idle,
            Collecting,
            Preview,
        }

        private readonly object sync = new object();
        private Dictionary<string, string> devices;
        private DeviceManager device;
        private FitHelper fitHelper;
        private CodePackerHelper codePacker;
        private X_PointD[] fittedPoints;
        private State state;

        public TunerHelper()
        {
            this.devices = new Dictionary<string, string>();
            this.state = State.Idle;
        }

        #region Events

        public event Action<string> SendMessage;

        /// <summary>
        /// Raised from the raw-data thread for each captured point (Preview false) and on the
        /// calling thread for each fitted point of StopAndPreview (Preview true).
        /// </summary>
        public event EventHandler<DrawPointEvenArgs> DrawPointRequested;

        /// <summary>
        /// Raised on the calling thread while StopAndPreview fits.
        /// </summary>
        public event EventHandler<ProgressCallbackEventArgs> ProgressCallbackRequested;

        #endregion

        #region Properties

        /// <summary>
        /// The size of the screen being tuned, in the units of the points (the form's pixels).
        /// </summary>
        public int Width { get; set; }

        public int Height { get; set; }

        public bool RefreshDeviceEnable
        {
            get { return this.state == State.Idle; }
        }

        public bool ResetEnable
        {
            get { return this.state == State.Idle; }
        }

        public bool StartEnable
        {
            get { return this.state == State.Idle; }
        }

        public bool StopAndPreviewEnable
        {
            get { return this.state == State.Collecting; }
        }

        public bool UndoEnable
        {
            get { return this.state == State.Collecting; }
        }

        public bool ClearEnable
        {
            get { return this.state == State.Collecting; }
        }

        public bool ApplyEnable
        {
            get { return this.state == State.Preview; }
        }

        public bool RetryEnable
        {
            get { return this.state == State.Preview; }
        }

        /// <summary>
        /// A session can be given up while collecting as well as at the preview.
        /// </summary>
        public bool CancelEnable
        {
            get { return this.state != State.Idle; }
        }

        #endregion

        #region Jobs

        /// <summary>
        /// Lists the frames by name ("USB-#1 serial"); the names are what Reset and Start take.
        /// </summary>
        public string[] RefreshDevices()
        {
            this.devices = DeviceManager.EnumDeviceNames();

            return new List<string>(this.devices.Keys).ToArray();
        }

        /// <summary>
        /// Writes the default camera parameters for this screen to the frame's camera boards.
        /// </summary>
        public void Reset(string name)
        {
            using (DeviceManager dm = this.OpenDevice(name))
            {
                this.WriteCameraParams(dm, this.DefaultCameraParams(this.CreateScreenParam(dm)));
            }

            this.OnSendMessage(Resources.ResetDone);
        }

        /// <summary>
        /// Opens the frame and starts collecting its raw data with the camera parameters stored
        /// on it (the defaults if none are).
        /// </summary>
        public void Start(string name)
        {
            DeviceManager dm = this.OpenDevice(name);
            try
            {
                ScreenParam screenParam = this.CreateScreenParam(dm);

                this.fitHelper = new FitHelper(screenParam, this.ReadCameraParams(dm, screenParam));
                this.fitHelper.SendMessage += this.OnSendMessage;
                this.codePacker = new CodePackerHelper(screenParam.CamCount);
                this.device = dm;
            }
            catch
            {
                dm.Dispose();
                this.CloseSession();
                throw;
            }

            this.StartCollecting();

            this.OnSendMessage(Resources.Collecting);
        }

        public void Undo()
        {
            this.fitHelper.Undo();
        }

        public void Clear()
        {
            this.fitHelper.ClearData();
        }

        /// <summary>
        /// Stops collecting and fits. With too little data the fitter says so and collecting
        /// goes on; otherwise the fitted points are drawn and the result waits for Apply, Retry
        /// or Cancel.
        /// </summary>
        public void StopAndPreview()
        {
            this.StopCollecting();

            X_PointD[] points = null;
            try
            {
                this.fitHelper.Fit(out points, this.FitHelper_SendProgress);
            }
            finally
            {
                if (points == null)
                {
                    this.StartCollecting();
                }
            }

            if (points == null)
            {
                return;
            }

            this.fittedPoints = points;
            this.state = State.Preview;

            foreach (X_PointD point in points)
            {
                this.OnDrawPoint(point, true);
            }
        }

        /// <summary>
        /// Writes the fitted camera parameters to the camera boards and ends the session.
        /// </summary>
        public void Apply()
        {
            this.WriteCameraParams(this.device, this.fitHelper.CameraParamEdgeCollection);

            this.CloseSession();

            this.OnSendMessage(Resources.ApplyDone);
        }

        /// <summary>
        /// Drops the fitted result and goes on collecting; the strokes taken so far are kept.
        /// </summary>
        public void Retry()
        {
            this.fittedPoints = null;

            this.StartCollecting();

            this.OnSendMessage(Resources.Collecting);
        }

        /// <summary>
        /// Ends the session without writing anything to the frame.
        /// </summary>
        public void Cancel()
        {
            this.CloseSession();

            this.OnSendMessage(Resources.CancelDone);
        }

        public void Dispose()
        {
            this.CloseSession();
        }

        #endregion

        #region Drawing

        /// <summary>
        /// Wipes the canvas; during a session the fit paths are drawn on it, numbered in the order
        /// they are to be traced.
        /// </summary>
        public void CleanUp(Graphics g)
        {
            g.Clear(Color.DimGray);

            FitHelper fit = this.fitHelper;
            if (fit == null)
            {
                return;
            }

            using (Font font = new Font(FontFamily.GenericSansSerif, 12f))
            {
                int count = fit.GetFitPathCount();
                for (int i = 0; i < count; i++)
                {
                    FitPath path = fit.GetFitPath(i);
                    PointF begin = new PointF((float)path.Begin.X, (float)path.Begin.Y);
                    PointF end = new PointF((float)path.End.X, (float)path.End.Y);

                    g.DrawLine(Pens.Silver, begin, end);
                    g.FillEllipse(Brushes.Silver, begin.X - 4, begin.Y - 4, 8, 8);
                    g.DrawString((i + 1).ToString(), font, Brushes.White, begin.X + 6, begin.Y + 6);
                }
            }
        }

        /// <summary>
        /// Draws the points collected so far and, at the preview, the fitted points.
        /// </summary>
        public void Redraw(Graphics g)
        {
            FitHelper fit = this.fitHelper;
            if (fit == null)
            {
                return;
            }

            int count = fit.PointCount;
            for (int i = 0; i < count; i++)
            {
                Point p = ToPoint(fit[i]);
                g.DrawEllipse(Pens.Red, new Rectangle(p.X - RadiusOfPoint, p.Y - RadiusOfPoint, RadiusOfPoint * 2, RadiusOfPoint * 2));
            }

            X_PointD[] fitted = this.fittedPoints;
            if (fitted != null)
            {
                foreach (X_PointD point in fitted)
                {
                    if (double.IsNaN(point.X) || double.IsNaN(point.Y))
                    {
                        continue;
                    }

                    Point p = ToPoint(point);
                    g.DrawLine(Pens.Blue, p.X - RadiusOfPoint, p.Y - RadiusOfPoint, p.X + RadiusOfPoint, p.Y + RadiusOfPoint);
                    g.DrawLine(Pens.Blue, p.X + RadiusOfPoint, p.Y - RadiusOfPoint, p.X - RadiusOfPoint, p.Y + RadiusOfPoint);
                }
            }
        }

        #endregion

        #region Private methods

        private DeviceManager OpenDevice(string name)
        {
            DeviceManager dm = DeviceManager.Create();

            dm.Open(this.devices[name]);

            return dm;
        }

        /// <summary>
        /// The screen is the form's size; one camera per camera board.
        /// </summary>
        private ScreenParam CreateScreenParam(DeviceManager dm)
        {
            return new ScreenParam
            {
                Width = this.Width,
                Height = this.Height,
                CamCount = (byte)dm.DeviceCount,
            };
        }

        private CameraParamEdgeCollection DefaultCameraParams(ScreenParam screenParam)
        {
            CameraParamEdgeCollection cameraParams = CameraParamEdgeCollection.Default;
            cameraParams.Used = screenParam.CamCount;

            FitHelper.ResetCameraParams(screenParam, ref cameraParams);

            return cameraParams;
        }

        /// <summary>
        /// A camera board that holds no parameters (scale 0, or erased flash) gives the defaults
        /// for the whole frame.
        /// </summary>
        private unsafe CameraParamEdgeCollection ReadCameraParams(DeviceManager dm, ScreenParam screenParam)
        {
            CameraParamEdgeCollection cameraParams = CameraParamEdgeCollection.Default;
            cameraParams.Used = screenParam.CamCount;

            for (int i = 0; i < dm.DeviceCount && i < CameraParamEdgeCollection.MaxCamera; i++)
            {
                byte[] setting;
                dm.GetSetting(dm.DeviceIDCollection[i], out setting, null);

                cameraParams.X[i] = BitConverter.ToDouble(setting, CameraParamOffset);
                cameraParams.Y[i] = BitConverter.ToDouble(setting, CameraParamOffset + 8);
                cameraParams.Angle[i] = BitConverter.ToDouble(setting, CameraParamOffset + 16);
                cameraParams.Scale[i] = BitConverter.ToDouble(setting, CameraParamOffset + 24);

                if (cameraParams.Scale[i] == 0 || double.IsNaN(cameraParams.Scale[i]))
                {
                    return this.DefaultCameraParams(screenParam);
                }
            }

            return cameraParams;
        }

        /// <summary>
        /// Rewrites each camera board's setting area with its camera parameters in place; the
        /// rest of the area is written back as read.
        /// </summary>
        private unsafe void WriteCameraParams(DeviceManager dm, CameraParamEdgeCollection cameraParams)
        {
            for (int i = 0; i < dm.DeviceCount && i < CameraParamEdgeCollection.MaxCamera; i++)
            {
                byte[] setting;
                dm.GetSetting(dm.DeviceIDCollection[i], out setting, null);

                BitConverter.GetBytes(cameraParams.X[i]).CopyTo(setting, CameraParamOffset);
                BitConverter.GetBytes(cameraParams.Y[i]).CopyTo(setting, CameraParamOffset + 8);
                BitConverter.GetBytes(cameraParams.Angle[i]).CopyTo(setting, CameraParamOffset + 16);
                BitConverter.GetBytes(cameraParams.Scale[i]).CopyTo(setting, CameraParamOffset + 24);

                dm.SetSetting(dm.DeviceIDCollection[i], setting, null);
            }
        }

        private void StartCollecting()
        {
            lock (this.sync)
            {
                this.state = State.Collecting;
            }

            this.device.ReceiveRawdata += this.Device_ReceiveRawdata;
        }

        private void StopCollecting()
        {
            this.device.ReceiveRawdata -= this.Device_ReceiveRawdata;

            // A report being handed out on the raw-data thread finishes before the state changes.
            lock (this.sync)
            {
                this.state = State.Idle;
            }
        }

        /// <summary>
        /// Closes the frame (its raw-data thread stops before Close returns), then frees the
        /// fitter and the packer.
        /// </summary>
        private void CloseSession()
        {
            lock (this.sync)
            {
                this.state = State.Idle;
            }

            if (this.device != null)
            {
                this.device.ReceiveRawdata -= this.Device_ReceiveRawdata;
                this.device.Dispose();
                this.device = null;
            }

            if (this.fitHelper != null)
            {
                this.fitHelper.Dispose();
                this.fitHelper = null;
            }

            if (this.codePacker != null)
            {
                this.codePacker.Dispose();
                this.codePacker = null;
            }

            this.fittedPoints = null;
        }

        /// <summary>
        /// One raw-data report of one camera: [0] report id, [1] camera index, [2] frame index,
        /// [3] code count, then per code a little-endian u16 centre column in 1/16 pixel and a u16
        /// width. The code of the camera is packed with the other cameras' codes of the frame and
        /// the packed frame goes to the fitter, which hands back the point it reads.
        /// </summary>
        private unsafe void Device_ReceiveRawdata(byte[] data)
        {
            lock (this.sync)
            {
                if (this.state != State.Collecting || data.Length < 4)
                {
                    return;
                }

                byte cameraIndex = data[1];
                byte frameIndex = data[2];

                Code code = new Code();
                code.Count = (byte)Math.Min((int)data[3], Math.Min(Code.MaxCount, (data.Length - 4) / 4));
                for (int i = 0; i < code.Count; i++)
                {
                    double column = BitConverter.ToUInt16(data, 4 + i * 4) / 16.0;
                    code.Radians[i] = ToRadian(cameraIndex, column);
                }

                CodeCollection codeCollection;
                this.codePacker.Process(cameraIndex, frameIndex, code, out codeCollection);

                this.fitHelper.SendRadians(codeCollection, this.FitHelper_SendPoint);
            }
        }

        /// <summary>
        /// The camera's own radian of a sensor column: 0 at the centre column. Cameras on
        /// neighbouring corners are mounted mirrored, so the columns of every second camera run
        /// against the screen angle.
        /// </summary>
        private static double ToRadian(int cameraIndex, double column)
        {
            double radian = (column - SensorWidth / 2) * FieldOfView / SensorWidth;

            return cameraIndex % 2 == 0 ? radian : -radian;
        }

        private void FitHelper_SendPoint(X_PointD point)
        {
            this.OnDrawPoint(point, false);
        }

        private void FitHelper_SendProgress(int current, int max)
        {
            EventHandler<ProgressCallbackEventArgs> handler = this.ProgressCallbackRequested;
            if (handler != null)
            {
                handler(this, new ProgressCallbackEventArgs(current, max));
            }
        }

        private void OnDrawPoint(X_PointD point, bool preview)
        {
            if (double.IsNaN(point.X) || double.IsNaN(point.Y))
            {
                return;
            }

            EventHandler<DrawPointEvenArgs> handler = this.DrawPointRequested;
            if (handler != null)
            {
                handler(this, new DrawPointEvenArgs(ToPoint(point), preview));
            }
        }

        private void OnSendMessage(string message)
        {
            Action<string> handler = this.SendMessage;
            if (handler != null)
            {
                handler(message);
            }
        }

        private static Point ToPoint(X_PointD point)
        {
            return new Point((int)Math.Round(point.X), (int)Math.Round(point.Y));
        }

        #endregion
    }
}
