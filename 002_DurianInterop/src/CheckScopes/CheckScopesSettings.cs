using System.Runtime.InteropServices;

namespace Durian.Interop.CheckScopes
{
    /// <summary>
    /// The field order, types and marshalling attributes must match the native struct byte for
    /// byte. Reordering a field or changing its width shifts every field after it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct CheckScopesSettings
    {
        /// <summary>
        /// Number of images to record per scope.
        /// </summary>
        public uint nScopesToRecord;

        /// <summary>
        /// Minimum level for an acceptable signal.
        /// </summary>
        public uint nMin12BitSignal;

        /// <summary>
        /// Camera start response time limit. 0 to wait indefinitely.
        /// </summary>
        public int nTimeOut;

        /// <summary>
        /// Filename to save on disk.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
        public string wstrFilename;

        /// <summary>
        /// Specify cameras to run Scopes test on.
        /// </summary>
        public byte nScopeMask;

        /// <summary>
        /// Default camera shutter setting.
        /// </summary>
        public ushort nShutter;

        /// <summary>
        /// Save full frame rather than just ROI.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bFullPixelMap;

        /// <summary>
        /// Default 12bit fault detection line.
        /// </summary>
        public uint n12BitFaultLine;

        /// <summary>
        /// Edge pixels must match within this range of 12bit value.
        /// </summary>
        public uint nElectricalNoise;

        /// <summary>
        /// The min/max values checked will be this number of pixels apart.
        /// </summary>
        public uint nSingalMinMaxDiff;

        /// <summary>
        /// True if using nShutter.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bSpecifiedShutter;
    }
}
