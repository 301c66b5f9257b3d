using System;
using System.Runtime.InteropServices;

namespace Gardenor.Device
{
    // The structures below are exchanged with Briteria.dll by value or by reference. They are
    // sequential and packed to one byte, so the native side fills them field by field.

    /// <summary>
    /// PWM of the light source: timer frequency, period and pulse, in timer ticks.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct LedPwm
    {
        public UInt32 Frequence;
        public UInt16 Period;
        public UInt16 Pulse;

        /// <summary>
        /// All zero; the starting value before the device fills it.
        /// </summary>
        public static readonly LedPwm Default = new LedPwm();
    }

    /// <summary>
    /// Firmware version of a board.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceVersion
    {
        public byte Major;
        public byte Minor;
        public UInt16 Build;

        public override string ToString()
        {
            return string.Format("{0}.{1}.{2}", this.Major, this.Minor, this.Build);
        }
    }

    /// <summary>
    /// Version of the touch driver on the master board.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DriverVersion
    {
        public byte Major;
        public byte Minor;
        public UInt16 Build;

        public override string ToString()
        {
            return string.Format("{0}.{1}.{2}", this.Major, this.Minor, this.Build);
        }
    }

    /// <summary>
    /// Status block of a board.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DeviceStatus
    {
    }

    /// <summary>
    /// Identity of a board's chip. UID is the chip's unique id as text; it tells whether a board
    /// is the one read before.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
    public struct ChipInformation
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string UID;

        /// <summary>
        /// No chip: UID is null, so it matches no board.
        /// </summary>
        public static readonly ChipInformation Empty = new ChipInformation();
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct BeepParameter
    {
        public UInt16 Period;
        public UInt16 Length;
    }

    /// <summary>
    /// Layout of a sector area (settings, storage): SectorCount sectors of SectorSize bytes, each
    /// moved as BlockCount blocks of BlockSize bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SectorInfo
    {
        public UInt16 SectorCount;
        public UInt16 SectorSize;
        public UInt16 BlockCount;
        public UInt16 BlockSize;
    }

    /// <summary>
    /// Address of one block in a sector area.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct DataIndex
    {
        public UInt16 SectorIndex;
        public UInt16 BlockIndex;
    }

    /// <summary>
    /// Size of the captured image (one byte per pixel) and how it is moved: BlockCount blocks of
    /// BlockSize bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ImageInfo
    {
        public UInt16 ImageWidth;
        public UInt16 ImageHeight;
        public UInt16 BlockCount;
        public UInt16 BlockSize;
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct StreamInfo
    {
    }

    /// <summary>
    /// Descriptor of an image-processor command. CommandType is 0x11 for a get command, 0x22 for
    /// a set command and 0 for a descriptor of the older protocol. The payload is DataSize bytes,
    /// moved as BlockCount blocks of BlockSize bytes when it does not fit one reply.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AlgInfo
    {
        public byte CommandID;
        public byte CommandType;
        public UInt16 DataSize;
        public UInt16 BlockCount;
        public UInt16 BlockSize;
    }

    /// <summary>
    /// Descriptor of an image-processor command in the older protocol, whose DataSize counts one
    /// leading byte more than the payload.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AlgInfoExpried
    {
        public UInt16 DataSize;
        public UInt16 BlockCount;
        public UInt16 BlockSize;
    }

    /// <summary>
    /// Size of a data area (DataSize bytes) moved as BlockCount blocks of BlockSize bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct PacketInformation
    {
        public UInt16 DataSize;
        public UInt16 BlockCount;
        public UInt16 BlockSize;
    }
}
