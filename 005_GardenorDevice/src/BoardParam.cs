using System;
using System.Runtime.InteropServices;

namespace Gardenor.Device
{
    /// <summary>
    /// Serial number of a board, as text.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct BoardSN
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string Value;
    }

    /// <summary>
    /// Parameter block of the master board. A class, so a missing block is null; the native side
    /// fills it in place.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public sealed class CcbParam
    {
        public BoardSN BoardSN;

        /// <summary>
        /// A new, empty block each time, since the native side writes into it.
        /// </summary>
        public static CcbParam Default
        {
            get { return new CcbParam(); }
        }
    }

    /// <summary>
    /// Parameter block of a camera board.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public sealed class FcbParam
    {
        /// <summary>
        /// A new, empty block each time, since the native side writes into it.
        /// </summary>
        public static FcbParam Default
        {
            get { return new FcbParam(); }
        }
    }
}
