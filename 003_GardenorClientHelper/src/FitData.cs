using System;
using System.Runtime.InteropServices;

namespace Gardenor.Client.Helper
{
    /// <summary>
    /// A point on the screen, in the units of <see cref="ScreenParam.Width"/> and
    /// <see cref="ScreenParam.Height"/> (origin top left, y downwards).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct X_PointD
    {
        public Double X;
        public Double Y;
    }

    /// <summary>
    /// The couple of cameras that saw one reading and the radian each of them reported for it
    /// (the camera's own radian, before the camera parameters turn it into a screen direction).
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FittingRadians
    {
        public Byte Camera0;
        public Byte Camera1;
        public Double Radian0;
        public Double Radian1;
    }

    /// <summary>
    /// One reading handed out by <see cref="IFitter.PreCalculate"/>: the couple of radians kept for
    /// the fit and the position they give with the current camera parameters.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FrameData
    {
        public FittingRadians Couple;
        public X_PointD Position;
    }

    /// <summary>
    /// The shape a stroke is traced along.
    /// </summary>
    public enum FitMode : byte
    {
        /// <summary>A horizontal line: the points share the line's Y.</summary>
        Horizontal = 0,
        /// <summary>A vertical line: the points share the line's X.</summary>
        Vertical = 1,
        /// <summary>A straight line through <see cref="FitPath.Begin"/> and <see cref="FitPath.End"/>.</summary>
        Line = 2,
    }

    /// <summary>
    /// One stroke: the readings from BeginIndex up to (not including) EndIndex, traced along the
    /// fit path of the same index.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FitUnit
    {
        public UInt16 BeginIndex;
        public UInt16 EndIndex;
        public FitMode FitMode;
    }

    /// <summary>
    /// A shape the user traces on the screen, from Begin to End, in screen units.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct FitPath
    {
        public FitMode FitMode;
        public X_PointD Begin;
        public X_PointD End;
    }

    /// <summary>
    /// The screen the cameras look over: its size (the units of every point) and its camera count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct ScreenParam
    {
        public Double Width;
        public Double Height;
        public Byte CamCount;
    }
}
