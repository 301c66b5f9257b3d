/*
 * Wraps one native HID handle and turns each public call into a protocol request addressed by a
 * device ID byte: ID 128 is used for whole-unit operations, and the IDs found by GetDeviceCount
 * are used when a command is repeated for every listed device. Open gets the handle, refreshes the
 * ID list and creates a CallbackManager on the same handle. Close releases both, and Dispose just
 * calls Close. Most bulk transfers first ask the device for a size description, then move
 * fixed-size blocks by index into or out of one flat array, reporting progress through an optional
 * ProcessStatusHandler. Several image-processor calls fall back to the Expired_ helper calls,
 * either on a BriteriaProtocolException or when a command description has CommandType 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Threading;
namespace Gardenor.Device
{
    /// <summary>
    /// The constructor is private, so instances come only from Create. Each instance holds at most
    /// one open device handle at a time.
    /// </summary>
    public sealed class DeviceManager : IDisposable
    {
        private const int SIZE_OF_BOOLEAN = 1;
        /// <summary>
        /// IntPtr.Zero means no device is open. Open treats a handle that is still zero after the
        /// native open as failure. The protocol methods pass this field on without checking whether
        /// a device is open.
        /// </summary>
        private IntPtr handle = IntPtr.Zero;
        /// <summary>
        /// Filled by GetDeviceCount and cleared by Open. The light, flash-protect and mode methods
        /// use it to repeat a command for each device.
        /// </summary>
        private List<DeviceID> deviceIds;
        /// <summary>
        /// SetDeviceMode(DeviceMode) loops this many times over the ID list, so the count must not
        /// exceed the list length. GetDeviceCount sets both from the same reply.
        /// </summary>
        private int deviceCount;
        /// <summary>
        /// Exists only between a successful Open and Close. The event accessors check it for null.
        /// </summary>
        private CallbackManager callbackManager;
        /// <summary>
        /// Throws PlatformNotSupportedException unless PROCESSOR_ARCHITECTURE is exactly "x86"
        /// (ordinal, case-sensitive). An unset variable also throws, because string.Equals(null,
        /// "x86") is false.
        /// </summary>
        public static DeviceManager Create() 
        {
            if (!string.Equals(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE"), "x86")) 
            {
                throw new PlatformNotSupportedException();
            }
            return new DeviceManager();
        }
        /// <summary>
        /// A new manager starts closed, with an empty path and no known devices.
        /// </summary>
        private DeviceManager()
        {
            this.DevicePath = string.Empty;
            this.IsDeviceOpened = false;
            this.deviceIds = new List<DeviceID>();
            this.deviceCount = 0;
        }
        private string DevicePath { get; set; }
        private bool IsDeviceOpened { get; set; }
        /// <summary>
        /// Returns the live list rather than a copy, so changes made by the caller affect the loops
        /// that repeat commands per device.
        /// </summary>
        public List<DeviceID> DeviceIDCollection
        {
            get { return deviceIds; }
        }
        public int DeviceCount
        {
            get { return deviceCount; }
        }
        /// <summary>
        /// Close does nothing once the manager is closed, so a second Dispose has no further
        /// effect.
        /// </summary>
        public void Dispose()
        {
            this.Close();
        }
        /// <summary>
        /// Ignored while a device is already open, even for a different path; call Close first to
        /// switch devices. A failed native open leaves the manager closed without throwing.
        /// </summary>
        public void Open(string path)
        {
            if (this.IsDeviceOpened == false)
            {
                // Reset before the native call so that the check below only succeeds if the open
                // call filled in a handle.
                this.handle = IntPtr.Zero;
                ODT_HidHelper.ODT_HID_OpenDevice(path, ref this.handle);
                if (this.handle != IntPtr.Zero)
                {
                    this.DevicePath = path;
                    this.IsDeviceOpened = true;
                    // Cleared before the query so that, if the query fails, the open manager holds
                    // zero IDs instead of a previous device's list.
                    deviceIds.Clear();
                    deviceCount = 0;
                    // Any exception from the ID query is discarded. The device still counts as
                    // open, and per-device loops then reach only ID 128.
                    try
                    {
                        this.GetDeviceCount();
                    }
                    catch
                    {
                    }
                    // Created after the ID query. Event handlers added before this point were
                    // ignored by the accessors' null checks and must be added again.
                    this.callbackManager = new CallbackManager(handle);
                }
            }
            return;
        }
        /// <summary>
        /// Does nothing when not open. The ID list and count are not cleared here, so
        /// DeviceIDCollection keeps the last device's IDs until the next Open.
        /// </summary>
        public void Close()
        {
            if (this.IsDeviceOpened)
            {
                ODT_HidHelper.ODT_HID_CloseDevice(this.handle);
                this.handle = IntPtr.Zero;
                this.DevicePath = string.Empty;
                this.IsDeviceOpened = false;
                // Disposing the callback manager drops every handler added through the instance
                // events. After a reopen they must be subscribed again.
                this.callbackManager.Dispose();
                this.callbackManager = null;
            }
            return;
        }
        public string GetDeviceSerialNumber()
        {
            return ODT_HidHelper.GetDeviceSerialNumber(this.handle);
        }
        /// <summary>
        /// The helper fills the DeviceVersion through the ref argument, and its ToString produces
        /// the returned text.
        /// </summary>
        public string GetDeviceVersion(DeviceID devId)
        {
            DeviceVersion v;
            v = new DeviceVersion();
            BriteriaProtocolHelper.GetDeviceVersion(this.handle, (byte)devId, ref v);
            return v.ToString();
        }
        /// <summary>
        /// The raw byte is cast without validation, so a value with no named member comes back as
        /// an unnamed DeviceMode value.
        /// </summary>
        public DeviceMode GetDeviceMode(DeviceID devId)
        {
            byte mode = 0;
            BriteriaProtocolHelper.GetDeviceMode(this.handle, (byte)devId, ref mode);
            return (DeviceMode)mode;
        }
        public void SetDeviceMode(DeviceID devId, DeviceMode mode)
        {
            BriteriaProtocolHelper.SetDeviceMode(this.handle, (byte)devId, (byte)mode);
        }
        /// <summary>
        /// Sends to ID 128 first, then to the first DeviceCount entries of the ID list. For
        /// example, with three known devices this makes four requests.
        /// </summary>
        public void SetDeviceMode(DeviceMode mode)
        {
            BriteriaProtocolHelper.SetDeviceMode(this.handle, 128, (byte)mode);
            for (int i = 0; i < DeviceCount; i++)
            {
                BriteriaProtocolHelper.SetDeviceMode(this.handle, (byte)(DeviceIDCollection[i]), (byte)mode);
            }
        }
        /// <summary>
        /// The status object is created here and filled by the helper through the ref argument.
        /// </summary>
        public DeviceStatus GetDeviceStatus(DeviceID devId)
        {
            DeviceStatus status;
            status = new DeviceStatus();
            BriteriaProtocolHelper.GetDeviceStatus(this.handle, (byte)devId, ref status);
            return status;
        }
        public void SetDeviceStatus(DeviceID devId, DeviceStatus status)
        {
            BriteriaProtocolHelper.SetDeviceStatus(this.handle, (byte)devId, status);
        }
        /// <summary>
        /// The helper must assign chipInfo through the out parameter. The result is returned as
        /// received.
        /// </summary>
        public ChipInformation GetChipInformation(DeviceID devId)
        {
            ChipInformation chipInfo;
            BriteriaProtocolHelper.GetChipInformation(this.handle, (byte)devId, out chipInfo);
            return chipInfo;
        }
        /// <summary>
        /// Switches ID 128 and then every ID in the list to 1. It walks the whole list, whereas
        /// SetDeviceMode(DeviceMode) stops at DeviceCount.
        /// </summary>
        public void SetDeviceLightOn()
        {
            BriteriaProtocolHelper.SetDeviceLight(this.handle, 128, 1);
            foreach (DeviceID devId in this.DeviceIDCollection)
            {
                BriteriaProtocolHelper.SetDeviceLight(this.handle, (byte)devId, 1);
            }
        }
        /// <summary>
        /// Same sequence as SetDeviceLightOn, with the value 0.
        /// </summary>
        public void SetDeviceLightOff()
        {
            BriteriaProtocolHelper.SetDeviceLight(this.handle, 128, 0);
            foreach (DeviceID devId in this.DeviceIDCollection)
            {
                BriteriaProtocolHelper.SetDeviceLight(this.handle, (byte)devId, 0);
            }
        }
        /// <summary>
        /// Sent to ID 128 first and then to each listed ID.
        /// </summary>
        public void ProtectFlash()
        {
            BriteriaProtocolHelper.SetProtectFlash(this.handle, 128);
            foreach (DeviceID devId in this.DeviceIDCollection)
            {
                BriteriaProtocolHelper.SetProtectFlash(this.handle, (byte)devId);
            }
        }
        /// <summary>
        /// Sent only to ID 128; it is not repeated for the listed devices.
        /// </summary>
        public void Beep(ushort frequence, ushort time)
        {
            BriteriaProtocolHelper.SetBeep(this.handle, 128, frequence, time);
        }
        /// <summary>
        /// Returns nothing; it refreshes deviceIds and deviceCount from the reply to a query sent
        /// to ID 128. For example, a reported count of 2 with the buffer starting 5, 7 gives the
        /// list {5, 7} and a count of 2.
        /// </summary>
        public void GetDeviceCount()
        {
            byte[] deviceIds;
            // 255 bytes holds every index a byte-sized count can reach (at most 254), so the loop
            // below stays in range.
            deviceIds = new byte[255];
            byte deviceCount = 0;
            BriteriaProtocolHelper.GetAllSlaveID(this.handle, 128, deviceIds, ref deviceCount);
            // Cleared only after the native call returns. If that call throws, the previous list
            // and count stay as they were.
            this.deviceIds.Clear();
            for (int i = 0; i < deviceCount; i++)
            {
                this.deviceIds.Add((DeviceID)deviceIds[i]);
            }
            this.deviceCount = deviceCount;
        }
        /// <summary>
        /// Sent only to ID 128. The cached ID list is left as it was.
        /// </summary>
        public void Reset()
        {
            BriteriaProtocolHelper.SetResetDevice(this.handle, 128);
        }
        /// <summary>
        /// All driver queries and settings below go to ID 128. The version is filled through the
        /// ref argument and formatted with ToString.
        /// </summary>
        public string GetDriverVersion()
        {
            DriverVersion driverVersion;
            driverVersion = new DriverVersion();
            BriteriaProtocolHelper.GetDriverVersion(this.handle, 128, ref driverVersion);
            return driverVersion.ToString();
        }
        public DriverMode GetDriverMode()
        {
            // The byte starts at 0 and is cast to DriverMode without range checking.
            byte driverMode = 0;
            BriteriaProtocolHelper.GetDriverMode(this.handle, 128, ref driverMode);
            return (DriverMode)driverMode;
        }
        public void SetDriverMode(DriverMode mode)
        {
            BriteriaProtocolHelper.SetDriverMode(this.handle, 128, (byte)mode);
        }
        public DriverInputMode GetDriverInputMode()
        {
            // Same pattern as GetDriverMode: a zero-initialised byte, filled by reference and cast
            // without validation.
            byte driverInputMode = 0;
            BriteriaProtocolHelper.GetDriverInputMode(this.handle, 128, ref driverInputMode);
            return (DriverInputMode)driverInputMode;
        }
        public void SetDriverInputMode(DriverInputMode mode)
        {
            BriteriaProtocolHelper.SetDriverInputMode(this.handle, 128, (byte)mode);
        }
        /// <summary>
        /// Returns the helper's bool as it is; no device-open check is made here.
        /// </summary>
        public bool GetTest(DeviceID deviceId)
        {
            return BriteriaProtocolHelper.GetTest(this.handle, (byte)deviceId);
        }
        public bool SetTest(DeviceID deviceId)
        {
            return BriteriaProtocolHelper.SetTest(this.handle, (byte)deviceId);
        }
        /// <summary>
        /// Cache load and save go to ID 128 and take no data in managed code.
        /// </summary>
        public void CacheLoadFromCcbSetting()
        {
            BriteriaProtocolHelper.SetCacheLoadFromCcbSetting(this.handle, 128);
        }
        public void CacheSaveToCcbSetting()
        {
            BriteriaProtocolHelper.SetCacheSaveToCcbSetting(this.handle, 128);
        }
        public LedPwm GetSettingLightSourcePwm()
        {
            // Starts from LedPwm.Default so the ref argument has a defined value before the helper
            // writes to it.
            LedPwm pwm = LedPwm.Default;
            BriteriaProtocolHelper.GetSettingLightSourcePwm(this.handle, 128, ref pwm);
            return pwm;
        }
        public void SetSettingLightSourcePwm(LedPwm pwm)
        {
            BriteriaProtocolHelper.SetSettingLightSourcePwm(this.handle, 128, pwm);
        }
        public LedPwm GetLightSourcePwm()
        {
            // Same pattern as GetSettingLightSourcePwm, but against the helper call without
            // "Setting" in its name.
            LedPwm pwm = LedPwm.Default;
            BriteriaProtocolHelper.GetLightSourcePwm(this.handle, 128, ref pwm);
            return pwm;
        }
        public void SetLightSourcePwm(LedPwm pwm)
        {
            BriteriaProtocolHelper.SetLightSourcePwm(this.handle, 128, pwm);
        }
        public CcbParam GetParamCcb()
        {
            // CcbParam is read without a device ID argument, unlike FcbParam, which is addressed
            // per device.
            CcbParam v = CcbParam.Default;
            ODT_ParamGetHelper.Get_CcbParam(this.handle, ref v);
            return v;
        }
        public void SetParamCcb(CcbParam param)
        {
            // The ref refers to this method's own parameter, so reassignment by the helper does
            // not reach the caller's variable.
            ODT_ParamSetHelper.Set_CcbParam(this.handle, ref param);
        }
        public void CleanParamCcb()
        {
            // Calls the helper's empty-parameter command for CcbParam.
            ODT_ParamSetHelper.Exe_CCB_EmptyParam(this.handle);
        }
        public FcbParam GetParamFcb(DeviceID devId)
        {
            // Starts from FcbParam.Default and is filled by reference for the given device.
            FcbParam param = FcbParam.Default;
            ODT_ParamGetHelper.Get_FcbParam(this.handle, (byte)devId, ref param);
            return param;
        }
        public void SetParamFcb(DeviceID devId, FcbParam param)
        {
            ODT_ParamSetHelper.Set_FcbParam(this.handle, (byte)devId, ref param);
        }
        public void CleanParamFcb(DeviceID deviceId)
        {
            // Calls the helper's empty-parameter command for FcbParam on the given device.
            ODT_ParamSetHelper.Exe_FCB_EmptyParam(this.handle, (byte)deviceId);
        }
        /// <summary>
        /// Puts both ID 128 and the target in OtherMasterMode and does not restore the previous
        /// modes. It then reads every block of every sector into one array of
        /// SectorCount*SectorSize bytes, placing block j of sector i at i*SectorSize + j*BlockSize.
        /// For example, with SectorSize 256 and BlockSize 64, sector 1 block 2 lands at offset 384.
        /// </summary>
        public void GetSetting(DeviceID deviceId, out byte[] buffer, ProcessStatusHandler processStatus)
        {
            byte id = (byte)deviceId;
            // 0x01 ： PC工具机模式 
            BriteriaProtocolHelper.SetDeviceMode(this.handle, 128, (byte)DeviceMode.OtherMasterMode);
            BriteriaProtocolHelper.SetDeviceMode(this.handle, id, (byte)DeviceMode.OtherMasterMode);
            SectorInfo settingInfo;
            settingInfo = new SectorInfo();
            BriteriaProtocolHelper.GetSettingsInfo(this.handle, id, ref settingInfo);

            // The buffer covers whole sectors. It assumes BlockCount*BlockSize does not exceed
            // SectorSize; otherwise the last block of the last sector runs past the end and
            // Array.Copy throws.
            int settingLength = (int)settingInfo.SectorCount * (int)settingInfo.SectorSize;
            buffer = new byte[settingLength];
            for (int i = 0; i < (int)settingInfo.SectorCount; i++)
            {
                for (int j = 0; j < (int)settingInfo.BlockCount; j++)
                {
                    // The helper takes the length as a byte, so BlockSize is cast down before use.
                    byte blockSize = (byte)settingInfo.BlockSize;
                    byte[] blockBuffer = new byte[blockSize];
                    BriteriaProtocolHelper.GetSettingBlock(this.handle, id,
                        new DataIndex()
                        {
                            SectorIndex = (ushort)i,
                            BlockIndex = (ushort)j
                        }, blockBuffer, blockSize);
                    Array.Copy(blockBuffer, 0, buffer, i * (int)settingInfo.SectorSize + j * (int)settingInfo.BlockSize, blockSize);
                    if (processStatus != null)
                    {
                        // Progress is zero-based: with 2 sectors of 4 blocks, the calls report 0
                        // through 7 against a total of 8.
                        processStatus(j + i * (int)settingInfo.BlockCount, (int)settingInfo.SectorCount * (int)settingInfo.BlockCount);
                    }
                }
            }
        }
        /// <summary>
        /// Pads the caller's bytes with zeros to the full setting area, then erases each sector
        /// before writing its blocks, at the same offsets GetSetting reads from.
        /// </summary>
        public void SetSetting(DeviceID deviceId, byte[] buffer, ProcessStatusHandler processStatus)
        {
            byte id = (byte)deviceId;
            // 0x01 ： PC工具机模式 
            BriteriaProtocolHelper.SetDeviceMode(this.handle, 128, (byte)DeviceMode.OtherMasterMode);
            BriteriaProtocolHelper.SetDeviceMode(this.handle, id, (byte)DeviceMode.OtherMasterMode);
            SectorInfo settingInfo;
            settingInfo = new SectorInfo();
            BriteriaProtocolHelper.GetSettingsInfo(this.handle, id, ref settingInfo);
            // The mode switch and info query above run before this check, so a null buffer still
            // leaves both devices in OtherMasterMode.
            if (buffer == null)
            {
                throw new ArgumentNullException();
            }
            int settingLength = (int)settingInfo.SectorCount * (int)settingInfo.SectorSize;
            // Input may be shorter than the area but not longer.
            if (buffer.Length > settingLength)
            {
                throw new Exception("Buffer Length Error.");
            }
            byte[] readOutBuffer = new byte[settingLength];
            Array.Clear(readOutBuffer, 0, settingLength);
            // A shorter buffer is zero-padded. For example, 100 bytes into a 512-byte area writes
            // 0 to bytes 100 through 511.
            Array.Copy(buffer, readOutBuffer, buffer.Length);
            for (int i = 0; i < (int)settingInfo.SectorCount; i++)
            {
                // Each sector is erased before any of its blocks are written.
                BriteriaProtocolHelper.SetSettingErase(this.handle, id, (ushort)i);
                for (int j = 0; j < (int)settingInfo.BlockCount; j++)
                {
                    byte[] blockBuffer = new byte[settingInfo.BlockSize];
                    byte blockSize = (byte)settingInfo.BlockSize;
                    Array.Copy(readOutBuffer, i * (int)settingInfo.SectorSize + j * (int)settingInfo.BlockSize,
                        blockBuffer, 0, (int)settingInfo.BlockSize);
                    BriteriaProtocolHelper.SetSettingBlock(this.handle, id, new DataIndex()
                    {
                        SectorIndex = (ushort)i,
                        BlockIndex = (ushort)j
                    }, blockBuffer, blockSize);
                    if (processStatus != null)
                    {
                        // Progress is reported the same zero-based way as in GetSetting.
                        processStatus(j + i * (int)settingInfo.BlockCount, (int)settingInfo.SectorCount * (int)settingInfo.BlockCount);
                    }
                }
            }
        }
        /// <summary>
        /// Starts an image capture on the device. Reading the pixels is a separate step through
        /// GetImage.
        /// </summary>
        public void CaptureImage(DeviceID deviceId)
        {
            BriteriaProtocolHelper.SetCaptureImage(this.handle, (byte)deviceId);
        }
        public void ProcessImage(DeviceID deviceId)
        {
            BriteriaProtocolHelper.SetProcessImage(this.handle, (byte)deviceId);
        }
        public void GetImageInfo(DeviceID deviceId, ref ImageInfo imageInfo)
        {
            BriteriaProtocolHelper.GetImageInfo(this.handle, (byte)deviceId, ref imageInfo);
        }
        /// <summary>
        /// Reads the same ImageInfo as GetImage but returns only the dimensions.
        /// </summary>
        public void GetImageSize(DeviceID deviceId, out ushort imageWidth, out ushort imageHeight)
        {
            ImageInfo imageInfo;
            imageInfo = new ImageInfo();
            BriteriaProtocolHelper.GetImageInfo(this.handle, (byte)deviceId, ref imageInfo);
            imageWidth = imageInfo.ImageWidth;
            imageHeight = imageInfo.ImageHeight;
        }
        /// <summary>
        /// Length is the array's length, or 0 if the array is null.
        /// </summary>
        public void GetImage(DeviceID deviceId, out byte[] imageBuffer, out int imageBufferLength, ProcessStatusHandler processStatus)
        {
            this.GetImage(deviceId, out imageBuffer, processStatus);
            imageBufferLength = 0;
            if (imageBuffer != null)
            {
                imageBufferLength = imageBuffer.Length;
            }
        }
        /// <summary>
        /// Allocates one byte per pixel (width times height), then copies each block to
        /// blockIndex*BlockSize. For example, a 320x240 image gives 76800 bytes.
        /// BlockCount*BlockSize must not exceed that size, or Array.Copy throws.
        /// </summary>
        public void GetImage(DeviceID deviceId, out byte[] imageBuffer, ProcessStatusHandler processStatus)
        {
            ImageInfo imageInfo;
            imageInfo = new ImageInfo();
            BriteriaProtocolHelper.GetImageInfo(this.handle, (byte)deviceId, ref imageInfo);
            imageBuffer = new byte[imageInfo.ImageWidth * imageInfo.ImageHeight];
            for (int blockIndex = 0; blockIndex < imageInfo.BlockCount; blockIndex++)
            {
                byte[] buffer = new byte[imageInfo.BlockSize];
                // The helper's length argument is a byte, so BlockSize is cast down.
                byte blockLength = (byte)imageInfo.BlockSize;
                BriteriaProtocolHelper.GetImageBlock(this.handle, (byte)deviceId, (ushort)blockIndex, buffer, blockLength);
                Array.Copy(buffer, 0, imageBuffer, blockIndex * (int)imageInfo.BlockSize, blockLength);
                if (processStatus != null)
                {
                    // blockIndex is zero-based, so the last report is BlockCount-1 of BlockCount.
                    processStatus(blockIndex, imageInfo.BlockCount);
                }
            }
        }
        public void SetImageDeviceId(DeviceID imageDeviceId)
        {
            // Sent to ID 128 with the chosen device ID as the value.
            BriteriaProtocolHelper.SetImageDeviceId(this.handle, 128, (byte)imageDeviceId);
        }
        public void SetStreamDeviceInfo_Image(StreamInfo streamInfo)
        {
            BriteriaProtocolHelper.SetStreamDeviceInfo_Image(this.handle, 128, streamInfo);
        }
        /// <summary>
        /// The current info query is tried first. An BriteriaProtocolException falls back to the older
        /// query, whose result is marked by CommandType 0.
        /// </summary>
        public AlgInfo GetImageProcessorCommandInfo(DeviceID deviceId, byte algCmdId)
        {
            // Only BriteriaProtocolException leads to the older query; any other exception reaches
            // the caller.
            try
            {
                AlgInfo algInfo = new AlgInfo();
                BriteriaProtocolHelper.GetImageProcessorCommandInfo(this.handle, (byte)deviceId, algCmdId, ref algInfo);
                return algInfo;
            }
            catch (BriteriaProtocolException)
            {
                return this.ExpriedGetImageProcessorCommandInfo(deviceId, algCmdId);
            }
        }
        /// <summary>
        /// Three paths. CommandType 0 goes to the older block protocol. Any type other than 17
        /// throws BriteriaProtocolTokenException. For type 17, a direct read is tried when DataSize
        /// is at most 60, and anything else goes through the block path in the catch.
        /// </summary>
        public void ImageProcessorGetCommand(DeviceID deviceId, AlgInfo cmdInfo, out byte[] buffer, ProcessStatusHandler processStatus)
        {
            if (cmdInfo.CommandType == 0)
            {
                this.ExpiredImageProcessorGetCommand(deviceId, cmdInfo, out buffer, processStatus);
                return;
            }
            if (cmdInfo.CommandType != 17)
            {
                throw new BriteriaProtocolTokenException();
            }
            try
            {
                if (cmdInfo.DataSize <= 60)
                {
                    //Direct
                    BriteriaProtocolHelper.GetExecuteImageProcessorCommandDirect(this.handle, (byte)deviceId, cmdInfo.CommandID, out buffer);
                    return;
                }
                // Thrown on purpose so that larger payloads reuse the catch block's transfer path,
                // the same path taken when the direct call itself throws
                // BriteriaProtocolException.
                throw new BriteriaProtocolException();
            }
            catch (BriteriaProtocolException)
            {
                // The command is executed once, then BlockCount result blocks are read into a
                // staging array and trimmed to DataSize. For example, DataSize 150 with 3 blocks
                // of 60 stages 180 bytes and returns 150.
                byte[] blockBuffer = new byte[cmdInfo.BlockCount * cmdInfo.BlockSize];
                buffer = new byte[(int)cmdInfo.DataSize];
                BriteriaProtocolHelper.SetExecuteImageProcessorCommand(this.handle, (byte)deviceId, cmdInfo.CommandID);
                for (int i = 0; i < cmdInfo.BlockCount; i++)
                {
                    byte[] bufferResult;
                    BriteriaProtocolHelper.GetImageProcessorCommandResult(this.handle, (byte)deviceId, (ushort)i, out bufferResult);
                    // Each result block must hold at least BlockSize bytes, or Array.Copy throws.
                    Array.Copy(bufferResult, 0, blockBuffer, i * cmdInfo.BlockSize, cmdInfo.BlockSize);
                    if (processStatus != null)
                    {
                        // Reports i+1, so the last report equals the total.
                        processStatus(i + 1, cmdInfo.BlockCount);
                    }
                }
                Array.Copy(blockBuffer, 0, buffer, 0, (int)cmdInfo.DataSize);
            }
        }
        /// <summary>
        /// Mirror of ImageProcessorGetCommand: type 0 uses the older path, any type other than 34
        /// throws, and payloads of up to 60 bytes try the direct call. The block path uploads
        /// parameters first and executes afterwards.
        /// </summary>
        public void ImageProcessorSetCommand(DeviceID deviceId, AlgInfo cmdInfo, byte[] buffer, ProcessStatusHandler processStatus)
        {
            if (cmdInfo.CommandType == 0)
            {
                this.ExpiredImageProcessorSetCommand(deviceId, cmdInfo, buffer, processStatus);
                return;
            }
            if (cmdInfo.CommandType != 34)
            {
                throw new BriteriaProtocolTokenException();
            }
            try
            {
                if (cmdInfo.DataSize <= 60)
                {
                    BriteriaProtocolHelper.SetExecuteImageProcessorCommandDirect(this.handle, (byte)deviceId, cmdInfo.CommandID, buffer);
                    return;
                }
                throw new BriteriaProtocolException();
            }
            catch (BriteriaProtocolException)
            {
                byte[] blockBuffer = new byte[cmdInfo.BlockCount * cmdInfo.BlockSize];
                // buffer must hold at least DataSize bytes. The unused tail of the last block
                // stays zero; for example, 150 bytes in 3 blocks of 60 leaves bytes 30 to 59 of
                // the last block as 0.
                Array.Copy(buffer, 0, blockBuffer, 0, (int)cmdInfo.DataSize);
                for (int i = 0; i < cmdInfo.BlockCount; i++)
                {
                    byte[] bufferBlock = new byte[cmdInfo.BlockSize];
                    Array.Copy(blockBuffer, i * cmdInfo.BlockSize, bufferBlock, 0, cmdInfo.BlockSize);
                    BriteriaProtocolHelper.SetImageProcessorCommandParam(this.handle, (byte)deviceId, (ushort)i, bufferBlock);
                    if (processStatus != null)
                    {
                        processStatus(i + 1, cmdInfo.BlockCount);
                    }
                }
                // Executed only after every parameter block has been written.
                BriteriaProtocolHelper.SetExecuteImageProcessorCommand(this.handle, (byte)deviceId, cmdInfo.CommandID);
            }
        }
        public void CacheLoadFromImageProcessorSetting(DeviceID deviceId)
        {
            BriteriaProtocolHelper.SetCacheLoadFromImageProcessorSetting(this.handle, (byte)deviceId);
        }
        public void CacheSaveToImageProcessorSetting(DeviceID deviceId)
        {
            BriteriaProtocolHelper.SetCacheSaveToImageProcessorSetting(this.handle, (byte)deviceId);
        }
        public void CacheLoadFromImageProcessorContext(DeviceID deviceId)
        {
            BriteriaProtocolHelper.SetCacheLoadFromImageProcessorContext(this.handle, (byte)deviceId);
        }
        public void CacheSaveToImageProcessorContext(DeviceID deviceId)
        {
            BriteriaProtocolHelper.SetCacheSaveToImageProcessorContext(this.handle, (byte)deviceId);
        }
        /// <summary>
        /// If the cache command throws BriteriaProtocolException, the older info query supplies the
        /// size, and an array of exactly that DataSize is passed by reference to the older helper.
        /// </summary>
        public void GetExecuteImageProcessorCommandByCache(DeviceID deviceId, byte algCmdId, out byte[] data)
        {
            try
            {
                BriteriaProtocolHelper.GetExecuteImageProcessorCommandByCache(this.handle, (byte)deviceId, algCmdId, out data);
            }
            catch (BriteriaProtocolException)
            {
                AlgInfoExpried algInfo = new AlgInfoExpried();
                BriteriaProtocolHelper.Expired_GetImageProcessorCommandInfo(this.handle, (byte)deviceId, algCmdId, ref algInfo);
                data = new byte[algInfo.DataSize];
                this.ExpriedImageProcessorGetExecuteAlgorithmBufferByCache(deviceId, algCmdId, ref data);
            }
        }
        public void SetExecuteImageProcessorCommandByCache(DeviceID deviceId, byte algCmdId, byte[] data)
        {
            // Only BriteriaProtocolException switches to the older path; other exceptions
            // propagate.
            try
            {
                BriteriaProtocolHelper.SetExecuteImageProcessorCommandByCache(this.handle, (byte)deviceId, algCmdId, data);
            }
            catch (BriteriaProtocolException)
            {
                this.ExpriedImageProcessorGetExecuteAlgorithmBufferByCache(deviceId, algCmdId, ref data);
            }
        }
        /// <summary>
        /// Counts the info query as step 1 of BlockCount+1, then block i as step i+2. For example,
        /// with 4 blocks it reports 1/5 through 5/5. The blocks are staged in full and trimmed to
        /// DataSize at the end.
        /// </summary>
        public void GetCacheOfImageProcessorSetting(DeviceID deviceId, out byte[] data, ProcessStatusHandler processStatus)
        {
            PacketInformation packet_info;
            BriteriaProtocolHelper.GetImageProcessorSettingInformation(this.handle, (byte)deviceId, out packet_info);
            if (processStatus != null)
            {
                processStatus(1, packet_info.BlockCount + 1);
            }
            byte[] blockTemp = new byte[packet_info.BlockCount * packet_info.BlockSize];
            for (int i = 0; i < packet_info.BlockCount; i++)
            {
                byte[] blockRole;
                // The block index is passed as a byte.
                BriteriaProtocolHelper.GetCacheOfImageProcessorSetting(this.handle, (byte)deviceId, (byte)i, out blockRole);
                Array.Copy(blockRole, 0, blockTemp, i * packet_info.BlockSize, packet_info.BlockSize);
                if (processStatus != null)
                {
                    processStatus(i + 2, packet_info.BlockCount + 1);
                }
            }
            data = new byte[packet_info.DataSize];
            Array.Copy(blockTemp, data, packet_info.DataSize);
        }
        /// <summary>
        /// A null data array becomes empty, so every block is sent as zeros. Data longer than
        /// BlockCount*BlockSize makes Array.Copy throw before anything is sent.
        /// </summary>
        public void SetCacheOfImageProcessorSetting(DeviceID deviceId, byte[] data, ProcessStatusHandler processStatus)
        {
            PacketInformation packet_info;
            BriteriaProtocolHelper.GetImageProcessorSettingInformation(this.handle, (byte)deviceId, out packet_info);
            if (processStatus != null)
            {
                processStatus(1, packet_info.BlockCount + 1);
            }
            byte[] blockRole = new byte[packet_info.BlockCount * packet_info.BlockSize];
            if (data == null)
            {
                data = new byte[0];
            }
            Array.Copy(data, blockRole, data.Length);
            for (int i = 0; i < packet_info.BlockCount; i++)
            {
                byte[] blockTemp = new byte[packet_info.BlockSize];
                Array.Copy(blockRole, i * packet_info.BlockSize, blockTemp, 0, packet_info.BlockSize);
                BriteriaProtocolHelper.SetCacheOfImageProcessorSetting(this.handle, (byte)deviceId, (byte)i, blockTemp);
                if (processStatus != null)
                {
                    processStatus(i + 2, packet_info.BlockCount + 1);
                }
            }
        }
        /// <summary>
        /// Same block scheme and progress counting as GetCacheOfImageProcessorSetting, against the
        /// context description and context block calls.
        /// </summary>
        public void GetCacheOfImageProcessorContext(DeviceID deviceId, out byte[] data, ProcessStatusHandler processStatus)
        {
            PacketInformation packet_info;
            BriteriaProtocolHelper.GetImageProcessorContextInformation(this.handle, (byte)deviceId, out packet_info);
            if (processStatus != null)
            {
                processStatus(1, packet_info.BlockCount + 1);
            }
            byte[] blockTemp = new byte[packet_info.BlockCount * packet_info.BlockSize];
            for (int i = 0; i < packet_info.BlockCount; i++)
            {
                byte[] blockRole;
                BriteriaProtocolHelper.GetCacheOfImageProcessorContext(this.handle, (byte)deviceId, (byte)i, out blockRole);
                Array.Copy(blockRole, 0, blockTemp, i * packet_info.BlockSize, packet_info.BlockSize);
                if (processStatus != null)
                {
                    processStatus(i + 2, packet_info.BlockCount + 1);
                }
            }
            data = new byte[packet_info.DataSize];
            Array.Copy(blockTemp, data, packet_info.DataSize);
        }
        /// <summary>
        /// Same padding and progress rules as SetCacheOfImageProcessorSetting, applied to the
        /// context blocks.
        /// </summary>
        public void SetCacheOfImageProcessorContext(DeviceID deviceId, byte[] data, ProcessStatusHandler processStatus)
        {
            PacketInformation packet_info;
            BriteriaProtocolHelper.GetImageProcessorContextInformation(this.handle, (byte)deviceId, out packet_info);
            if (processStatus != null)
            {
                processStatus(1, packet_info.BlockCount + 1);
            }
            byte[] blockRole = new byte[packet_info.BlockCount * packet_info.BlockSize];
            if (data == null)
            {
                data = new byte[0];
            }
            Array.Copy(data, blockRole, data.Length);
            for (int i = 0; i < (int)packet_info.BlockCount; i++)
            {
                byte[] blockTemp = new byte[packet_info.BlockSize];
                Array.Copy(blockRole, i * packet_info.BlockSize, blockTemp, 0, (int)packet_info.BlockSize);
                BriteriaProtocolHelper.SetCacheOfImageProcessorContext(this.handle, (byte)deviceId, (byte)i, blockTemp);
                if (processStatus != null)
                {
                    processStatus(i + 2, (int)(packet_info.BlockCount + 1));
                }
            }
        }
        /// <summary>
        /// Converts the older description to AlgInfo with CommandType 0, which routes later Get/Set
        /// command calls to the older path. DataSize drops by one because the older block stream
        /// carries one leading byte before the payload. For example, a reported 61 gives 60.
        /// </summary>
        private AlgInfo ExpriedGetImageProcessorCommandInfo(DeviceID deviceId, byte algCmdId)
        {
            AlgInfoExpried algInfo = new AlgInfoExpried();
            BriteriaProtocolHelper.Expired_GetImageProcessorCommandInfo(this.handle, (byte)deviceId, algCmdId, ref algInfo);
            return new AlgInfo()
            {
                CommandID = algCmdId,
                DataSize = (ushort)(algInfo.DataSize - 1),
                BlockCount = algInfo.BlockCount,
                BlockSize = algInfo.BlockSize,
                CommandType = 0
            };
        }
        /// <summary>
        /// Sends BlockCount zero-filled blocks through Expired_SetAlgorithmBufferToCache, executes
        /// the command, then reads the blocks back into the same staging array. The second pass
        /// overwrites what the first pass copied in.
        /// </summary>
        private void ExpiredImageProcessorGetCommand(DeviceID deviceId, AlgInfo cmdInfo, out byte[] buffer, ProcessStatusHandler processStatus)
        {
            byte[] blockBuffer = new byte[cmdInfo.BlockCount * cmdInfo.BlockSize];
            buffer = new byte[cmdInfo.DataSize];
            for (int i = 0; i < cmdInfo.BlockCount; i++)
            {
                byte[] cache = new byte[cmdInfo.BlockSize];
                BriteriaProtocolHelper.Expired_SetAlgorithmBufferToCache(this.handle, (byte)deviceId, (ushort)i, cache, (byte)cmdInfo.BlockSize);
                Array.Copy(cache, 0, blockBuffer, i * cmdInfo.BlockSize, cmdInfo.BlockSize);
                if (processStatus != null)
                {
                    processStatus(i + 1, cmdInfo.BlockCount * 2);
                }
            }
            BriteriaProtocolHelper.SetExecuteImageProcessorCommand(this.handle, (byte)deviceId, cmdInfo.CommandID);
            for (int i = 0; i < cmdInfo.BlockCount; i++)
            {
                byte[] bufCache = new byte[cmdInfo.BlockSize];
                BriteriaProtocolHelper.Expired_GetAlgorithmBufferFromCache(this.handle, (byte)deviceId, (ushort)i, bufCache, (byte)cmdInfo.BlockSize);
                Array.Copy(bufCache, 0, blockBuffer, i * cmdInfo.BlockSize, cmdInfo.BlockSize);
                if (processStatus != null)
                {
                    processStatus(i + 1, cmdInfo.BlockCount * 2);
                }
            }
            // Skips the leading byte of the block stream. For example, DataSize 60 takes staged
            // bytes 1 through 60.
            Array.Copy(blockBuffer, 1, buffer, 0, cmdInfo.DataSize);
        }
        private void ExpiredImageProcessorSetCommand(DeviceID deviceId, AlgInfo cmdInfo, byte[] buffer, ProcessStatusHandler processStatus)
        {
            byte[] blockBuffer = new byte[cmdInfo.BlockCount * cmdInfo.BlockSize];
            // The payload starts at offset 1 and byte 0 stays zero, matching the layout the Get
            // variant strips off. buffer must hold at least DataSize bytes.
            Array.Copy(buffer, 0, blockBuffer, 1, cmdInfo.DataSize);
            for (int i = 0; i < cmdInfo.BlockCount; i++)
            {
                byte[] cache = new byte[cmdInfo.BlockSize];
                Array.Copy(blockBuffer, i * cmdInfo.BlockSize, cache, 0, cmdInfo.BlockSize);
                BriteriaProtocolHelper.Expired_SetAlgorithmBufferToCache(this.handle, (byte)deviceId, (ushort)i, cache, (byte)cmdInfo.BlockSize);
                if (processStatus != null)
                {
                    processStatus(i + 1, cmdInfo.BlockCount);
                }
            }
            // Executed only after all blocks have been uploaded.
            BriteriaProtocolHelper.SetExecuteImageProcessorCommand(this.handle, (byte)deviceId, cmdInfo.CommandID);
        }
        private void ExpriedImageProcessorGetExecuteAlgorithmBufferByCache(DeviceID deviceId, byte algCmdId, ref byte[] data)
        {
            BriteriaProtocolHelper.Expired_GetExeAlgorithmBufferByCache(this.handle, (byte)deviceId, algCmdId, ref data);
        }
        /// <summary>
        /// Handlers are forwarded to the CallbackManager only while a device is open. Adding or
        /// removing before Open or after Close has no effect.
        /// </summary>
        public event Action<byte[]> ReceiveRawdata
        {
            add
            {
                if (this.callbackManager != null)
                {
                    this.callbackManager.AddCallback(CallbackManager.CallbackType.Rawdata, value);
                }
            }
            remove
            {
                if (this.callbackManager != null)
                {
                    this.callbackManager.RemoveCallback(CallbackManager.CallbackType.Rawdata, value);
                }
            }

        }
        /// <summary>
        /// Same open-only forwarding as ReceiveRawdata, for the Rawpoint callback type.
        /// </summary>
        public event Action<byte[]> ReceiveRawpoint
        {
            add
            {
                if (this.callbackManager != null)
                {
                    this.callbackManager.AddCallback(CallbackManager.CallbackType.Rawpoint, value);
                }
            }
            remove
            {
                if (this.callbackManager != null)
                {
                    this.callbackManager.RemoveCallback(CallbackManager.CallbackType.Rawpoint, value);
                }
            }
        }
        /// <summary>
        /// Same open-only forwarding, for the Touch callback type.
        /// </summary>
        public event Action<byte[]> ReceiveTouch
        {
            add
            {
                if (this.callbackManager != null)
                {
                    this.callbackManager.AddCallback(CallbackManager.CallbackType.Touch, value);
                }
            }
            remove
            {
                if (this.callbackManager != null)
                {
                    this.callbackManager.RemoveCallback(CallbackManager.CallbackType.Touch, value);
                }
            }
        }
        /// <summary>
        /// Same open-only forwarding, for the VirtualKey callback type.
        /// </summary>
        public event Action<byte[]> ReceiveVirtualKey
        {
            add
            {
                if (this.callbackManager != null)
                {
                    this.callbackManager.AddCallback(CallbackManager.CallbackType.VirtualKey, value);
                }
            }
            remove
            {
                if (this.callbackManager != null)
                {
                    this.callbackManager.RemoveCallback(CallbackManager.CallbackType.VirtualKey, value);
                }
            }
        }

        /// <summary>
        /// Process-wide list of notification subscribers, shared by all instances and changed only
        /// through the compare-exchange loops below.
        /// </summary>
        private static DeviceNotifyCallback m_deviceNotificationCallback;
        /// <summary>
        /// Holds the delegate handed to the native registration so it stays reachable by the
        /// garbage collector for as long as native code may call it.
        /// </summary>
        private static BriteriaDeviceNotificationCallback briteriaCallback;
        /// <summary>
        /// Registers with the native layer when the first subscriber arrives and unregisters when a
        /// removal leaves no subscribers. Both accessors repeat the x86 check from Create.
        /// </summary>
        public static event DeviceNotifyCallback DeviceNotificationCallback
        {
            add
            {
                if (!string.Equals(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE"), "x86"))
                {
                    throw new PlatformNotSupportedException();
                }
                if(m_deviceNotificationCallback == null)
                {
                    briteriaCallback = BriteriaDeviceNotificationCallback;
                    ODT_NotifyHelper.BriteriaRegisterDeviceNotification(briteriaCallback);
                }
                deviceNotificationCallback += value;
            }
            remove
            {
                if (!string.Equals(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE"), "x86"))
                {
                    throw new PlatformNotSupportedException();
                }
                deviceNotificationCallback -= value;
                // Also runs when removing a handler from an already empty list, so unregistration
                // can be requested more than once.
                if (m_deviceNotificationCallback == null)
                {
                    ODT_NotifyHelper.BriteriaUnRegisterDeviceNotification();
                }
            }
        }

        /// <summary>
        /// Lock-free add and remove: each retries until no other thread has replaced the delegate
        /// between the read and the CompareExchange. Combining with a null old value yields the new
        /// handler on its own.
        /// </summary>
        private static event DeviceNotifyCallback deviceNotificationCallback
        {
            add
            {
                DeviceNotifyCallback oldCallback;
                DeviceNotifyCallback currentCallback = m_deviceNotificationCallback;
                do
                {
                    oldCallback = currentCallback;
                    DeviceNotifyCallback newCallback = (DeviceNotifyCallback)Delegate.Combine((Delegate)oldCallback, value);
                    currentCallback = Interlocked.CompareExchange<DeviceNotifyCallback>(ref m_deviceNotificationCallback, newCallback, oldCallback);
                } while (currentCallback != oldCallback);
            }
            remove
            {
                DeviceNotifyCallback oldCallback;
                DeviceNotifyCallback currentCallback = m_deviceNotificationCallback;
                do
                {
                    oldCallback = currentCallback;
                    DeviceNotifyCallback newCallback = (DeviceNotifyCallback)Delegate.Remove((Delegate)oldCallback, value);
                    currentCallback = Interlocked.CompareExchange<DeviceNotifyCallback>(ref m_deviceNotificationCallback, newCallback, oldCallback);
                } while (currentCallback != oldCallback);
            }
        }
        /// <summary>
        /// Called by native code, on the thread it calls from. The path pointer is read with
        /// PtrToStringAuto, and the type is cast to DeviceNotificationType without validation.
        /// </summary>
        private static void BriteriaDeviceNotificationCallback(int type, IntPtr path)
        {
            string pathString = Marshal.PtrToStringAuto(path);
            DeviceNotificationType eventType = (DeviceNotificationType)type;
            if (m_deviceNotificationCallback != null)
            {
                m_deviceNotificationCallback(eventType, pathString);
            }
        }
        /// <summary>
        /// Reuses one unmanaged buffer of BlockSize bytes for every block and frees it in finally,
        /// even if a block read throws. Progress starts at 0/1, then reports i+1 of BlockCount.
        /// </summary>
        public void GetDebugItem(DeviceID deviceId, out byte[] data, ProcessStatusHandler processStatus = null)
        {
            PacketInformation packet_info;
            packet_info = new PacketInformation();
            BriteriaProtocolHelper.GetDebugContextInformation(this.handle, (byte)deviceId, ref packet_info);
            if (processStatus != null)
            {
                processStatus(0, 1);
            }
            byte[] blockTemp;
            blockTemp = new byte[packet_info.BlockCount * packet_info.BlockSize];
            IntPtr blockHandle = System.Runtime.InteropServices.Marshal.AllocHGlobal((int)packet_info.BlockSize);
            try
            {
                for (int i = 0; i < packet_info.BlockCount; i++)
                {
                    byte blockSize = (byte)packet_info.BlockSize;
                    byte[] blockBuffer = new byte[packet_info.BlockSize];
                    // blockSize goes by ref, but the copy below always takes packet_info.BlockSize
                    // bytes, whatever value comes back.
                    BriteriaProtocolHelper.GetDebugContextBlock(this.handle, (byte)deviceId, (ushort)i, blockHandle, ref blockSize);
                    System.Runtime.InteropServices.Marshal.Copy(blockHandle, blockBuffer, 0, (int)packet_info.BlockSize);
                    Array.Copy(blockBuffer, 0, blockTemp, i * packet_info.BlockSize, packet_info.BlockSize);
                    if (processStatus != null)
                    {
                        processStatus(i + 1, packet_info.BlockCount);
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(blockHandle);
            }
            // Trims the staged blocks to the reported DataSize, which must not exceed
            // BlockCount*BlockSize.
            data = new byte[packet_info.DataSize];
            Array.Copy(blockTemp, data, data.Length);
        }
        /// <summary>
        /// Uses the same x86 check as Create, then lists device paths through the feature-report
        /// enumeration.
        /// </summary>
        public static string[] EnumDevices()
        {
            if (!string.Equals(Environment.GetEnvironmentVariable("PROCESSOR_ARCHITECTURE"), "x86"))
            {
                throw new PlatformNotSupportedException();
            }
            string[] devicePaths;
            ODT_HidHelper.EnumDevice_Control(out devicePaths, ODT_ReportID.ReportID_Feature);
            return devicePaths;
        }
        /// <summary>
        /// Opens each path in turn on one temporary manager to read its serial number. The key is
        /// built from the one-based position and the serial, and the value is the path. For
        /// example, the second path with serial ABC gives the key "USB-#2 ABC". The position prefix
        /// keeps the keys distinct.
        /// </summary>
        public static Dictionary<string, string> EnumDeviceNames()
        {
            Dictionary<string, string> serialNumbers = new Dictionary<string, string>();
            using (DeviceManager device = Create())
            {
                string[] devicePaths = EnumDevices();
                for (int i = 0; i < devicePaths.Length; i++)
                {
                    device.Open(devicePaths[i]);
                    string info = $"USB-#{i + 1} {device.GetDeviceSerialNumber()}";
                    device.Close();
                    serialNumbers.Add(info, devicePaths[i]);
                }
            }
            return serialNumbers;
        }
    }
}
