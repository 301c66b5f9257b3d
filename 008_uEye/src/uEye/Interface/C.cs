/*
 * Exposes the native functions of uEyeDotNetApiLayer.dll to managed code as static extern methods
 * on C, with no managed logic in between. Each call goes straight into the DLL, which the runtime
 * loads on the first call and searches for an export whose name matches the method name. Most
 * methods take the camera handle that InitCamera receives through its ref argument, and ExitCamera
 * takes that same handle. Every method returns an Int32 status. Data comes back through ref
 * parameters, raw pointers or caller-allocated arrays. The methods marked unsafe can only be
 * called from unsafe code, with stack or fixed memory supplied by the caller.
 */
using System;
using System.Runtime.InteropServices;

namespace uEye.Interface
{
    /// <summary>
    /// Holds one constant and extern declarations and no instance state, so callers reach every
    /// member as C.Name without creating an object. Renaming any method breaks its binding, because
    /// no EntryPoint is given and the export name is taken from the method name.
    /// </summary>
    public class C
    {
        #region dll constants
        /// <summary>
        /// Both parts are literals, so the concatenation is folded at compile time and the result
        /// counts as a constant expression, which is the only kind an attribute argument may use.
        /// </summary>
        public const string DotNETSDK_CPP_DLL = "uEyeDotNetApiLayer" + ".dll";
        #endregion
        /// <summary>
        /// The ref argument passes the address of the caller's variable, so the DLL can write the
        /// result into it. C# requires that variable to be definitely assigned before the call, for
        /// example initialised to 0.
        /// </summary>
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 ConvertSequenceIDToMemoryID(Int32 hCam, Int32 sequenceID, ref Int32 memoryID);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 LockMemoryID(Int32 hCam, Int32 memoryID);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 LockSequenceID(Int32 hCam, Int32 sequenceID);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 UnlockMemoryID(Int32 hCam, Int32 memoryID);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 UnlockSequenceID(Int32 hCam, Int32 sequenceID);
        /// <summary>
        /// With no MarshalAs attribute, a bool parameter is marshalled as a 4-byte Win32 BOOL. Zero
        /// comes back as false and any nonzero value as true.
        /// </summary>
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 IsMemoryLocked(Int32 hCam, Int32 id, ref bool locked);
        /// <summary>
        /// The Int32[] goes out as a pointer to its first element, together with a separate count.
        /// GetMemoryIDListSize reports a count through its ref parameter, and that count can size
        /// the array and be passed here as size.
        /// </summary>
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 GetMemoryIDList(Int32 hCam, Int32[] idList, Int32 size);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 GetMemoryIDListSize(Int32 hCam, ref Int32 size);
        /// <summary>
        /// Has the same array-plus-count shape as GetMemoryIDList, and GetSequenceIDListSize
        /// supplies the count.
        /// </summary>
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 GetSequenceIDList(Int32 hCam, Int32[] idList, Int32 size);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 GetSequenceIDListSize(Int32 hCam, ref Int32 size);
        /// <summary>
        /// hEvent is an IntPtr, so it keeps the full pointer width in both 32-bit and 64-bit
        /// processes. The same s32Which value identifies the event in ExitEvent, EnableEvent and
        /// DisableEvent.
        /// </summary>
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 InitEvent(System.Int32 s32CamHandle, System.IntPtr hEvent, System.Int32 s32Which);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 ExitEvent(System.Int32 s32CamHandle, System.Int32 s32Which);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 EnableEvent(System.Int32 s32CamHandle, System.Int32 s32Which);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 DisableEvent(System.Int32 s32CamHandle, System.Int32 s32Which);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetImageMemPitch(System.Int32 s32CamHandle, Int32* ps32Pitch);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetImageMem(System.Int32 s32CamHandle, char** ps32Mem);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 CopyImageMem(System.Int32 s32CamHandle, char* ps8Source, Int32 s32Id, char* ps8Dest);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 CopyImageMemLines(System.Int32 s32CamHandle, char* ps8Source, Int32 s32Id, Int32 s32Lines, char* ps8Dest);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetMemPointer(System.Int32 s32CamHandle, char** ps8Mem, Int32 s32Id);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 Exposure(Int32 s32CamHandle, UInt32 nMode, void* pParam, UInt32 SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 PixelClock(Int32 s32CamHandle, UInt32 u32Mode, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 SetFrameRate(Int32 s32CamHandle, double f64Fps, double* f64NewFps);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetFrameTimeRange(Int32 s32CamHandle, double* f64FpsMin, double* f64FpsMax, double* f64FpsIntervall);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetPixelClock(System.Int32 s32CamHandle, Int32 s32Clock);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetPixelClockRange(Int32 s32CamHandle, Int32* ps32Min, Int32* ps32Max);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 SetOptimalCameraTiming(Int32 s32CamHandle, Int32 s32Mode, Int32 s32Timeout, Int32* ps32MaxPxlClk, double* pf64MaxFrameRate);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public unsafe static extern Int32 GetFramesPerSecond(Int32 s32CamHandle, double* pf64Value);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetVsyncCount(Int32 s32CamHandle, Int64* ps32Value, Int64* ps32ActValue);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetTriggerDelay(Int32 s32CamHandle, Int32 s32TriggerDelay);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetTriggerCounter(Int32 s32CamHandle, Int32 s32Value);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetExternalTrigger(Int32 s32CamHandle, Int32 s32TriggerMode);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 TriggerDebounce(Int32 s32CamHandle, UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 ForceTrigger(Int32 s32CamHandle);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 Trigger(Int32 s32CamHandle, UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 IO(Int32 s32CamHandle, UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 EnableMessage(Int32 s32CamHandle, Int32 s32Which, Int32 hWnd);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 AlloctedImageMem(Int32 s32CamHandle, Int32 s32Width, Int32 s32Height, Int32 s32BitsPerPixel, ref Int32 ps32MemId);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 FreeMemory(Int32 s32CamHandle, Int32 s32MemId);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetMemory(Int32 s32CamHandle, Int32 s32MemId);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 InquireMemory(Int32 s32CamHandle, Int32 s32MemId, Int32* ps32X, Int32* ps32Y, Int32* ps32BitsPerPixel, Int32* ps32Pitch);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public unsafe static extern Int32 GetActiveImageMem(Int32 s32CamHandle, Int32* ps32MemId);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 SetAllocatedImageMem(Int32 s32CamHandle, Int32 s32Width, Int32 s32Height, Int32 s32Bitspixel, Int32* ps32MemId);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 AllocImgMem_Default(Int32 s32CamHandle, Int32* ps32MemId, bool bSetAsActiveMem);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 AddToSequence(Int32 s32CamHandle, Int32 s32MemId, Int32 s32SeqNumCounter);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetActSeqBuf(Int32 s32CamHandle, Int32* ps32Num);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 UnlockSeqBuf(Int32 s32CamHandle, Int32 s32Num);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 LockSeqBuf(Int32 s32CamHandle, Int32 s32Num);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 ClearSequence(Int32 s32CamHandle);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 InitImageQueue(Int32 s32CamHandle, Int32 s32Mode);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 ExitImageQueue(Int32 s32CamHandle);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 WaitForNextImage(Int32 s32CamHandle, UInt32 u32Timeout, ref Int32 s32MemID, ref Int32 s32SeqID);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetHardwareGain(Int32 s32CamHandle, Int32 s32Master, Int32 s32Red, Int32 s32Green, Int32 s32Blue);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetHWGainFactor(Int32 s32CamHandle, Int32 s32Mode, Int32 s32Factor);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetGainBoost(Int32 s32CamHandle, Int32 s32Mode);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 GetSensorInfo(Int32 s32CamHandle, Byte[] pSensorInfo);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 GetCameraInfo(Int32 s32CamHandle, Byte[] pInfo);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetImageInfo(Int32 s32CamHandle, Int32 s32ImageBufferID, DEFINES.IMAGEINFO* pImageInfo, Int32 s32ImageInfoSize);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 GetDeviceInfo(Int32 s32CamHandle, UInt32 u32Command, Byte[] pInfo, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 CameraStatus(Int32 s32CamHandle, Int32 s32Info, Int32 s32Value);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 CaptureStatus(Int32 s32CamHandle, UInt32 u32Command, byte[] pInfo, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetErrorReport(Int32 s32CamHandle, Int32 s32Mode);
        
        /// <summary>
        /// StdCall is set explicitly here, while the other imports use the default, which on
        /// Windows is the platform's standard convention. The error number comes back as an Int32,
        /// and the message comes back as a pointer stored into a char* variable.
        /// </summary>
        [DllImport("uEyeDotNetApiLayer.dll", CallingConvention = CallingConvention.StdCall)]
        unsafe public static extern Int32 GetError(Int32 s32CamHandle, Int32* ps32Err, char** pps8Err);

        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 GetOsVersion();
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 GetDLLVersion();
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 GetCameraList(Byte[] CameraList);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 GetBusSpeed(Int32 s32CamHandle);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetNumberOfCameras(Int32* ps32NumCams);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 GetUsedBandwidth(Int32 s32CamHandle);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 InitCamera(ref Int32 s32CamHandle, Int32 hWnd);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 ExitCamera(Int32 s32CamHandle);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetCameraID(Int32 s32CamHandle, Int32 s32ID);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 FreezeVideo(Int32 s32CamHandle, Int32 s32Wait);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 CaptureVideo(Int32 s32CamHandle, Int32 s32Wait);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 StopLiveVideo(Int32 s32CamHandle, Int32 s32Wait);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 HasVideoStarted(Int32 s32CamHandle, Int32* s32Value);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 IsVideoFinish(Int32 s32CamHandle, Int32* s32Value);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 ImageFile(Int32 s32CamHandle, UInt32 u32Command, char* pFileName, Int32 fileType, Int32 quality, Int32 memId);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 ParameterSet(Int32 s32CamHandle, UInt32 u32Command, char* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 Configuration(UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 ResetToDefault(Int32 s32CamHandle);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 Convert(Int32 s32CamHandle, UInt32 u32Command, Int32 memSrcID, Int32 memDstID, Int32 dstPixelFmt, Int32 dstPixelConverter, Int32 dstColorCorrectionMode, Int32 dstGamma, Int32 dstSaturationU, Int32 dstSaturationV, Int32 dstEdgeEnhancementMode);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetColorConverter(Int32 s32CamHandle, Int32 s32ColorMode, Int32 s32ConvertMode);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetColorConverter(Int32 s32CamHandle, Int32 s32ColorMode, Int32* ps32CurrentConvertMode, Int32* ps32DefaultConvertMode, Int32* ps32SupportedConvertModes);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 EnableHdr(Int32 s32CamHandle, Int32 s32Enable);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetHdrMode(Int32 s32CamHandle, Int32* ps32Mode);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 GetHdrKneepointInfo(Int32 s32CamHandle, Byte[] pKneepointInfo, UInt32 u32KneepointInfoSize);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetHdrKneepoints(Int32 s32CamHandle, Byte[] KneepointArray, Int32 s32KneepointArraySize);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 GetHdrKneepoints(Int32 s32CamHandle, Byte[] KneepointArray, Int32 s32KneepointArraySize);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 WriteEEPROM(Int32 s32CamHandle, Int32 s32Adr, char* ps8String, Int32 s32Count);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 ReadEEPROM(Int32 s32CamHandle, Int32 s32Adr, char* ps8String, Int32 s32Count);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 WriteI2C(Int32 s32CamHandle, Int32 s32DeviceAddr, Int32 s32RegisterAddr, char* pu8Data, Int32 s32Len);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 ReadI2C(Int32 s32CamHandle, Int32 s32DeviceAddr, Int32 s32RegisterAddr, char* pu8Data, Int32 s32Len);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 AOI(Int32 s32CamHandle, UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetBinning(Int32 s32CamHandle, Int32 s32Mode);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetSubSampling(Int32 s32CamHandle, Int32 s32Mode);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 ImageFormat(Int32 s32CamHandle, UInt32 u32Command, Byte[] pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetSensorScaler(Int32 s32CamHandle, UInt32 u32Mode, double f64Factor);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetSensorScalerInfo(Int32 s32CamHandle, Int32* ps32Mode, Int32* ps32NumOfSteps, double* pf64Factor, double* pf64FactorMin, double* pf64FactorMax, double* pf64FactorInc);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 SetCameraLUT(Int32 s32CamHandle, UInt32 u32Mode, UInt32 u32NumberOfEntries, double* pf64Red_Grey, double* pf64Green, double* pf64Blue);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetCameraLUT(Int32 s32CamHandle, UInt32 u32Mode, UInt32 u32NumberOfEntries, double* pf64Red_Grey, double* pf64Green, double* pf64Blue);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetColorMode(Int32 s32CamHandle, Int32 s32Colormode);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetColorDepth(Int32 s32CamHandle, Int32* ps32Col, Int32* ps32ColMode);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetSaturation(Int32 s32CamHandle, Int32 s32ChromU, Int32 s32ChromV);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 Saturation(Int32 s32CamHandle, UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 ColorTemperature(Int32 s32CamHandle, UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 SetColorCorrection(Int32 s32CamHandle, Int32 s32Enable, double* pf64Factors);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetGamma(Int32 s32CamHandle, Int32 s32Gamma);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetHardwareGamma(Int32 s32CamHandle, Int32 s32Mode);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 DeviceFeature(Int32 s32CamHandle, UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetGlobalShutter(Int32 s32CamHandle, Int32 s32Mode);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetTimeout(Int32 s32CamHandle, UInt32 u32Mode, UInt32 u32Timeout);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetTimeout(Int32 s32CamHandle, UInt32 u32Mode, UInt32* pu32Timeout);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 RenderBitmap(Int32 s32CamHandle, Int32 s32MemID, Int32 hwnd, Int32 s32Mode);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetDisplayMode(Int32 s32CamHandle, Int32 s32Mode);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetDisplayPos(Int32 s32CamHandle, Int32 s32X, Int32 s32Y);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 DirectRenderer(Int32 s32CamHandle, UInt32 u32Mode, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 SetAutoParameter(Int32 s32CamHandle, UInt32 s32Param, double* pf64Value1, double* pf64Value2);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 GetAutoInfo(Int32 s32CamHandle, Byte[] pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 EnableAutoExit(Int32 s32CamHandle, Int32 s32Mode);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetSensorTestImage(Int32 s32CamHandle, Int32 s32TestImage, Int32 s32Param);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetSupportedTestImages(Int32 s32CamHandle, Int32* ps32SupportedTestImages);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetTestImageValueRange(Int32 s32CamHandle, Int32 s32TestImage, Int32* ps32TestImageValueMin, Int32* ps32TestImageValueMax);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 IpConfig(Int32 s32Id, Byte[] byMac, UInt32 u32Command, byte[] pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 PersistentIp(Int32 s32Id, Byte[] byMac, UInt32 u32Command, byte[] pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 AutoIpConfig(Int32 s32Id, Byte[] byMac, UInt32 u32Command, byte[] pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 SetStarterFirmware(UInt32 hDev, char* ps8Filepath, UInt32 u32FilepathLen);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetPacketFilter(Int32 s32AdapterId, UInt32 u32FilterSetting);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetDuration(Int32 s32DeviceId, UInt32 u32Mode, Int32* ps32Time);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetComportNumber(Int32 s32CamHandle, UInt32* pu32ComportNumber);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 Transfer(Int32 s32CamHandle, UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 HotPixel(Int32 s32CamHandle, UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 EdgeEnhancement(Int32 s32CamHandle, UInt32 u32Command, Byte[] pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetRopEffect(Int32 s32CamHandle, Int32 s32Effect, Int32 s32Param, Int32 s32Reserved);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 ImageStabilization(Int32 s32CamHandle, UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 Sharpness(Int32 s32CamHandle, UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 SetBlCompensation(Int32 s32CamHandle, Int32 s32Enable, Int32 s32Offset, Int32 s32Reserved);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 ScenePreset(Int32 s32CamHandle, UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 Focus(Int32 s32CamHandle, UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 Zoom(Int32 s32CamHandle, UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 FaceDetection(Int32 s32CamHandle, UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        public static extern Int32 GetImageHistogram(Int32 s32CamHandle, Int32 s32Id, Int32 s32ColorMode, UInt32[] ps32HistoMem);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 BootBoost(Int32 s32CamHandle, UInt32 u32Command, void* pParam, UInt32 u32SizeOfParam);
        [DllImport("uEyeDotNetApiLayer.dll")]
        unsafe public static extern Int32 GetImgValue(Int32 s32CamHandle, Int32 s32X, Int32 s32Y, Int32* ps32Red, Int32* ps32Green, Int32* ps32Blue);
    }
}
