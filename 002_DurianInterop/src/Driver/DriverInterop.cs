//====== Global includes ==========================================================
using System;
using System.Text;
using System.Runtime.InteropServices;


//====== Driver includes ==========================================================
using Durian.Interop.Driver.PuckSetup;
using Durian.Interop.TouchScreen;

namespace Durian.Interop.Driver
{
    /// <summary>
    /// Static holder of P/Invoke declarations for NW_Driver.dll. The runtime loads the library and
    /// resolves each entry point on its first call, so a missing DLL or export surfaces as
    /// DllNotFoundException or EntryPointNotFoundException at that call, not at startup. Each
    /// method name is bound as the exact export name, because no EntryPoint is given, so renaming a
    /// method here breaks its binding.
    /// </summary>
    public static class DriverInterop
    {
        /// <summary>
        /// Sequential layout keeps the fields in declaration order, so native code sees x followed
        /// by y as two consecutive 32-bit floats. Both fields are blittable, so arrays of this
        /// struct cross the boundary without per-element conversion.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]

        public struct fpoint_t
        {
            /// <summary>
            /// Field order and type are part of the native contract: adding, reordering or widening
            /// a field changes the layout of every fpoint_t array handed to the driver.
            /// </summary>
            public float x;
            public float y;

            /// <summary>
            /// A default-constructed fpoint_t has both coordinates at 0; this constructor sets both
            /// at once.
            /// </summary>
            public fpoint_t(float x, float y)
            {
                this.x = x;
                this.y = y;
            }
        };

        /// <summary>
        /// These are const, so callers compile the values into their own assemblies; a change here
        /// reaches other assemblies only after they are rebuilt.
        /// </summary>
        public const int MAX_PIXELS = 568;
        public const int FOCAL_LENGTH = 512;

        /// <summary>
        /// The same const rule applies to these limits; the row and column limits multiply to 100
        /// cells for a full grid.
        /// </summary>
        public const int PS_MAX_CAM_CELLS = 16;
        public const int PS_MAX_ROW_CELLS = 10;
        public const int PS_MAX_COL_CELLS = 10;
        public const int MAX_SENSORS = 6;

        #region PuckSetupInterop
        // Sets the callback function for when puck setup events occur
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_SetPuckSetupNotifyCB(PuckSetupNotifyCallback puckSetupNotifyCB);

        /// <summary>
        /// The delegate is turned into a native function pointer that stays valid only while the
        /// delegate is reachable. If the driver keeps the pointer for later calls, the caller must
        /// hold its own reference for that whole time, or the garbage collector may reclaim it.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_SetPuckSetupLogCallback(PuckSetupLogCallback puckSetupLogCB);

        /// <summary>
        /// The same delegate lifetime rule applies to the export callback.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_SetPuckSetupExportCallback(PuckSetupExportCallback puckSetupExportCB);

        /// <summary>
        /// Takes no arguments and returns nothing, so this call by itself reports neither success
        /// nor failure.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_StartPuckSetup();

        /// <summary>
        /// The bool has no MarshalAs attribute, so it crosses in the default four-byte Win32 BOOL
        /// form.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_PuckSetupMsgFeedback(bool okBtnClicked);

        // Get the camera coverage.
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_GetCameraCoverage(Byte cam, float[] angles, float[] alpha, short[] count, ref Byte numCells);

        // Get the Interactive screen coverage
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_GetScreenCoverage(float[] alpha, short[] count, ref Byte numRows, ref Byte numCols);

        /// <summary>
        /// The returned bool is read as one byte (I1), and any nonzero value means true. Both the
        /// settings struct and size go by reference, so the native side can read them and write
        /// back into the caller's instances.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_PuckSetupGetSettings(ref PuckSetupSettings settings, ref UInt32 size); // get a settings struct

        /// <summary>
        /// Unlike the getter, size is passed by value, and a device id selects the target.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_PuckSetupSetSettings(UInt32 deviceId, ref PuckSetupSettings settings, UInt32 size);

        /// <summary>
        /// Returns the count directly as 16 bits, so it ranges from 0 to 65535; the camera id and
        /// cell index are bytes, each limited to 0 to 255.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt16 NWDriver_PuckSetupGetCamSampleCount(Byte camID, Byte cellIdx);

        /// <summary>
        /// The float array is blittable, so the marshaler pins it and the native side writes
        /// straight into the managed memory. No length is passed, so the caller must allocate at
        /// least as many elements as the driver writes for that camera.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_GetCameraParameters(Byte cam, float[] values);

        /// <summary>
        /// Same buffer contract as NWDriver_GetCameraParameters: the caller sizes the array, and
        /// native code fills it in place.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_GetPSFParameters(Byte cam, float[] values);

        /// <summary>
        /// Same caller-sized, pinned float buffer as the two imports above.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_GetBlackLevelParameters(Byte cam, float[] values);

        /// <summary>
        /// get dead zones
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_GetDeadzones(Byte cam, short[] values);

        /// <summary>
        /// The DebugLevel enum crosses as its underlying integer, so a native value with no
        /// matching member still comes back as that raw number.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern DebugLevel NWDriver_GetDebugLevel();

        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_SetDebugLevel(DebugLevel p_eDebugLevel);

