using System.Runtime.InteropServices;

namespace Durian.Interop.ReticuleId
{
    /// <summary>
    /// bool fields are one byte (U1), so nApertureAttempts is aligned at offset 4 and bOverwrite
    /// sits at offset 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ReticuleIdSettings
    {
        [MarshalAs(UnmanagedType.U1)]
        public bool bFailOnAperture;    //!< [in] Fail if unable to determine aperture
        public uint nApertureAttempts;  //!< [in] Aperture attempts
        [MarshalAs(UnmanagedType.U1)]
        public bool bOverwrite;         //!< [in] Overwrite operation
    }

    /// <summary>
    /// Matches the native layout: a uint followed by a one-byte bool.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ReticuleIdKFSettings
    {
        public uint nSignalThreshold;   //!< [in] Signal threshold
        [MarshalAs(UnmanagedType.U1)]
        public bool bOverwrite;         //!< [in] Overwrite operation
    }
}
