/*
 * Tests FitHelper on a 1000 by 600 screen with two cameras placed by ResetCameraParams. Touch
 * builds the frame those cameras would report for a point, one angle per camera, so readings fed
 * through SendRadians have known true positions. The tests cover stroke grouping by pauses, undo
 * and clear, the reading limit, fitting skewed cameras back to straight paths, and the camera
 * layout for two and four cameras.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Gardenor.Client.Helper;
using Xunit;

namespace Gardenor.Client.Helper.Tests
{
    public unsafe class FitHelperTests
    {
        private static readonly ScreenParam Screen = new ScreenParam { Width = 1000, Height = 600, CamCount = 2 };

        /// <summary>The cameras as ResetCameraParams lays them for the screen.</summary>
        private static CameraParamEdgeCollection TrueCameras()
        {
            CameraParamEdgeCollection cameras = new CameraParamEdgeCollection { Used = 2 };
            FitHelper.ResetCameraParams(Screen, ref cameras);
            return cameras;
        }

        /// <summary>The frame the cameras report for a touch at (x, y).</summary>
        private static CodeCollection Touch(CameraParamEdgeCollection cameras, double x, double y)
        {
            CodeCollection codes = new CodeCollection { Used = cameras.Used };
            for (int i = 0; i < cameras.Used; i++)
            {
                codes.Counts[i] = 1;
                // Each camera reports the bearing from its position to the point, less its angle,
                // divided by its scale, stored in its first slot at i * Code.MaxCount. A camera at
                // (0,0) with angle 0 and scale 1 reports atan2(300, 200), about 0.983, for (200,
                // 300).
                codes.Radians[i * Code.MaxCount] = (Math.Atan2(y - cameras.Y[i], x - cameras.X[i]) - cameras.Angle[i]) / cameras.Scale[i];
            }
            return codes;
        }

        private static FitHelper NewHelper(CameraParamEdgeCollection cameras, List<string> messages)
        {
            FitHelper helper = new FitHelper(Screen, cameras);
            helper.SendMessage += messages.Add;
            return helper;
        }

        [Fact]
        public void ReadingsAfterAOneSecondPauseOpenTheNextStrokeAndUndoTakesStrokesBack()
        {
            CameraParamEdgeCollection cameras = TrueCameras();
            List<string> messages = new List<string>();
            List<X_PointD> sent = new List<X_PointD>();
            using (FitHelper helper = NewHelper(cameras, messages))
            {
                helper.SendRadians(Touch(cameras, 200, 300), sent.Add);
                helper.SendRadians(Touch(cameras, 300, 300), sent.Add);
                // A pause over one second makes the next reading open a new stroke, hence
                // "Receiving shape 2."
                Thread.Sleep(1100);
                helper.SendRadians(Touch(cameras, 500, 100), sent.Add);

                Assert.Equal(new[] { "Receiving shape 1.", "Receiving shape 2." }, messages);
                Assert.Equal(3, helper.PointCount);
                // helper[1] is the second reading mapped back to (300, 300); sent holds each
                // mapped point in order.
                Assert.Equal(300, helper[1].X, 6);
                Assert.Equal(100, sent[2].Y, 6);

                messages.Clear();
                // The first undo drops the last stroke (one point, 3 to 2), the second the first
                // stroke (two points, to 0), and the third finds nothing.
                helper.Undo();
                Assert.Equal(2, helper.PointCount);
                helper.Undo();
                Assert.Equal(0, helper.PointCount);
                helper.Undo();
                Assert.Equal(new[] { "Undo done, trace shape 2.", "Undo done, trace shape 1.", "No data to undo." }, messages);
            }
        }

        [Fact]
        public void ClearDropsTheReadingsAndAFitWithoutAStrokeIsRefused()
        {
            CameraParamEdgeCollection cameras = TrueCameras();
            List<string> messages = new List<string>();
            using (FitHelper helper = NewHelper(cameras, messages))
            {
                helper.SendRadians(Touch(cameras, 200, 300), null);
                helper.ClearData();
                Assert.Equal(0, helper.PointCount);

                X_PointD[] points;
                helper.Fit(out points);

                Assert.Null(points);
                Assert.Equal(new[] { "Receiving shape 1.", "Data cleared.", "Not enough data to calculate." }, messages);
            }
        }

        [Fact]
        public void ReadingsPastTheFullBufferAreDropped()
        {
            CameraParamEdgeCollection cameras = TrueCameras();
            CodeCollection touch = Touch(cameras, 200, 300);
            using (FitHelper helper = NewHelper(cameras, new List<string>()))
            {
                // The loop sends 65,536 readings, one past UInt16.MaxValue, and the count stops at
                // 65,535.
                for (int i = 0; i <= UInt16.MaxValue; i++)
                {
                    helper.SendRadians(touch, null);
                }
                Assert.Equal(UInt16.MaxValue, helper.PointCount);
            }
        }

        [Fact]
        public void FitMovesTheCamerasSoThatTheStrokesLieOnTheirPaths()
        {
            CameraParamEdgeCollection cameras = TrueCameras();
            CameraParamEdgeCollection skewed = cameras;
            skewed.Angle[1] += 0.03;
            List<string> messages = new List<string>();
            List<int> progress = new List<int>();
            using (FitHelper helper = NewHelper(skewed, messages))
            {
                double[] pathY = new double[2];
                for (int k = 0; k < 2; k++)
                {
                    // Each of the two fit paths is horizontal; 21 evenly spaced points along it
                    // form one stroke and the pause closes it.
                    FitPath path = helper.GetFitPath(k);
                    Assert.Equal(FitMode.Horizontal, path.FitMode);
                    pathY[k] = path.Begin.Y;
                    for (int i = 0; i <= 20; i++)
                    {
                        double x = path.Begin.X + (path.End.X - path.Begin.X) * i / 20;
                        helper.SendRadians(Touch(cameras, x, path.Begin.Y), null);
                    }
                    Thread.Sleep(1100);
                }
                // before averages how far the 42 readings, mapped with the skewed camera, lie from
                // their path's Y; i / 21 picks the path, 0 for readings 0 to 20.
                double before = Enumerable.Range(0, 42).Average(i => Math.Abs(helper[i].Y - pathY[i / 21]));

                X_PointD[] points;
                // current * 100 / max turns each progress report into a percentage, expected to
                // end at 100.
                helper.Fit(out points, (current, max) => progress.Add(current * 100 / max));

                Assert.Equal(42, points.Length);
                double after = Enumerable.Range(0, 42).Average(i => Math.Abs(points[i].Y - pathY[i / 21]));
                // The fit must cut the mean distance from the paths to under a tenth.
                Assert.True(after < before / 10, string.Format("off the paths by {0} before, {1} after", before, after));
                Assert.NotEmpty(progress);
                Assert.Equal(100, progress.Last());
                Assert.Equal(2, helper.CameraParamEdgeCollection.Used);
                Assert.Equal(new[] { "Calculating...", "Calculation done." }, messages.Skip(messages.Count - 2));
            }
        }

        [Fact]
        public void ResetCameraParamsTakesTheTwoCameraFitterOnlyForTwoUsedCameras()
        {
            ScreenParam screen = new ScreenParam { Width = 1000, Height = 600, CamCount = 4 };

            CameraParamEdgeCollection two = new CameraParamEdgeCollection { Used = 2 };
            FitHelper.ResetCameraParams(screen, ref two);
            CameraParamEdgeCollection four = new CameraParamEdgeCollection { Used = 4 };
            FitHelper.ResetCameraParams(screen, ref four);

            Assert.Equal(2, two.Used);
            Assert.Equal(4, four.Used);
            // With four cameras the third sits at the screen corner (1000, 600).
            Assert.Equal(new[] { 1000.0, 600.0 }, new[] { four.X[2], four.Y[2] });
            // With two cameras the first is turned by atan2(300, 500), the angle from the origin
            // to the screen centre, about 0.540.
            Assert.Equal(Math.Atan2(300, 500), two.Angle[0], 9);
        }
    }
}
