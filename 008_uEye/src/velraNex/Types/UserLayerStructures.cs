/*
 * Plain value types that carry camera data between callers and the native interface: capture
 * status values, device and camera identity, conversion settings, IPv4 and MAC addresses, face
 * detection results and image format descriptions. None of them has methods, so callers fill or
 * read the public fields directly. The IPv4 type lays four bytes over one 32-bit field so an
 * address can be read either way. EthAddrMac holds a List, and CameraInformation and
 * ImageFormatInfo hold strings, so copies of those structs share the referenced objects.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace velraNex.Types
{
    /// <summary>
    /// Class defining the status/result of capture process.
    /// see IS_CAPTURE_STATUS_INFO in SDK manual for further explenations.
    /// </summary>
    public struct CaptureStatus
    {
        public UInt64 u64StatusTotal;
        public UInt64 u64StatusApiNoDestMem;
        public UInt64 u64StatusApiConversionFailed;
        public UInt64 u64StatusApiImageLocked;
        public UInt64 u64StatusDrvOutOfBuffers;
        public UInt64 u64StatusDrvDeviceNotReady;
        public UInt64 u64StatusUsbTransferFailed;
        public UInt64 u64StatusDevTimeout;
        public UInt64 u64StatusEthBufferOverrun;
        public UInt64 u64StatusEthMissedImages;
    }

    public struct DeviceInfoControl
    {
        public Int32 s32DeviceID;
    }

    public struct DeviceInfoHeartbeat
    {
        public Int16 s16Temperature;
    }

    public struct DeviceInformation
    {
        public DeviceInfoHeartbeat infoDeviceHeartbeat;
        public DeviceInfoControl infoDeviceControl;
    }

    public struct ConversionParameter
    {
        public Int32 s32SourceMemID;
        public Int32 s32DestMemID;
        public Int32 s32DestPixelFormat;
        public Int32 s32DestPixelConverter;
        public Int32 s32DestGamma;
        public Int32 s32DestEdgeEnhancement;
        public Int32 s32DestColorCorrectionMode;
        public Int32 s32DestSaturationU;
        public Int32 s32DestSaturationV;
    }

    /// <summary>
    /// All five fields sit in the same four bytes: by1 to by4 occupy offsets 0 to 3, and u16Addr, a
    /// UInt32, covers offsets 0 to 3 as well, so writing either view changes the other. On a
    /// little-endian host, setting u16Addr = 0x0A000001 gives by1 = 0x01 and by4 = 0x0A.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct EthAddrIpv4
    {
        [FieldOffset(0)]
        public Byte by1;
        [FieldOffset(1)]
        public Byte by2;
        [FieldOffset(2)]
        public Byte by3;
        [FieldOffset(3)]
        public Byte by4;
        [FieldOffset(0)]
        public UInt32 u16Addr;
    }

    public struct EthIpConfiguration
    {
        public EthAddrIpv4 IpAddress;
        public EthAddrIpv4 IpSubnetmask;
    }

    public struct EthAutoConfigIPSetup
    {
        public EthAddrIpv4 IpAutoCfgIpRangeBegin;
        public EthAddrIpv4 IpAutoCfgIpRangeEnd;
    }

    /// <summary>
    /// default(EthAddrMac) leaves abyOctet null, so the list must be created before octets are
    /// added. Copying the struct copies only the list reference, so both copies read and modify one
    /// list.
    /// </summary>
    public struct EthAddrMac
    {
        public List<Byte> abyOctet;
    }

    public struct CameraInformation
    {
        public Int64 s64CameraID;
        public Int64 s64DeviceID;
        public Int64 s64SensorID;
        public Int64 s64InUse;
        /// <summary>
        /// strSerNo and strModel are null in default(CameraInformation), while the numeric fields
        /// start at 0.
        /// </summary>
        public string strSerNo;
        public string strModel;
        public Int64 s64Status;
    }

    /// <summary>
    /// Structure containing information about the region of interest of an image  
    /// </summary>
    public struct FaceDetectionInformation
    {
        public Int32 s32FacePosX;
        public Int32 s32FacePosY;
        public Int32 s32FaceWidth;
        public Int32 s32FaceHeight;
        public Int32 s32FaceAngle;
        public Int32 s32FacePosture;
        public DEFINES.UEYETIME TimestampSystem;
    }

    public struct ImageFormatInfo
    {
        public Int32 s32FormatId;
        public UInt32 u32Width;
        public UInt32 u32Height;
        public Int32 s32X0;
        public Int32 s32Y0;
        public UInt32 u32SupportedCaptureModes;
        public UInt32 u32BinningMode;
        public UInt32 u32SubsamplingMode;
        public string strFormatName;
        public double f64SensorScalerFactor;
    }
}
