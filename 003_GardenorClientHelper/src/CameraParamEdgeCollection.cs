using System;
using System.Runtime.InteropServices;

namespace Gardenor.Client.Helper
{
    /// <summary>
    /// The parameters of the cameras on the edges of the frame. For camera i, a radian r it reports
    /// is the screen direction Angle[i] + Scale[i] * r seen from (X[i], Y[i]); only the first Used
    /// cameras count.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public unsafe struct CameraParamEdgeCollection
    {
        public const Int32 MaxCamera = 8;

        public Byte Used;
        public fixed Double X[MaxCamera];
        public fixed Double Y[MaxCamera];
        public fixed Double Angle[MaxCamera];
        public fixed Double Scale[MaxCamera];

        /// <summary>
        /// No camera used, all parameters zero.
        /// </summary>
        public static CameraParamEdgeCollection Default
        {
            get { return new CameraParamEdgeCollection(); }
        }
    }
}
