/*
 * Defines the byte-packed layout of per-camera angle data. AnglesDataCallback receives a device id
 * and a fixed array of six AnglesPacket values.
 */
using System;
using System.Runtime.InteropServices;

namespace Durian.Interop.TouchScreen
{
    //
    // Call back function for notifying data in angle packet
    //
    public delegate void AnglesDataCallback(
                    uint deviceId,
                    [MarshalAs(UnmanagedType.LPArray, SizeConst = 6, ArraySubType = UnmanagedType.Struct)]
                    AnglesPacket[] anglesPacket );

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AnglesPacket
    {
        public Byte nCamera;
        public Byte nTouchCount;
        /// <summary>
        /// Exactly five 16-byte touches are marshaled, so each packet is 1 + 1 + 80 = 82 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public AnglesPacketTouch[] aTouch;
    }
    
    
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct AnglesPacketTouch
    {
        public double dLeadingEdge;
        public double dTrailingEdge;
    }
}
