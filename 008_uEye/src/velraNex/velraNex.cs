/*
 * Exposes a native camera SDK layer to C# through platform invoke. CInterface declares the entry
 * points of uEyeDotNetApiLayer.dll, and CMemoryUnsafe forwards a few image-memory calls to
 * CInterfaceUnsafe. Every import uses the Cdecl convention and records the native last error. All
 * but IsOpen return an integer status, and nothing here turns a status into an exception, so
 * callers must check it themselves. Few imports take a camera handle or device ID, so which camera
 * the others act on is decided inside the native library. Results come back through raw pointers,
 * a ref parameter or caller-allocated arrays, so callers supply the memory and keep it fixed for
 * the duration of each call.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using velraNex.Types;

namespace velraNex
{
    /// <summary>
    /// Holds no fields, and each method passes its arguments straight to the matching
    /// CInterfaceUnsafe function and returns that status unchanged, so a single instance can serve
    /// any number of calls.
    /// </summary>
    public class CMemoryUnsafe
    {
        public CMemoryUnsafe()
        {           
        }

        /// <summary>
        /// The caller must pass the address of a writable Int32, for example &amp;local. s32Ret
        /// starts at 0 but is always replaced by the forwarded call's result.
        /// </summary>
        public unsafe int GetImageMem(Int32* ps32Mem)
        {
            Int32 s32Ret = 0;
            s32Ret = CInterfaceUnsafe.GetImageMem(ps32Mem);
            return s32Ret;
        }

        /// <summary>
        /// This forwards to CInterfaceUnsafe.GetImageMemPitch, so the value written through
        /// ps32Pitch is the line pitch of the image memory.
        /// </summary>
        public unsafe int GetImagePitch(Int32* ps32Pitch)
        {
            int s32Ret = 0;
            s32Ret = CInterfaceUnsafe.GetImageMemPitch(ps32Pitch);
            return s32Ret;
        }

        /// <summary>
        /// Both pointers are forwarded as given. Because a C# char is two bytes wide, any pointer
        /// arithmetic a caller does on them before the call moves in 2-byte steps, not single
        /// bytes.
        /// </summary>
        public unsafe int CopyImageMem(char* ps8Source, int s32Id, char* ps8Dest)
        {
            int s32Ret = 0;
            s32Ret = CInterfaceUnsafe.CopyImageMem(ps8Source, s32Id, ps8Dest);
            return s32Ret;
        }

        /// <summary>
        /// Works like CopyImageMem with an added s32Lines count. The destination the caller
        /// supplies must be large enough for whatever CInterfaceUnsafe writes for that many lines.
        /// </summary>
        public unsafe int CopyImageMemLines(char* ps8Source, int s32Id, int s32Lines, char* ps8Dest)
        {
            int s32Ret = 0;
            s32Ret = CInterfaceUnsafe.CopyImageMemLines(ps8Source, s32Id, s32Lines, ps8Dest);
            return s32Ret;
        }


        /// <summary>
        /// Takes a pointer to the caller's pointer variable so the forwarded call can write an
        /// address into it. Declare char* p and pass &amp;p together with the memory ID.
        /// </summary>
        public unsafe int GetMemPointer(char** ps8Mem, int s32MemId)
        {
            int s32Ret = 0;
            s32Ret = CInterfaceUnsafe.GetMemPointer(ps8Mem, s32MemId);
            return s32Ret;
        }
    }
    /// <summary>
    /// Contains only static extern declarations. No import is bound until it is first called, and
    /// only then does the runtime load the library named by DotNETSDK_CPP_DLL. A missing file or
    /// entry point therefore surfaces as DllNotFoundException or EntryPointNotFoundException on
    /// that first call, not at startup.
    /// </summary>
    public class CInterface
    {
        /// <summary>
        /// Every import below refers to this constant, so changing it retargets all of them at
        /// once. The runtime looks for the file in its usual library search paths.
        /// </summary>
        public const string DotNETSDK_CPP_DLL = "uEyeDotNetApiLayer.dll";

        #region Impl

        /// <summary>
        /// This attribute attaches only to IsOpen, the next declaration, because region directives
        /// are not declarations and do not end it. IsOpen returns bool without MarshalAs, so its
        /// result is read as a 4-byte Win32 BOOL in which any nonzero value means true.
        /// </summary>
        [SuppressUnmanagedCodeSecurity]
        #region parameter_func
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern bool IsOpen();//check isOpen and return

        /// <summary>
        /// Command-style call: nMode selects the operation, pParam points to a caller buffer, and
        /// SizeOfParam gives that buffer's size. For a single double, for example, pass &amp;value
        /// and (uint)sizeof(double), which is 8. The buffer must stay fixed until the call returns.
        /// </summary>
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int Exposure(uint nMode, void* pParam, uint SizeOfParam);

        /// <summary>
        /// Follows the same mode, pointer and size pattern as Exposure. TriggerDebounce, Trigger,
        /// IO, AOI and the other void* calls below use it as well.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int PixelClock(uint u32Mode, void* pParam, uint u32SizeOfParam);

        /// <summary>
        /// f64Fps is passed by value, while f64NewFps must point to a writable double, which is
        /// where the native side puts its output value.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int SetFrameRate(double f64Fps, double* f64NewFps);

        /// <summary>
        /// All three pointers must address writable doubles. The usual way is to pass the addresses
        /// of three locals.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetFrameTimeRange(double* f64FpsMin, double* f64FpsMax, double* f64FpsIntervall);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetPixelClock(Int32 s32Clock);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetPixelClockRange(Int32* ps32Min, Int32* ps32Max);

        /// <summary>
        /// Mixes inputs and outputs. s32Mode and s32Timeout go in by value, while the two pointers
        /// receive an Int32 and a double, so they must point to storage of exactly 4 and 8 bytes
        /// respectively.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int SetOptimalCameraTiming(Int32 s32Mode, Int32 s32Timeout, Int32* ps32MaxPxlClk, double* pf64MaxFrameRate);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetFramesPerSecond(double* pf64Value);

        /// <summary>
        /// In C# long is 64-bit on every platform, so both pointers must address 8-byte long
        /// locations, and the caller cannot pass Int32 variables here.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetVsyncCount(long* ps32Value, long* ps32ActValue);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetTriggerDelay(Int32 s32TriggerDelay);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetTriggerCounter(Int32 s32Value);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetExternalTrigger(Int32 s32TriggerMode);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int TriggerDebounce(uint u32Command, void* pParam, uint u32SizeOfParam);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern Int32 ForceTrigger();//return satus parameter

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int Trigger(uint u32Command, void* pParam, uint u32SizeOfParam);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int IO(uint u32Command, void* pParam, uint u32SizeOfParam);         

        /// <summary>
        /// hWnd is declared as a 32-bit int, so a window handle held as IntPtr has to be converted
        /// to int before it can be passed.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int EnableMessage(int s32Which, int hWnd);     

        #endregion

        #region Image module        
        /// <summary>
        /// ps32MemId is a ref parameter, so the marshaller passes the address of the caller's
        /// variable and the native side can write an ID into it without unsafe code.
        /// SetAllocatedImageMem below does the same through an explicit Int32* that the caller must
        /// fix.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int AlloctedImageMem(Int32 s32Width, Int32 s32Height, Int32 s32BitsPerPixel, ref Int32 ps32MemId);
        
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int FreeMemory(Int32 s32MemId);
        
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetMemory(Int32 s32MemId);
        
        /// <summary>
        /// Each of the four pointers must address a writable Int32. They are filled by position, so
        /// swapping two locals in the call silently swaps the values they receive.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int InquireMemory(Int32 s32MemId, Int32* ps32X, Int32* ps32Y, Int32* ps32BitsPerPixel, Int32* ps32Pitch);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetActiveImageMem(Int32* ps32MemId);        

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int SetAllocatedImageMem(Int32 s32Width, Int32 s32Height, Int32 s32Bitspixel, Int32* ps32MemId);
        
        /// <summary>
        /// bSetAsActiveMem is marshalled explicitly as a 4-byte Win32 BOOL, so true is passed as 1
        /// and false as 0. ps32MemId must point to a writable Int32.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int AllocImgMem_Default(Int32* ps32MemId, [MarshalAsAttribute(UnmanagedType.Bool)] bool bSetAsActiveMem);
        
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int AddToSequence(Int32 s32MemId, Int32 s32SeqNumCounter);       
        
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetActSeqBuf(Int32* ps32Num);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int UnlockSeqBuf(Int32 s32Num);
        
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int LockSeqBuf(Int32 s32Num);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int ClearSequence();
       
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int InitImageQueue(Int32 s32Mode);
        
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int ExitImageQueue();       

        /// <summary>
        /// u32Timeout is passed by value. ppcMem must be the address of a char* variable, which
        /// receives a pointer, and ps32ImgID receives an Int32. Indexing the returned char* moves
        /// two bytes per element, so cast it to byte* when working with byte offsets.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int WaitForNextImage(UInt32 u32Timeout, char** ppcMem, Int32* ps32ImgID);  
        #endregion
        #region GAIN & LUT
        //gain interface
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetHardwareGain(Int32 s32Master, Int32 s32Red, Int32 s32Green, Int32 s32Blue);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetHWGainFactor(Int32 s32Mode, Int32 s32Factor);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetGainBoost(Int32 s32Mode);      

        #endregion

        #region infromation
        /// <summary>
        /// A Byte[] is pinned for the call and passed as a pointer to its first element, so the
        /// native side writes straight into the caller's array. The caller chooses the array
        /// length, and nothing on this side compares it with what is written.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int GetSensorInfo(Byte[] pSensorInfo);

        /// <summary>
        /// pInfo is allocated by the caller. It should be at least the SizeConst length of 108
        /// bytes, because the native function writes directly into it.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int GetCameraInfo([MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = 108)] Byte[]pInfo);
        
        /// <summary>
        /// pImageInfo points to a caller-owned DEFINES.IMAGEINFO, and s32ImageInfoSize carries a
        /// size, usually sizeof(DEFINES.IMAGEINFO), so the pointer and the size must describe the
        /// same structure.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetImageInfo(Int32 s32ImageBufferID, DEFINES.IMAGEINFO* pImageInfo, Int32 s32ImageInfoSize);

        /// <summary>
        /// u32Command selects the query. pInfo is a caller-allocated byte array and u32SizeOfParam
        /// is passed alongside it, so the two must agree; this signature's SizeConst is 112.
        /// </summary>
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int GetDeviceInfo(uint u32Command, [MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = 112)] Byte[]pInfo, uint u32SizeOfParam);

        #endregion
        #region status & Error 
        /// <summary>
        /// Both arguments are passed by value, so any result comes back only through the return
        /// value.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int CameraStatus(Int32 s32Info, Int32 s32Value);

        /// <summary>
        /// Shares its name with the velraNex.Types.CaptureStatus struct, but pInfo only receives
        /// raw bytes. Copying those bytes into the struct's fields is left to the caller.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int CaptureStatus(uint u32Command, [MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = 110)]Byte[] pInfo, uint u32SizeOfParam);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetErrorReport(int s32Mode);        
        
        /// <summary>
        /// ps32Err receives an Int32, and pps8Err must be the address of a char* variable that
        /// receives a pointer to text. Reading that text as a .NET string depends on its native
        /// encoding; for 8-bit text, Marshal.PtrToStringAnsi((IntPtr)p) is one option.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetError(Int32* ps32Err, char** pps8Err);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int GetOsVersion();
        #endregion

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern Int32 GetDLLVersion();
        
        /// <summary>
        /// The SizeConst is the constant expression 25 * 116, which the compiler folds to 2900.
        /// CameraList must be a caller-allocated array of at least that many bytes.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int GetCameraList([MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = (25 * 116))]Byte[]CameraList);

        
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int GetBusSpeed();

        /// <summary>
        /// ps32NumCams must point to a writable Int32. The return value is the status, not the
        /// number.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetNumberOfCameras(Int32* ps32NumCams);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int GetUsedBandwidth();

        /// <summary>
        /// Both arguments are 32-bit ints passed by value, so a window handle can only be passed as
        /// an int, and the status return is the only result.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int InitCamera(int hcam, int hWnd);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int ExitCamera();

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetCameraID(Int32 s32ID);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int FreezeVideo(Int32 s32Wait);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int CaptureVideo(Int32 s32Wait);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int StopLiveVideo(Int32 s32Wait);

        /// <summary>
        /// The native side writes an Int32 through s32Value, so pass &amp;local, not a value.
        /// IsVideoFinish below uses the same out-pointer form.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int HasVideoStarted(Int32* s32Value);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int IsVideoFinish(Int32* s32Value);

        /// <summary>
        /// pFileName is a C# char*, which means 16-bit UTF-16 units. Fixing a string yields such a
        /// pointer, followed by a terminating null character after the last character.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int ImageFile(uint u32Command, char* pFileName, Int32 fileType, Int32 quality, Int32 memId);

        /// <summary>
        /// Uses the same command, buffer and size pattern as the void* calls, but the buffer is
        /// typed char*, whose elements are two bytes each.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int ParameterSet(uint u32Command, char* pParam, uint u32SizeOfParam);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int Configuration(uint u32Command, void* pParam, uint u32SizeOfParam);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int ResetToDefault();


        #region convert
        /// <summary>
        /// Takes the conversion settings as separate arguments instead of a structure. They
        /// correspond to the fields of velraNex.Types.ConversionParameter, but in a different
        /// order: color correction, gamma, saturation U and V, then edge enhancement last. A caller
        /// unpacking that struct must match the values by name, not by field order.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int Convert(uint u32Command, Int32 memSrcID, Int32 memDstID, 
                                            Int32 dstPixelFmt, Int32 dstPixelConverter, 
                                            Int32 dstColorCorrectionMode, Int32 dstGamma, Int32 dstSaturationU, Int32 dstSaturationV,
                                            Int32 dstEdgeEnhancementMode);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetColorConverter(Int32 s32ColorMode, Int32 s32ConvertMode);

        /// <summary>
        /// Three out pointers, each to a writable Int32. s32ColorMode is the only input.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetColorConverter(Int32 s32ColorMode, Int32* ps32CurrentConvertMode, Int32* ps32DefaultConvertMode, Int32* ps32SupportedConvertModes);

        #endregion

        #region HDR
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int EnableHdr(Int32 s32Enable);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetHdrMode(Int32* ps32Mode);

        /// <summary>
        /// The caller allocates pKneepointInfo, and u32KneepointInfoSize travels with it. This
        /// signature's SizeConst is 40 bytes.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int GetHdrKneepointInfo([MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = 40)]Byte[]pKneepointInfo, uint u32KneepointInfoSize);

        /// <summary>
        /// SetHdrKneepoints and GetHdrKneepoints share one signature. The same caller-allocated
        /// array and size value can therefore be passed to both, and the getter overwrites that
        /// array in place.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetHdrKneepoints([MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = 32)]Byte[]KneepointArray, Int32 s32KneepointArraySize);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int GetHdrKneepoints([MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = 32)]Byte[]KneepointArray, Int32 s32KneepointArraySize);

        #endregion

        #region iio
        /// <summary>
        /// The EEPROM and I2C calls all pass caller memory as char*, whose elements are two bytes.
        /// A pinned byte[] must be cast to char* to be passed, and the count or length argument
        /// describes that same buffer.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int WriteEEPROM(Int32 s32Adr, char* ps8String, Int32 s32Count);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int ReadEEPROM(Int32 s32Adr, char* ps8String, Int32 s32Count);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int WriteI2C(Int32 s32DeviceAddr, Int32 s32RegisterAddr, char* pu8Data, Int32 s32Len);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int ReadI2C(Int32 s32DeviceAddr, Int32 s32RegisterAddr, char* pu8Data, Int32 s32Len);

        #endregion

        #region AOI & sensor
        //sensor
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int AOI(uint u32Command, void* pParam, uint u32SizeOfParam);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetBinning(Int32 s32Mode);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetSubSampling(Int32 s32Mode);

        /// <summary>
        /// The caller allocates pParam, with the SizeConst length of 68 bytes for this signature,
        /// and u32SizeOfParam is passed alongside it. Unlike most imports, the status is declared
        /// as Int32, which is the same type as int.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern Int32 ImageFormat(uint u32Command, [MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = 68)]Byte[] pParam, uint u32SizeOfParam);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetSensorScaler(uint u32Mode, double f64Factor);

        /// <summary>
        /// Six out pointers: the first two must address Int32 values and the last four doubles.
        /// Passing an Int32 address where a double is expected lets the native side write 8 bytes
        /// into a 4-byte slot.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetSensorScalerInfo(Int32* ps32Mode, Int32* ps32NumOfSteps, double* pf64Factor, double* pf64FactorMin, double* pf64FactorMax, double* pf64FactorInc);
        #endregion

        #region color
        //LUT
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int SetCameraLUT(uint u32Mode, uint u32NumberOfEntries, double* pf64Red_Grey, double* pf64Green, double* pf64Blue);

        /// <summary>
        /// Takes the same arguments as SetCameraLUT, but here the three double pointers are
        /// destinations, so each must address storage for u32NumberOfEntries doubles.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetCameraLUT(uint u32Mode, uint u32NumberOfEntries, double* pf64Red_Grey, double* pf64Green, double* pf64Blue);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetColorMode(Int32 s32Colormode);

        /// <summary>
        /// Both pointers must address writable Int32 values. Neither is an input.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetColorDepth(Int32* ps32Col, Int32* ps32ColMode);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetSaturation(Int32 s32ChromU, Int32 s32ChromV);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int Saturation(uint u32Command, void* pParam, uint u32SizeOfParam);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int ColorTemperature(uint u32Command, void* pParam, uint u32SizeOfParam);

        /// <summary>
        /// s32Enable is passed by value, and pf64Factors points to caller-owned doubles that must
        /// stay fixed for the duration of the call.
        /// </summary>
        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int SetColorCorrection(Int32 s32Enable, double* pf64Factors);

        [DllImport(CInterface.DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true, CharSet = CharSet.Ansi)]
        public static extern int SetGamma(Int32 s32Gamma);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetHardwareGamma(Int32 s32Mode);

        #endregion

        #region feature
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int DeviceFeature(uint u32Command, void* pParam, uint u32SizeOfParam);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetGlobalShutter(Int32 s32Mode);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetTimeout(uint u32Mode, uint u32Timeout);

        /// <summary>
        /// Unlike SetTimeout, the value comes back through pu32Timeout, which must point to a
        /// writable uint. u32Mode is passed the same way in both calls.
        /// </summary>
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetTimeout(uint u32Mode, uint* pu32Timeout);

        /// <summary>
        /// hwnd is a 32-bit int here, as in EnableMessage and InitCamera. s32MemID and s32Mode are
        /// plain inputs.
        /// </summary>
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int RenderBitmap(Int32 s32MemID, Int32 hwnd, Int32 s32Mode);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetDisplayMode(Int32 s32Mode);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetDisplayPos(Int32 s32X, Int32 s32Y);       

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int DirectRenderer(uint u32Mode, void* pParam, uint u32SizeOfParam);

        /// <summary>
        /// Both values travel by pointer, so the native side can read or overwrite either one. Pass
        /// addresses of local doubles that stay valid for the whole call.
        /// </summary>
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int SetAutoParameter(Int32 s32Param, double* pf64Value1, double* pf64Value2);

        /// <summary>
        /// The caller allocates pParam, with a SizeConst of 140 bytes, and u32SizeOfParam is passed
        /// alongside it.
        /// </summary>
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int GetAutoInfo([MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = 140)]Byte[] pParam, uint u32SizeOfParam);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int EnableAutoExit(Int32 s32Mode);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetSensorTestImage(Int32 s32TestImage, Int32 s32Param);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetSupportedTestImages(Int32* ps32SupportedTestImages);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetTestImageValueRange(Int32 s32TestImage, Int32* ps32TestImageValueMin, Int32* ps32TestImageValueMax);

        /// <summary>
        /// byMac is a six-byte array, the length of an Ethernet MAC address. An EthAddrMac holds
        /// its octets in a List&lt;Byte&gt;, so it must be converted with ToArray() before it can
        /// be passed. pParam is a caller-allocated buffer described by u32SizeOfParam.
        /// </summary>
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int IpConfig(Int32 s32Id, [MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = 6)]Byte[]byMac, uint u32Command, [MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = 140)]Byte[]pParam, uint u32SizeOfParam);

        /// <summary>
        /// Has the same shape as IpConfig, with a six-byte MAC array, but pParam is declared with a
        /// SizeConst of 4 bytes.
        /// </summary>
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int PersistentIp(Int32 s32Id, [MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = 6)]Byte[]byMac, uint u32Command, [MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = 4)]Byte[]pParam, uint u32SizeOfParam);

        /// <summary>
        /// Has the same shape as IpConfig again, with pParam declared at 8 bytes. s32Id and byMac
        /// are both passed on every call.
        /// </summary>
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int AutoIpConfig(Int32 s32Id, [MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = 6)]Byte[]byMac, uint u32Command, [MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = 8)]Byte[]pParam, uint u32SizeOfParam);

        /// <summary>
        /// ps8Filepath is a char* path, which a fixed string can supply, and its length is passed
        /// separately in u32FilepathLen. hDev is an unsigned 32-bit value.
        /// </summary>
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int SetStarterFirmware(uint hDev, char* ps8Filepath, uint u32FilepathLen);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetPacketFilter(Int32 s32AdapterId, uint u32FilterSetting);

        /// <summary>
        /// Writes an Int32 through ps32Time. s32DeviceId and u32Mode are inputs passed by value.
        /// </summary>
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetDuration(Int32 s32DeviceId, uint u32Mode, Int32* ps32Time);

        /// <summary>
        /// pu32ComportNumber must point to a writable uint.
        /// </summary>
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetComportNumber(uint* pu32ComportNumber);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int Transfer(uint u32Command, void* pParam, uint u32SizeOfParam);     

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int HotPixel(uint u32Command, void* pParam, uint u32SizeOfParam);

        /// <summary>
        /// Unlike the other command calls, pParam is a byte array here, and its SizeConst of 1
        /// declares a single-byte buffer, so a value travels through element 0.
        /// </summary>
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int EdgeEnhancement(uint u32Command, [MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = 1)]Byte[]pParam, uint u32SizeOfParam);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetRopEffect(Int32 s32Effect, Int32 s32Param, Int32 s32Reserved);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int ImageStabilization(uint u32Command, void* pParam, uint u32SizeOfParam);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int Sharpness(uint u32Command, void* pParam, uint u32SizeOfParam);
        
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int SetBlCompensation(Int32 s32Enable, Int32 s32Offset, Int32 s32Reserved);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int ScenePreset(uint u32Command, void* pParam, uint u32SizeOfParam);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int Focus(uint u32Command, void* pParam, uint u32SizeOfParam);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int Zoom(uint u32Command, void* pParam, uint u32SizeOfParam);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int FaceDetection(uint u32Command, void* pParam, uint u32SizeOfParam);

        /// <summary>
        /// ps32HistoMem is a caller-allocated UInt32 array that is pinned and passed as a pointer.
        /// Allocate at least the SizeConst count of 16384 entries, for example new UInt32[16384].
        /// </summary>
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static extern int GetImageHistogram(Int32 s32Id, Int32 s32ColorMode, [MarshalAs(UnmanagedType.Struct, ArraySubType = UnmanagedType.U1, SizeConst = 16384)]UInt32[] ps32HistoMem);

        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int BootBoost(uint u32Command, void* pParam, uint u32SizeOfParam);

        /// <summary>
        /// s32X and s32Y select the position by value, and the three pointers must each address a
        /// writable Int32.
        /// </summary>
        [DllImport(DotNETSDK_CPP_DLL, CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
        public static unsafe extern int GetImgValue(Int32 s32X, Int32 s32Y, Int32* ps32Red, Int32* ps32Green, Int32* ps32Blue);
        #endregion
        #endregion
    }
}
