using System;
using System.Runtime.InteropServices;

namespace Gardenor.Client.Helper
{
    /// <summary>
    /// What one camera reports in one frame: the radians (the camera's own, see
    /// <see cref="CameraParamEdgeCollection"/>) of the Count touches it sees.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct Code
    {
        public const Int32 MaxCount = 4;

        public Byte Count;
        public fixed Double Radians[MaxCount];
    }

    /// <summary>
    /// The codes of the Used cameras for one frame: camera i saw Counts[i] touches, at
    /// Radians[i * Code.MaxCount + j].
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CodeCollection
    {
        public const Int32 MaxCamera = CameraParamEdgeCollection.MaxCamera;

        public Byte Used;
        public fixed Byte Counts[MaxCamera];
        public fixed Double Radians[MaxCamera * Code.MaxCount];
    }
}
