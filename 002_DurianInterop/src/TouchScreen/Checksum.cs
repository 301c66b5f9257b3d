/*
 * Defines an unpadded 16-byte structure of four uint checksums and a callback that passes it by
 * reference with a one-byte match flag.
 */
using System.Runtime.InteropServices;

namespace Durian.Interop.TouchScreen
{
    //
    // Call back function for notifying checksum match
    //
    public delegate void ChecksumCallback(uint deviceId, [MarshalAs(UnmanagedType.I1)] bool p_bMatch, ref Checksum checksum);

    //
    // Checksum structure
    //
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct Checksum
    {
        public uint nCalcRAMChecksum;
        public uint nCalcROMChecksum;
        public uint nRAMChecksum;
        public uint nROMChecksum;
    }
}
