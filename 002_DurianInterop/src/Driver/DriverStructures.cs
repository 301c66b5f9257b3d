/*
 * Declares delegate signatures for native driver callbacks: raster images and raw waveforms per
 * camera, with pixels passed as an IntPtr to unmanaged memory, and touch point reports.
 */
using System;
using System.Runtime.InteropServices;

namespace Durian.Interop.Driver
{
    /// <summary>
    /// Raster image callback
    /// </summary>
    public delegate void RasterImageCallback(
        UInt32 p_nInstance,
        IntPtr p_pParam,
        Byte p_nCamera,
        [MarshalAs(UnmanagedType.I1)] Boolean p_bBacklit,
        [MarshalAs(UnmanagedType.I1)] Boolean p_bComplete,
        IntPtr p_pPix,
        UInt32 p_nWidth,
        UInt32 p_nHeight);

    /// <summary>
    /// Waveform callback
    /// </summary>
    public delegate void RawWaveformsCallback(
        UInt32 p_nInstance,
        IntPtr p_pParam,
        Byte p_nCamera,
        [MarshalAs(UnmanagedType.I1)]
        Boolean p_bBacklit,
        IntPtr p_pPix,
        UInt32 p_nPxCount);

    /// <summary>
    /// The report arrives as a bare pointer, so reading it means marshaling it into a struct with a
    /// matching layout.
    /// </summary>
    public delegate void TouchPointCallback(
        IntPtr p_pReportData
        );
}
