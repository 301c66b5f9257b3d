/*
 * Exercises TunerHelper's calibration flow against one simulated frame. Reset stores default X, Y,
 * Angle and Scale, Start collects finger points, and StopAndPreview fits the traced paths and
 * shows the fit. Apply writes the fit, Retry resumes collecting and Cancel leaves the stored
 * values as they were. Each test gets a new helper from the constructor; its message, point and
 * progress events are recorded into lists that the tests poll. The Enable properties are checked
 * after each step to pin which actions the flow allows next, and StoredParams reads the boards
 * directly to see what was written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Gardenor.Device;
using Xunit;

namespace Gardenor.Client.Tuner.Tests
{
    /// <summary>
    /// TunerHelper's jobs as MainForm runs them, against the stand-ins (one simulated frame with
    /// four cameras whose finger traces the fit paths in order, a stroke every 3.5 s: 2 s down,
    /// 1.5 s up).
    /// </summary>
    public class TunerHelperTests : IDisposable
    {
        private readonly TunerHelper helper;
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Points arrive on another thread, so both the handler and every reader lock this list.
        /// </summary>
        private readonly List<DrawPointEvenArgs> points = new List<DrawPointEvenArgs>();
        private readonly List<ProgressCallbackEventArgs> progress = new List<ProgressCallbackEventArgs>();
        /// <summary>
        /// Time of the latest point, used to tell when the finger has lifted between strokes.
        /// </summary>
        private DateTime lastPoint = DateTime.Now;
        private readonly string name;

        public TunerHelperTests()
        {
            // Without this, RefreshDevices throws PlatformNotSupportedException, as the last test
            // shows.
            Environment.SetEnvironmentVariable("PROCESSOR_ARCHITECTURE", "x86");
            // The screen size bounds the collected points and sets the default angle, Atan2(384,
            // 512), from half the height over half the width.
            this.helper = new TunerHelper { Width = 1024, Height = 768 };
            this.helper.SendMessage += m => { lock (this.messages) this.messages.Add(m); };
            this.helper.DrawPointRequested += (s, e) => { lock (this.points) { this.points.Add(e); this.lastPoint = DateTime.Now; } };
            this.helper.ProgressCallbackRequested += (s, e) => this.progress.Add(e);
            // Single also asserts that exactly one device is found.
            this.name = this.helper.RefreshDevices().Single();
        }

        public void Dispose()
        {
            this.helper.Dispose();
        }

        private int Captured()
        {
            // Preview points are drawn by the fit, so only the others count as captured.
            lock (this.points) return this.points.Count(p => !p.Preview);
        }

        private void WaitFor(Func<bool> condition)
        {
            // A 10 second cap; the failing Assert ends the wait with "timed out".
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// X, Y, Angle, Scale of each camera as stored on its board, camera by camera.
        /// </summary>
        private static double[] StoredParams()
        {
            using (DeviceManager dm = DeviceManager.Create())
            {
                dm.Open(DeviceManager.EnumDevices()[0]);
                return dm.DeviceIDCollection.SelectMany(id =>
                {
                    byte[] setting;
                    dm.GetSetting(id, out setting, null);
                    // Four little-endian doubles starting at byte 256 of each board's setting, 8
                    // bytes apart: bytes 256, 264, 272 and 280.
                    return Enumerable.Range(0, 4).Select(i => BitConverter.ToDouble(setting, 256 + i * 8));
                }).ToArray();
            }
        }

        [Fact]
        public void ResetStoresTheDefaultsAndStartCollectsPointsOnTheScreen()
        {
            this.helper.Reset(this.name);
            // Only the first camera's four values are checked: the origin, the angle of about
            // 0.6435 radians and a scale of 1.
            Assert.Equal(new[] { 0, 0, Math.Atan2(384, 512), 1 }, StoredParams().Take(4));

            this.helper.Start(this.name);
            Assert.True(this.helper.StopAndPreviewEnable && this.helper.UndoEnable && this.helper.ClearEnable);
            // While collecting, starting again and applying are both unavailable.
            Assert.False(this.helper.StartEnable || this.helper.ApplyEnable);
            this.WaitFor(() => this.Captured() > 20);
            lock (this.points)
            {
                // Every point must lie strictly inside the 1024 by 768 screen.
                Assert.All(this.points, p => Assert.True(p.Point.X > 0 && p.Point.X < 1024 && p.Point.Y > 0 && p.Point.Y < 768));
            }
        }

        [Fact]
        public void StopPreviewsTheFitAndApplyWritesIt()
        {
            this.helper.Reset(this.name);
            // Read after Reset, so the final comparison shows that Apply wrote new values.
            double[] defaults = StoredParams();
            this.helper.Start(this.name);
            // Path 1 (the top edge, y = 76.8) traced, path 2 (the right edge, x = 947.2) begun.
            this.WaitFor(() => { lock (this.points) return this.points.Any(p => p.Point.Y > 200); });

            // The wait above ends once a point below y = 200 has appeared, so by now the top path
            // is complete and the right path has started.
            this.helper.StopAndPreview();
            Assert.True(this.helper.ApplyEnable && this.helper.RetryEnable && this.helper.CancelEnable);
            Assert.False(this.helper.StopAndPreviewEnable);
            // The fit's progress ends at its maximum.
            Assert.Equal(this.progress.Last().MaxProgressValue, this.progress.Last().CurrentProgressValue);
            Assert.Contains(this.points, p => p.Preview);
            List<System.Drawing.Point> fitted = this.points.Where(p => p.Preview).Select(p => p.Point).ToList();
            // Every fitted point lies within 1 pixel of the top path (y = 77) or of the right path
            // (x = 947).
            Assert.All(fitted, p => Assert.True(Math.Abs(p.Y - 77) <= 1 || Math.Abs(p.X - 947) <= 1, p.ToString()));
            // The fit spans both paths, reaching left of x = 900 and below y = 150.
            Assert.True(fitted.Any(p => p.X < 900) && fitted.Any(p => p.Y > 150));

            this.helper.Apply();
            Assert.True(this.helper.StartEnable);
            Assert.NotEqual(defaults, StoredParams());
        }

        [Fact]
        public void RetryCollectsOnAndCancelLeavesTheFrameAlone()
        {
            // Read without a Reset, so the parameters must be unchanged after Cancel whatever
            // earlier tests stored.
            double[] before = StoredParams();
            this.helper.Start(this.name);
            this.WaitFor(() => this.Captured() > 20);
            this.helper.StopAndPreview();

            this.helper.Retry();
            Assert.True(this.helper.StopAndPreviewEnable);
            int captured = this.Captured();
            // Retry resumes collecting, so more than 20 new points must arrive.
            this.WaitFor(() => this.Captured() > captured + 20);

            this.helper.Cancel();
            Assert.True(this.helper.StartEnable && this.helper.RefreshDeviceEnable);
            Assert.Equal(before, StoredParams());
        }

        [Fact]
        public void StopWithoutAStrokeKeepsCollecting()
        {
            this.helper.Start(this.name);
            // Between strokes: the finger has been up for a while and stays up for most of 1.5 s.
            this.WaitFor(() => { lock (this.points) return this.points.Count > 0 && DateTime.Now - this.lastPoint > TimeSpan.FromMilliseconds(250); });

            // Called between strokes, so there is no data: each of the three calls only reports a
            // message.
            this.helper.Clear();
            this.helper.StopAndPreview();
            this.helper.Undo();

            Assert.True(this.helper.StopAndPreviewEnable);
            // Nothing was fitted, so there is nothing to apply.
            Assert.False(this.helper.ApplyEnable);
            // No fit ran, so no progress was reported.
            Assert.Empty(this.progress);
            // The three calls report in order as the last three messages.
            Assert.Equal(new[] { "Data cleared.", "Not enough data to calculate.", "No data to undo." }, this.messages.Skip(this.messages.Count - 3));
        }

        [Fact]
        public void DevicesNeedTheX86Process()
        {
            Environment.SetEnvironmentVariable("PROCESSOR_ARCHITECTURE", "AMD64");
            try
            {
                Assert.Throws<PlatformNotSupportedException>(() => this.helper.RefreshDevices());
            }
            finally
            {
                // Restored in finally so that the devices can still be created after this test.
                Environment.SetEnvironmentVariable("PROCESSOR_ARCHITECTURE", "x86");
            }
        }
    }
}