        /// <summary>
        /// The same delegate lifetime rule applies to this and the following message, file and
        /// exception callbacks.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_SetOnDebugCallback(MessageCallback p_pCallback);

        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_SetOnConsoleCallback(MessageCallback p_pCallback);

        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_SetOnFileCallback(FileCallback fileCallback);

        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_SetOnExceptionCallback(ExceptionCallback exceptionCallback);

        /// <summary>
        /// Settings and size both go by reference; the one-byte return is false when the driver
        /// reports failure.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_GetSettings(ref DriverSettings settings, ref uint size);

        /// <summary>
        /// The setter takes size by value, while the getter above takes it by reference.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_SetSettings(ref DriverSettings settings, uint size);

        /// <summary>
        /// The one-byte return lets callers check whether loading succeeded.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_Load();

        /// <summary>
        /// p_bComplete uses the default four-byte BOOL marshaling.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_Unload(bool p_bComplete);

        /// <summary>
        /// Setup and Connect both select the device by a 32-bit unsigned instance number.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_Setup(uint p_nInstance);

        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_Connect(uint p_nInstance);

        /// <summary>
        /// Takes no instance number, unlike Setup and Connect.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_Disconnect();

        /// <summary>
        /// Fills the USB descriptor of the touch screen at the instance; false when no touch
        /// screen answers there (none attached, or pulled out).
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_GetUsbDevice(uint p_nInstance, out UsbDevice p_device);

        /// <summary>
        /// Returns nothing, so this call cannot confirm that the flag was accepted.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        public static extern void NWDriver_SetFwReloadOnConnect(bool value);

        /// <summary>
        /// The flag crosses as a four-byte BOOL, and the result comes back as a one-byte bool.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_SetInputDevicesEnabled(bool p_bValue);

        /// <summary>
        /// p_pParam is passed as a raw pointer with no marshaling. The delegate must stay
        /// referenced for as long as the driver may invoke it.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_SetRawWaveformsCallback(RawWaveformsCallback f, IntPtr p_pParam);

        /// <summary>
        /// The count is passed as a single byte, so only 0 to 255 can be requested.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_SetRasterCount(byte p_nCount);

        /// <summary>
        /// Same contract as the waveform callback: the delegate must be kept alive, and the IntPtr
        /// is forwarded unchanged.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_SetRasterImageCallback(RasterImageCallback f, IntPtr p_pParam);

        /// <summary>
        /// The file name crosses as a null-terminated UTF-16 string (LPWStr); a null string arrives
        /// as a null pointer.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_SetRasterSave(uint p_nInstance, [MarshalAs(UnmanagedType.LPWStr)] string p_wstrFilename);

        /// <summary>
        /// rasterCount is a 32-bit int, and the save flag is forced to a one-byte bool.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_CaptureRasters(uint p_nInstance, [MarshalAs(UnmanagedType.LPWStr)] string p_wstrFilename, int rasterCount, [MarshalAs(UnmanagedType.I1)] bool p_bSaveToFile);

        /// <summary>
        /// Same string and one-byte flag marshaling as NWDriver_CaptureRasters, but with no count
        /// argument.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_StartRasterCapture(uint p_nInstance, [MarshalAs(UnmanagedType.LPWStr)] string p_wstrFilename, [MarshalAs(UnmanagedType.I1)] bool p_bSaveToFile);

        /// <summary>
        /// The camera is passed here as a 32-bit uint, while other imports take a byte camera
        /// index.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_CaptureRaster(uint p_nInstance, uint p_nCamera, [MarshalAs(UnmanagedType.I1)] bool p_bBacklit);

        /// <summary>
        /// Stops capture for the given instance and reports the result as a one-byte bool.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_StopRasterCapture(uint p_nInstance);

        /// <summary>
        /// This is the only import declared with CharSet.Ansi. The StringBuilder crosses as a
        /// narrow-character buffer sized by its Capacity and is copied back into the builder after
        /// the call, so text longer than the capacity cannot be returned.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_SetDevicePath(uint p_nInstance, StringBuilder p_strDevicePath);

        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_IsDriverLoaded();

        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern void NWDriver_TLSetTouchPosFilterStatus([MarshalAs(UnmanagedType.I1)] bool status);

        /// <summary>
        /// Returns the filter status as a one-byte bool.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool NWDriver_TLGetTouchPosFilterStatus();

        /// <summary>
        /// SizeParamIndex = 3 names the zero-based fourth parameter, numPoints, as the element
        /// count, so every array must hold at least numPoints elements, at most 255 because the
        /// count is a byte. outFrom is [In, Out], so values the native side writes there appear in
        /// the caller's array afterwards. This import is declared StdCall with SetLastError, so
        /// Marshal.GetLastWin32Error can be read after the call.
        /// </summary>
        [DllImport("NW_Driver.dll", CharSet = CharSet.Auto, SetLastError = true, CallingConvention = CallingConvention.StdCall)]
        public static extern void NWDriver_TLFindFPCPoints(
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] fpoint_t[] observedFrom,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] fpoint_t[] observedTo,
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] fpoint_t[] fixedTo,
            byte numPoints,
            [In, Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] fpoint_t[] outFrom);
        #endregion
    }
}
