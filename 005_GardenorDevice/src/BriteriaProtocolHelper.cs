/*
 * Exposes the device protocol to managed code as static wrappers around P/Invoke declarations.
 * Callers pass a native handle and a device id and get back filled-in structs or arrays, or an
 * exception. Structs go by value for set operations and by ref for get operations, and plain byte
 * arrays are pinned so the native side reads or writes them in place. Wrappers with
 * variable-length payloads instead copy through unmanaged memory from Marshal.AllocHGlobal, free
 * it in a finally block, and carry the payload length as a single byte. The only shared state is
 * MAX_DATA_SIZE, which sizes the reply buffer for the wrappers that allocate memory for a reply
 * but send no payload.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardenor.Device
{
    /// <summary>
    /// Thin managed layer over the exports of Briteria.dll. Every native call returns a byte where 0
    /// means failure. Each wrapper turns a 0 into an BriteriaProtocolException carrying the export name.
    /// The exceptions are GetTest and SetTest, which report success or failure as a bool. The
    /// handle is passed through unchanged, and devId selects the addressed device on it.
    /// </summary>
    internal static class BriteriaProtocolHelper
    {
        /// <summary>
        /// Serves as both the byte count given to Marshal.AllocHGlobal and the starting value of
        /// the ref length passed to the export, in the wrappers that read an IntPtr reply without
        /// sending data. The export is therefore told the true capacity of the block it may fill.
        /// Changing it changes both values together. Because it is typed as byte, it cannot exceed
        /// 255, which matches the byte length parameters the exports take.
        /// </summary>
        internal const byte MAX_DATA_SIZE = 60;

        /// <summary>
        /// The declarations share one shape. The handle and devId come first, and the wrappers
        /// treat a nonzero byte return as success. Ref struct parameters are filled by the export
        /// in the caller's memory, and by-value structs are copied into the call. byte[] arguments
        /// are blittable, so the marshaller pins them for the call and the export works on the
        /// managed array directly rather than on a copy.
        /// </summary>
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSendCommand(IntPtr handle, byte token, byte devId, byte cmdId, byte[] inData, byte inDataLen, byte[] outData, ref byte outDataLen);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetTest(IntPtr handle, byte devId);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetTest(IntPtr handle, byte devId);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetCacheLoadFromCcbSetting(IntPtr handle, byte devId);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetCacheSaveToCcbSetting(IntPtr handle, byte devId);
        /// <summary>
        /// The get form takes the LedPwm by reference so the export can fill the caller's struct.
        /// The set forms take it by value.
        /// </summary>
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetSettingLightSourcePwm(IntPtr handle, byte devId, ref LedPwm pwm);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetSettingLightSourcePwm(IntPtr handle, byte devId, LedPwm pwm);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetLightSourcePwm(IntPtr handle, byte devId, ref LedPwm pwm);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetLightSourcePwm(IntPtr handle, byte devId, LedPwm pwm);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetDeviceID(IntPtr handle, byte devId, ref byte id);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetDeviceID(IntPtr handle, byte devId, byte id);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetDeviceVersion(IntPtr handle, byte devId, ref DeviceVersion version);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetDeviceMode(IntPtr handle, byte devId, ref byte mode);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetDeviceMode(IntPtr handle, byte devId, byte mode);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetDeviceStatus(IntPtr handle, byte devId, ref DeviceStatus status);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetDeviceStatus(IntPtr handle, byte devId, DeviceStatus status);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetChipInformation(IntPtr handle, byte devId, ref ChipInformation ci);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetDeviceLight(IntPtr handle, byte devId, ref byte light);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetDeviceLight(IntPtr handle, byte devId, byte light);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetProtectFlash(IntPtr handle, byte devId);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetBeep(IntPtr handle, byte devId, BeepParameter beepParameter);
        /// <summary>
        /// devIds crosses the boundary as a pinned array with no length of its own. Only count,
        /// passed by reference, travels alongside it.
        /// </summary>
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetAllSlaveID(IntPtr handle, byte devId, byte[] devIds, ref byte count);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetResetDevice(IntPtr handle, byte devId);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetStorageInfo(IntPtr handle, byte devId, ref SectorInfo info);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetStorageErase(IntPtr handle, byte devId, ushort sectorIndex);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetStorageBlock(IntPtr handle, byte devId, DataIndex dataIndex, byte[] buffer, byte bufferLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetStorageBlock(IntPtr handle, byte devId, DataIndex dataIndex, byte[] buffer, byte bufferLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetSettingInfo(IntPtr handle, byte devId, ref SectorInfo info);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetSettingErase(IntPtr handle, byte devId, ushort sectorIndex);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetSettingBlock(IntPtr handle, byte devId, DataIndex dataIndex, byte[] buffer, byte bufferLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetSettingBlock(IntPtr handle, byte devId, DataIndex dataIndex, byte[] buffer, byte bufferLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetSwapLoadFromStorage(IntPtr handle, byte devId, ushort swapSectorIndex, ushort objectSectorIndex);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetSwapSaveToStorage(IntPtr handle, byte devId, ushort swapSectorIndex, ushort objectSectorIndex);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetSwapErase(IntPtr handle, byte devId, ushort sectorIndex);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetSwapBlock(IntPtr handle, byte devId, DataIndex dataIndex, byte[] buffer, byte bufferLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetSwapBlock(IntPtr handle, byte devId, DataIndex dataIndex, byte[] buffer, byte bufferLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetImageInfo(IntPtr handle, byte devId, ref ImageInfo info);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetCaptureImage(IntPtr handle, byte devId);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetProcessImage(IntPtr handle, byte devId);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte ODT_SetImageDeviceId(IntPtr handle, byte devId, byte imageDeviceId);
        /// <summary>
        /// Stream device info is declared twice. One export takes the StreamInfo by value, and the
        /// _Image export takes it by reference.
        /// </summary>
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte ODT_SetStreamDeviceInfo(IntPtr handle, byte devId, StreamInfo info);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte ODT_SetStreamDeviceInfo_Image(IntPtr handle, byte devId, ref StreamInfo info);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetImageBlock(IntPtr handle, byte devId, ushort blockIndex, byte[] buffer, byte bufferLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetImageProcessorCommandInfo(IntPtr handle, byte devId, byte cmdId, ref AlgInfo info);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetExecuteImageProcessorCommand(IntPtr handle, byte devId, byte cmdId);
        /// <summary>
        /// From here the payload exports take raw IntPtr buffers instead of byte[]. The wrappers
        /// below therefore allocate, fill and free the unmanaged memory themselves, and the ref
        /// dataLength forms let the export report a length back.
        /// </summary>
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetExecuteImageProcessorCommandByCache(IntPtr handle, byte devId, byte algCmdId, IntPtr data, ref byte dataLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetExecuteImageProcessorCommandByCache(IntPtr handle, byte devId, byte algCmdId, IntPtr data, ref byte dataLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetCacheLoadFromImageProcessorSetting(IntPtr handle, byte devId);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetCacheSaveToImageProcessorSetting(IntPtr handle, byte devId);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetCacheLoadFromImageProcessorContext(IntPtr handle, byte devId);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetCacheSaveToImageProcessorContext(IntPtr handle, byte devId);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetImageProcessorCommandResult(IntPtr handle, byte devId, ushort blockIndex, IntPtr data, ref byte dataLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetImageProcessorCommandParam(IntPtr handle, byte devId, ushort blockIndex, IntPtr data, byte bufferLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetExecuteImageProcessorCommandDirect(IntPtr handle, byte devId, byte algCmdId, IntPtr data, ref byte dataLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetExecuteImageProcessorCommandDirect(IntPtr handle, byte devId, byte algCmdId, IntPtr data, ref byte dataLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetImageProcessorSettingInformation(IntPtr handle, byte devId, ref PacketInformation adi);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetImageProcessorContextInformation(IntPtr handle, byte devId, ref PacketInformation adi);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetCacheOfImageProcessorSetting(IntPtr handle, byte devId, byte blockIndex, IntPtr data, ref byte dataLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetCacheOfImageProcessorSetting(IntPtr handle, byte devId, byte blockIndex, IntPtr data, byte dataLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetCacheOfImageProcessorContext(IntPtr handle, byte devId, byte blockIndex, IntPtr data, ref byte dataLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetCacheOfImageProcessorContext(IntPtr handle, byte devId, byte blockIndex, IntPtr data, byte dataLength);
        /// <summary>
        /// These exports carry ODT_Expired_ names and are reached only through the Expired_
        /// wrappers further down. The struct type name AlgInfoExpried is used as spelled.
        /// </summary>
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte ODT_Expired_GetAlgorithmCommandInfo(IntPtr handle, byte devId, byte algCmdId, ref AlgInfoExpried info);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte ODT_Expired_GetAlgorithmBufferFromCache(IntPtr handle, byte devId, ushort blockIndex, byte[] buffer, byte bufferLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte ODT_Expired_SetAlgorithmBufferToCache(IntPtr handle, byte devId, ushort blockIndex, byte[] buffer, byte bufferLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte ODT_Expired_GetExeAlgorithmBufferByCache(IntPtr handle, byte devId, byte cmdId, IntPtr data, ref byte dataLength);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetDriverVersion(IntPtr handle, byte devId, ref DriverVersion version);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetDriverMode(IntPtr handle, byte devId, ref byte mode);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetDriverMode(IntPtr handle, byte devId, byte mode);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetDriverInputMode(IntPtr handle, byte devId, ref byte mode);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetDriverInputMode(IntPtr handle, byte devId, byte mode);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetDriverUpdate(IntPtr handle, byte devId);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetSetCrc(IntPtr handle, byte devId);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetEraseCrc(IntPtr handle, byte devId);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetCheckCrc(IntPtr handle, byte devId);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetUpgradeBegin(IntPtr handle, byte devId);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaSetUpgradeEnd(IntPtr handle, byte devId);
        /// <summary>
        /// The debug context block export takes an IntPtr buffer that the wrapper receives from its
        /// own caller rather than allocating it.
        /// </summary>
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetDebugContextInformation(IntPtr handle, byte devId, ref PacketInformation pi);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte BriteriaGetDebugContextBlock(IntPtr handle, byte devId, ushort blockIndex, IntPtr data, ref byte dataLength);

        /// <summary>
        /// The generic command path. token, devId and cmdId reach the export untouched, and both
        /// lengths come from the byte arguments. The wrapper checks neither array against its
        /// stated length, and a null array reaches the export as a null pointer. On success,
        /// outData and outDataLen hold whatever the export wrote into them.
        /// </summary>
        internal static void SendCommand(IntPtr handle, byte token, byte devId, byte cmdId, byte[] inData, byte inDataLen, byte[] outData, ref byte outDataLen)
        {
            if (BriteriaSendCommand(handle, token, devId, cmdId, inData, inDataLen, outData, ref outDataLen) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSendCommand Error.");
            }
        }

        /// <summary>
        /// The result byte is mapped straight to a bool: 0 gives false, and any other value, 1 or
        /// 255 alike, gives true. A failing export therefore never surfaces as an exception here.
        /// </summary>
        internal static bool GetTest(IntPtr handle, byte devId)
        {
            byte result = BriteriaGetTest(handle, devId);
            if (result == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies the same byte-to-bool mapping as GetTest, with the set-side test export.
        /// </summary>
        internal static bool SetTest(IntPtr handle, byte devId)
        {
            byte result = BriteriaSetTest(handle, devId);
            if (result == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Takes no payload. Only the export's result byte is inspected, and a nonzero value
        /// returns normally.
        /// </summary>
        internal static void SetCacheLoadFromCcbSetting(IntPtr handle, byte devId)
        {
            if (BriteriaSetCacheLoadFromCcbSetting(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetCacheLoadFromCcbSetting Error.");
            }
        }

        internal static void SetCacheSaveToCcbSetting(IntPtr handle, byte devId)
        {
            if (BriteriaSetCacheSaveToCcbSetting(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetCacheSaveToCcbSetting Error.");
            }
        }

        /// <summary>
        /// pwm is forwarded by ref, so the export writes into the caller's struct directly. If the
        /// export returns 0, the wrapper throws without restoring pwm, so after a failure its
        /// contents are whatever the export left there.
        /// </summary>
        internal static void GetSettingLightSourcePwm(IntPtr handle, byte devId, ref LedPwm pwm)
        {
            if (BriteriaGetSettingLightSourcePwm(handle, devId, ref pwm) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetSettingLightSourcePwm Error.");
            }
        }

        internal static void SetSettingLightSourcePwm(IntPtr handle, byte devId, LedPwm pwm)
        {
            if (BriteriaSetSettingLightSourcePwm(handle, devId, pwm) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetSettingLightSourcePwm Error.");
            }
        }

        /// <summary>
        /// Follows the same in-place ref rule as GetSettingLightSourcePwm, using the export for the
        /// light source's current PWM rather than the setting.
        /// </summary>
        internal static void GetLightSourcePwm(IntPtr handle, byte devId, ref LedPwm pwm)
        {
            if (BriteriaGetLightSourcePwm(handle, devId, ref pwm) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetLightSourcePwm Error.");
            }
        }

        internal static void SetLightSourcePwm(IntPtr handle, byte devId, LedPwm pwm)
        {
            if (BriteriaSetLightSourcePwm(handle, devId, pwm) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetLightSourcePwm Error.");
            }
        }

        /// <summary>
        /// id is written in place through the ref byte. After a failure it is not reset.
        /// </summary>
        internal static void GetDeviceID(IntPtr handle, byte devId, ref byte id)
        {
            if (BriteriaGetDeviceID(handle, devId, ref id) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetDeviceID Error.");
            }
        }

        /// <summary>
        /// devId selects which device on the handle is addressed, and id is the separate byte value
        /// sent to it. The wrapper does not relate the two.
        /// </summary>
        internal static void SetDeviceID(IntPtr handle, byte devId, byte id)
        {
            if (BriteriaSetDeviceID(handle, devId, id) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetDeviceID Error.");
            }
        }

        /// <summary>
        /// version is filled in place through the ref. The wrapper neither initializes nor
        /// validates it.
        /// </summary>
        internal static void GetDeviceVersion(IntPtr handle, byte devId, ref DeviceVersion version)
        {
            if (BriteriaGetDeviceVersion(handle, devId, ref version) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetDeviceVersion Error.");
            }
        }

        /// <summary>
        /// mode is read back through the ref byte. The set counterpart below sends a byte with no
        /// range check.
        /// </summary>
        internal static void GetDeviceMode(IntPtr handle, byte devId, ref byte mode)
        {
            if (BriteriaGetDeviceMode(handle, devId, ref mode) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetDeviceMode Error.");
            }
        }

        internal static void SetDeviceMode(IntPtr handle, byte devId, byte mode)
        {
            if (BriteriaSetDeviceMode(handle, devId, mode) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetDeviceMode Error.");
            }
        }

        /// <summary>
        /// status is written in place through the ref, in the same way as the other get wrappers
        /// that take a struct.
        /// </summary>
        internal static void GetDeviceStatus(IntPtr handle, byte devId, ref DeviceStatus status)
        {
            if (BriteriaGetDeviceStatus(handle, devId, ref status) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetDeviceStatus Error.");
            }
        }

        internal static void SetDeviceStatus(IntPtr handle, byte devId, DeviceStatus status)
        {
            if (BriteriaSetDeviceStatus(handle, devId, status) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetDeviceStatus Error.");
            }
        }

        /// <summary>
        /// Because ci is an out parameter, it cannot be passed by ref until it has been assigned.
        /// The call therefore targets a local that starts as ChipInformation.Empty. ci is written
        /// only after the result byte has been checked. When the export fails, the throw means the
        /// method never returns normally, so the compiler accepts ci being left unassigned on that
        /// path.
        /// </summary>
        internal static void GetChipInformation(IntPtr handle, byte devId, out ChipInformation ci)
        {
            ChipInformation result = ChipInformation.Empty;
            if (BriteriaGetChipInformation(handle, devId, ref result) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetChipInformation Error.");
            }
            ci = result;
        }

        /// <summary>
        /// light is read through the ref byte. SetDeviceLight below sends any byte value as given.
        /// </summary>
        internal static void GetDeviceLight(IntPtr handle, byte devId, ref byte light)
        {
            if (BriteriaGetDeviceLight(handle, devId, ref light) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetDeviceLight Error.");
            }
        }

        internal static void SetDeviceLight(IntPtr handle, byte devId, byte light)
        {
            if (BriteriaSetDeviceLight(handle, devId, light) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetDeviceLight Error.");
            }
        }

        /// <summary>
        /// Takes no payload. The protect request is sent to the device selected by devId, and only
        /// the result byte is checked.
        /// </summary>
        internal static void SetProtectFlash(IntPtr handle, byte devId)
        {
            if (BriteriaSetProtectFlash(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetProtectFlash Error.");
            }
        }

        /// <summary>
        /// The two ushort values are packed into a BeepParameter that is passed by value. No range
        /// check is applied, so a period or length of 0 reaches the device unchanged.
        /// </summary>
        internal static void SetBeep(IntPtr handle, byte devId, ushort period, ushort length)
        {
            BeepParameter beepParameter = new BeepParameter { Period = period, Length = length };
            if (BriteriaSetBeep(handle, devId, beepParameter) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetBeep Error.");
            }
        }

        /// <summary>
        /// The caller must allocate devIds large enough for every id the export may write, because
        /// only the pinned array pointer goes across, with no length. The number written comes back
        /// through count.
        /// </summary>
        internal static void GetAllSlaveID(IntPtr handle, byte devId, byte[] devIds, ref byte count)
        {
            if (BriteriaGetAllSlaveID(handle, devId, devIds, ref count) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetAllSlaveID Error.");
            }
        }

        internal static void SetResetDevice(IntPtr handle, byte devId)
        {
            if (BriteriaSetResetDevice(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetResetDevice Error.");
            }
        }

        /// <summary>
        /// info is filled in place through the ref. GetSettingsInfo below reuses the same
        /// SectorInfo type for the setting area.
        /// </summary>
        internal static void GetStorageInfo(IntPtr handle, byte devId, ref SectorInfo info)
        {
            if (BriteriaGetStorageInfo(handle, devId, ref info) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetStorageInfo Error.");
            }
        }

        /// <summary>
        /// sectorIndex is forwarded as a ushort with no check against any sector count the caller
        /// may have read through GetStorageInfo.
        /// </summary>
        internal static void SetStorageErase(IntPtr handle, byte devId, ushort sectorIndex)
        {
            if (BriteriaSetStorageErase(handle, devId, sectorIndex) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetStorageErase Error.");
            }
        }

        /// <summary>
        /// bufferLength comes from the caller, not from buffer.Length, so the two must agree. The
        /// array is pinned for the call and the export writes the block straight into it. DataIndex
        /// is passed by value.
        /// </summary>
        internal static void GetStorageBlock(IntPtr handle, byte devId, DataIndex dataIndex, byte[] buffer, byte bufferLength)
        {
            if (BriteriaGetStorageBlock(handle, devId, dataIndex, buffer, bufferLength) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetStorageBlock Error.");
            }
        }

        /// <summary>
        /// Follows the same pinned-buffer and caller-supplied-length rule as GetStorageBlock, with
        /// the array supplying the block.
        /// </summary>
        internal static void SetStorageBlock(IntPtr handle, byte devId, DataIndex dataIndex, byte[] buffer, byte bufferLength)
        {
            if (BriteriaSetStorageBlock(handle, devId, dataIndex, buffer, bufferLength) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetStorageBlock Error.");
            }
        }

        /// <summary>
        /// The wrapper name says Settings, while the export it calls is BriteriaGetSettingInfo.
        /// </summary>
        internal static void GetSettingsInfo(IntPtr handle, byte devId, ref SectorInfo info)
        {
            if (BriteriaGetSettingInfo(handle, devId, ref info) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetSettingInfo Error.");
            }
        }

        /// <summary>
        /// The setting area is erased by sector index through its own export, separate from the
        /// storage and swap erases.
        /// </summary>
        internal static void SetSettingErase(IntPtr handle, byte devId, ushort sectorIndex)
        {
            if (BriteriaSetSettingErase(handle, devId, sectorIndex) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetSettingErase Error.");
            }
        }

        /// <summary>
        /// Uses the same DataIndex, pinned buffer and caller-supplied length contract as the
        /// storage block reads, but calls the setting export.
        /// </summary>
        internal static void GetSettingBlock(IntPtr handle, byte devId, DataIndex dataIndex, byte[] buffer, byte bufferLength)
        {
            if (BriteriaGetSettingBlock(handle, devId, dataIndex, buffer, bufferLength) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetSettingBlock Error.");
            }
        }

        internal static void SetSettingBlock(IntPtr handle, byte devId, DataIndex dataIndex, byte[] buffer, byte bufferLength)
        {
            if (BriteriaSetSettingBlock(handle, devId, dataIndex, buffer, bufferLength) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetSettingBlock Error.");
            }
        }

        /// <summary>
        /// The wrapper's sectorIndex is forwarded as the export's swapSectorIndex, and
        /// objectSectorIndex goes second. Exchanging the two arguments would address the sectors
        /// the other way round.
        /// </summary>
        internal static void SetSwapLoadFromStorage(IntPtr handle, byte devId, ushort sectorIndex, ushort objectSectorIndex)
        {
            if (BriteriaSetSwapLoadFromStorage(handle, devId, sectorIndex, objectSectorIndex) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetSwapLoadFromStorage Error.");
            }
        }

        /// <summary>
        /// Mirrors SetSwapLoadFromStorage with the same argument order: the swap sector first and
        /// the object sector second.
        /// </summary>
        internal static void SetSwapSaveToStorage(IntPtr handle, byte devId, ushort swapSectorIndex, ushort objectSectorIndex)
        {
            if (BriteriaSetSwapSaveToStorage(handle, devId, swapSectorIndex, objectSectorIndex) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetSwapSaveToStorage Error.");
            }
        }

        /// <summary>
        /// The swap area gets its own erase export, distinct from the storage and setting erases,
        /// and it also takes a ushort sector index.
        /// </summary>
        internal static void SetSwapErase(IntPtr handle, byte devId, ushort sectorIndex)
        {
            if (BriteriaSetSwapErase(handle, devId, sectorIndex) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetSwapErase Error.");
            }
        }

        /// <summary>
        /// Swap block reads and writes use the same DataIndex and caller-sized pinned buffer
        /// contract as the storage and setting block wrappers.
        /// </summary>
        internal static void GetSwapBlock(IntPtr handle, byte devId, DataIndex dataIndex, byte[] buffer, byte bufferLength)
        {
            if (BriteriaGetSwapBlock(handle, devId, dataIndex, buffer, bufferLength) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetSwapBlock Error.");
            }
        }

        internal static void SetSwapBlock(IntPtr handle, byte devId, DataIndex dataIndex, byte[] buffer, byte bufferLength)
        {
            if (BriteriaSetSwapBlock(handle, devId, dataIndex, buffer, bufferLength) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetSwapBlock Error.");
            }
        }

        /// <summary>
        /// info is filled in place through the ref. The blockIndex values that GetImageBlock
        /// accepts are ushort.
        /// </summary>
        internal static void GetImageInfo(IntPtr handle, byte devId, ref ImageInfo info)
        {
            if (BriteriaGetImageInfo(handle, devId, ref info) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetImageInfo Error.");
            }
        }

        /// <summary>
        /// Takes no payload. The wrapper returns as soon as the export reports success and does no
        /// waiting or polling of its own.
        /// </summary>
        internal static void SetCaptureImage(IntPtr handle, byte devId)
        {
            if (BriteriaSetCaptureImage(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetCaptureImage Error.");
            }
        }

        internal static void SetProcessImage(IntPtr handle, byte devId)
        {
            if (BriteriaSetProcessImage(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetProcessImage Error.");
            }
        }

        /// <summary>
        /// imageDeviceId is a second id byte sent to the device chosen by devId. The wrapper
        /// forwards it without comparing the two.
        /// </summary>
        internal static void SetImageDeviceId(IntPtr handle, byte devId, byte imageDeviceId)
        {
            if (ODT_SetImageDeviceId(handle, devId, imageDeviceId) == 0)
            {
                throw new BriteriaProtocolException("ODT_SetImageDeviceId Error.");
            }
        }

        /// <summary>
        /// info is handed over by value, so the export works on its own copy.
        /// </summary>
        internal static void SetStreamDeviceInfo(IntPtr handle, byte devId, StreamInfo info)
        {
            if (ODT_SetStreamDeviceInfo(handle, devId, info) == 0)
            {
                throw new BriteriaProtocolException("ODT_SetStreamDeviceInfo Error.");
            }
        }

        /// <summary>
        /// The export expects a ref, but this wrapper's info parameter is not ref. The ref
        /// therefore points at the wrapper's own parameter variable, and the caller's variable is
        /// never replaced by anything the export writes back.
        /// </summary>
        internal static void SetStreamDeviceInfo_Image(IntPtr handle, byte devId, StreamInfo info)
        {
            if (ODT_SetStreamDeviceInfo_Image(handle, devId, ref info) == 0)
            {
                throw new BriteriaProtocolException("ODT_SetStreamDeviceInfo_Image Error.");
            }
        }

        /// <summary>
        /// blockIndex is a ushort, so block numbers run from 0 to 65535, while each transfer is
        /// limited by a byte length of at most 255. The caller's buffer is pinned and written in
        /// place.
        /// </summary>
        internal static void GetImageBlock(IntPtr handle, byte devId, ushort blockIndex, byte[] buffer, byte bufferLength)
        {
            if (BriteriaGetImageBlock(handle, devId, blockIndex, buffer, bufferLength) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetImageBlock Error.");
            }
        }

        /// <summary>
        /// algCmdId is forwarded in the export's cmdId position, and info is filled through the
        /// ref.
        /// </summary>
        internal static void GetImageProcessorCommandInfo(IntPtr handle, byte devId, byte algCmdId, ref AlgInfo info)
        {
            if (BriteriaGetImageProcessorCommandInfo(handle, devId, algCmdId, ref info) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetImageProcessorCommandInfo Error.");
            }
        }

        /// <summary>
        /// Only starts the command. No reply payload is read here, unlike the ByCache and Direct
        /// variants below, which copy data back.
        /// </summary>
        internal static void SetExecuteImageProcessorCommand(IntPtr handle, byte devId, byte cmdId)
        {
            if (BriteriaSetExecuteImageProcessorCommand(handle, devId, cmdId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetExecuteImageProcessorCommand Error.");
            }
        }

        /// <summary>
        /// Reads the result of a cache-based image-processor command into a new array. The native
        /// side gets a MAX_DATA_SIZE unmanaged buffer and reports through dataLength how many bytes
        /// it wrote, so the returned array is sized from that reported count, not from the buffer
        /// size. A reply of 12 bytes yields a 12-byte array, and a reply of 0 bytes yields an empty
        /// array. On failure data stays null and an BriteriaProtocolException is thrown.
        /// </summary>
        internal static void GetExecuteImageProcessorCommandByCache(IntPtr handle, byte devId, byte algCmdId, out byte[] data)
        {
            IntPtr pData;
            byte dataLength = MAX_DATA_SIZE;
            data = null;
            pData = Marshal.AllocHGlobal(MAX_DATA_SIZE);
            try
            {
                if (BriteriaGetExecuteImageProcessorCommandByCache(handle, devId, algCmdId, pData, ref dataLength) == 0)
                {
                    throw new BriteriaProtocolException("BriteriaGetExecuteImageProcessorCommandByCache Error.");
                }
                else
                {
                    data = new byte[dataLength];
                    Marshal.Copy(pData, data, 0, dataLength);
                }
            }
            finally
            {
                // Runs on both the success path and the throw path, so the unmanaged block never
                // outlives the call. The managed copy made beforehand is what the caller keeps.
                Marshal.FreeHGlobal(pData);
            }
        }

        internal static void SetExecuteImageProcessorCommandByCache(IntPtr handle, byte devId, byte algCmdId, byte[] data)
        {
            // A null payload becomes an empty array, so the export receives a length of 0.
            if (data == null)
            {
                data = new byte[0];
            }
            // The length travels as one byte, so a 256-byte array would wrap to 0 in the cast. Any
            // array longer than 255 is rejected before unmanaged memory is allocated.
            if (data.Length > byte.MaxValue)
            {
                throw new BriteriaProtocolException("Array is too large.");
            }
            IntPtr pData;
            // dataLength is passed by ref but not read after the call, so any count the export
            // reports back is discarded.
            byte dataLength = (byte)data.Length;
            pData = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, pData, data.Length);
            try
            {
                if (BriteriaSetExecuteImageProcessorCommandByCache(handle, devId, algCmdId, pData, ref dataLength) == 0)
                {
                    throw new BriteriaProtocolException("BriteriaSetExecuteImageProcessorCommandByCache Error.");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pData);
            }
        }

        internal static void SetCacheLoadFromImageProcessorSetting(IntPtr handle, byte devId)
        {
            if (BriteriaSetCacheLoadFromImageProcessorSetting(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetCacheLoadFromImageProcessorSetting Error.");
            }
        }

        internal static void SetCacheSaveToImageProcessorSetting(IntPtr handle, byte devId)
        {
            if (BriteriaSetCacheSaveToImageProcessorSetting(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetCacheSaveToImageProcessorSetting Error.");
            }
        }

        internal static void SetCacheLoadFromImageProcessorContext(IntPtr handle, byte devId)
        {
            if (BriteriaSetCacheLoadFromImageProcessorContext(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetCacheLoadFromImageProcessorContext Error.");
            }
        }

        internal static void SetCacheSaveToImageProcessorContext(IntPtr handle, byte devId)
        {
            if (BriteriaSetCacheSaveToImageProcessorContext(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetCacheSaveToImageProcessorContext Error.");
            }
        }

        internal static void GetImageProcessorCommandResult(IntPtr handle, byte devId, ushort blockIndex, out byte[] data)
        {
            // length is used as the allocation size, as the capacity told to the export, and,
            // after the call, as the reported count.
            byte length = MAX_DATA_SIZE;
            IntPtr pData = Marshal.AllocHGlobal(length);

            try
            {
                if (BriteriaGetImageProcessorCommandResult(handle, devId, blockIndex, pData, ref length) == 0)
                {
                    throw new BriteriaProtocolException("BriteriaGetImageProcessorCommandResult Error.");
                }
                else
                {
                    // The array is sized from length as updated by the export. A reported 40 gives
                    // a 40-byte array copied from the start of the unmanaged block, and a reported
                    // 0 gives an empty array.
                    data = new byte[length];
                    Marshal.Copy(pData, data, 0, length);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pData);
            }
        }

        internal static void SetImageProcessorCommandParam(IntPtr handle, byte devId, ushort blockIndex, byte[] data)
        {
            // A null payload becomes an empty array, so the allocation, the copy and the count
            // sent are all 0.
            if (data == null)
            {
                data = new byte[0];
            }
            // Arrays over 255 bytes are refused because the count is passed as a byte.
            if (data.Length > byte.MaxValue)
            {
                throw new BriteriaProtocolException("Array is too large.");
            }
            // One byte value sizes the allocation, the copy and the count sent. For a 30-byte
            // array, all three are 30.
            byte length = (byte)data.Length;
            IntPtr pData = Marshal.AllocHGlobal(length);

            try
            {
                // The copy sits inside the try, so the block is freed even if copying throws.
                Marshal.Copy(data, 0, pData, length);
                if (BriteriaSetImageProcessorCommandParam(handle, devId, blockIndex, pData, length) == 0)
                {
                    throw new BriteriaProtocolException("BriteriaSetImageProcessorCommandParam Error.");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pData);
            }
        }

        /// <summary>
        /// Follows the same steps as GetExecuteImageProcessorCommandByCache but calls the Direct
        /// export. A capacity of MAX_DATA_SIZE goes in, the reported count sizes the returned
        /// array, and the block is freed in finally.
        /// </summary>
        internal static void GetExecuteImageProcessorCommandDirect(IntPtr handle, byte devId, byte algCmdId, out byte[] data)
        {
            IntPtr pData;
            byte dataLength = MAX_DATA_SIZE;
            data = null;
            pData = Marshal.AllocHGlobal(MAX_DATA_SIZE);
            try
            {
                if (BriteriaGetExecuteImageProcessorCommandDirect(handle, devId, algCmdId, pData, ref dataLength) == 0)
                {
                    throw new BriteriaProtocolException("BriteriaGetExecuteImageProcessorCommandDirect Error.");
                }
                else
                {
                    data = new byte[dataLength];
                    Marshal.Copy(pData, data, 0, dataLength);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pData);
            }
        }

        internal static void SetExecuteImageProcessorCommandDirect(IntPtr handle, byte devId, byte algCmdId, byte[] data)
        {
            // A null payload becomes an empty array, so the export receives a length of 0.
            if (data == null)
            {
                data = new byte[0];
            }
            if (data.Length > byte.MaxValue)
            {
                throw new BriteriaProtocolException("Array is too large.");
            }
            IntPtr pData;
            // dataLength sizes the allocation and the copy and is passed by ref. Its value after
            // the call is never read, so a count the export reports back is discarded.
            byte dataLength = (byte)data.Length;
            pData = Marshal.AllocHGlobal(dataLength);

            try
            {
                // The copy runs inside the try, so a failing copy still reaches the FreeHGlobal
                // below.
                Marshal.Copy(data, 0, pData, dataLength);
                if (BriteriaSetExecuteImageProcessorCommandDirect(handle, devId, algCmdId, pData, ref dataLength) == 0)
                {
                    throw new BriteriaProtocolException("BriteriaSetExecuteImageProcessorCommandDirect Error.");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pData);
            }
        }

        internal static void GetImageProcessorSettingInformation(IntPtr handle, byte devId, out PacketInformation adi)
        {
            // adi is set to a default PacketInformation because an out parameter must be assigned
            // before it can be passed by ref. The export then fills it in place.
            adi = new PacketInformation();
            if (BriteriaGetImageProcessorSettingInformation(handle, devId, ref adi) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetImageProcessorSettingInformation Error.");
            }
        }

        internal static void GetImageProcessorContextInformation(IntPtr handle, byte devId, out PacketInformation adi)
        {
            // Uses the same default-then-fill step as GetImageProcessorSettingInformation, for the
            // context information export.
            adi = new PacketInformation();
            if (BriteriaGetImageProcessorContextInformation(handle, devId, ref adi) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetImageProcessorContextInformation Error.");
            }
        }

        /// <summary>
        /// blockIndex is a byte here, unlike the ushort indexes of the image-block and
        /// command-result wrappers, so only blocks 0 to 255 can be addressed. Reply handling
        /// matches the other MAX_DATA_SIZE readers.
        /// </summary>
        internal static void GetCacheOfImageProcessorSetting(IntPtr handle, byte devId, byte blockIndex, out byte[] data)
        {
            IntPtr pData;
            byte dataLength = MAX_DATA_SIZE;
            pData = Marshal.AllocHGlobal(MAX_DATA_SIZE);
            try
            {
                if (BriteriaGetCacheOfImageProcessorSetting(handle, devId, blockIndex, pData, ref dataLength) == 0)
                {
                    throw new BriteriaProtocolException("BriteriaGetCacheOfImageProcessorSetting Error.");
                }
                else
                {
                    data = new byte[dataLength];
                    Marshal.Copy(pData, data, 0, dataLength);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pData);
            }
        }

        /// <summary>
        /// A null payload becomes an empty array. The whole array is copied into an unmanaged block
        /// of equal size, and the count goes by value, so the export cannot report a different one.
        /// A 48-byte array gives 48 bytes allocated, 48 copied and 48 passed.
        /// </summary>
        internal static void SetCacheOfImageProcessorSetting(IntPtr handle, byte devId, byte blockIndex, byte[] data)
        {
            if (data == null)
            {
                data = new byte[0];
            }
            IntPtr pData;
            pData = Marshal.AllocHGlobal(data.Length);
            try
            {
                Marshal.Copy(data, 0, pData, data.Length);
                if (BriteriaSetCacheOfImageProcessorSetting(handle, devId, blockIndex, pData, (byte)data.Length) == 0)
                {
                    throw new BriteriaProtocolException("BriteriaSetCacheOfImageProcessorSetting Error.");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pData);
            }
        }

        /// <summary>
        /// The context counterpart of GetCacheOfImageProcessorSetting, with the same byte block
        /// index, the same MAX_DATA_SIZE capacity and the same reported-count sizing.
        /// </summary>
        internal static void GetCacheOfImageProcessorContext(IntPtr handle, byte devId, byte blockIndex, out byte[] data)
        {
            IntPtr pData;
            byte dataLength = MAX_DATA_SIZE;
            pData = Marshal.AllocHGlobal(MAX_DATA_SIZE);
            try
            {
                if (BriteriaGetCacheOfImageProcessorContext(handle, devId, blockIndex, pData, ref dataLength) == 0)
                {
                    throw new BriteriaProtocolException("BriteriaGetCacheOfImageProcessorContext Error.");
                }
                else
                {
                    data = new byte[dataLength];
                    Marshal.Copy(pData, data, 0, dataLength);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pData);
            }
        }

        /// <summary>
        /// The context counterpart of SetCacheOfImageProcessorSetting: the whole array is copied to
        /// unmanaged memory and its length is passed by value.
        /// </summary>
        internal static void SetCacheOfImageProcessorContext(IntPtr handle, byte devId, byte blockIndex, byte[] data)
        {
            if (data == null)
            {
                data = new byte[0];
            }
            IntPtr pData;
            pData = Marshal.AllocHGlobal(data.Length);
            try
            {
                Marshal.Copy(data, 0, pData, data.Length);
                if (BriteriaSetCacheOfImageProcessorContext(handle, devId, blockIndex, pData, (byte)data.Length) == 0)
                {
                    throw new BriteriaProtocolException("BriteriaSetCacheOfImageProcessorContext Error.");
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pData);
            }
        }

        /// <summary>
        /// The wrapper name says ImageProcessorCommandInfo, while the export it calls is
        /// ODT_Expired_GetAlgorithmCommandInfo. info is filled through the ref.
        /// </summary>
        internal static void Expired_GetImageProcessorCommandInfo(IntPtr handle, byte devId, byte algCmdId, ref AlgInfoExpried info)
        {
            if (ODT_Expired_GetAlgorithmCommandInfo(handle, devId, algCmdId, ref info) == 0)
            {
                throw new BriteriaProtocolException("ODT_Expired_GetAlgorithmCommandInfo Error.");
            }
        }

        /// <summary>
        /// Uses the pinned-buffer contract: bufferLength is taken from the caller, and the export
        /// writes straight into buffer at the ushort block index.
        /// </summary>
        internal static void Expired_GetAlgorithmBufferFromCache(IntPtr handle, byte devId, ushort blockIndex, byte[] buffer, byte bufferLength)
        {
            if (ODT_Expired_GetAlgorithmBufferFromCache(handle, devId, blockIndex, buffer, bufferLength) == 0)
            {
                throw new BriteriaProtocolException("ODT_Expired_GetAlgorithmBufferFromCache Error.");
            }
        }

        /// <summary>
        /// Uses the same pinned-buffer contract as Expired_GetAlgorithmBufferFromCache, with buffer
        /// supplying the block.
        /// </summary>
        internal static void Expired_SetAlgorithmBufferToCache(IntPtr handle, byte devId, ushort blockIndex, byte[] buffer, byte bufferLength)
        {
            if (ODT_Expired_SetAlgorithmBufferToCache(handle, devId, blockIndex, buffer, bufferLength) == 0)
            {
                throw new BriteriaProtocolException("ODT_Expired_SetAlgorithmBufferToCache Error.");
            }
        }

        /// <summary>
        /// data is both input and output. Its contents are sent, and on success it is replaced with
        /// the reply.
        /// </summary>
        internal static void Expired_GetExeAlgorithmBufferByCache(IntPtr handle, byte devId, byte algCmdId, ref byte[] data)
        {
            // If the caller passed null, the ref variable becomes an empty array, so the caller
            // sees an empty array even when the call later fails.
            if (data == null)
            {
                data = new byte[0];
            }
            if (data.Length > byte.MaxValue)
            {
                throw new BriteriaProtocolException("Array is too large.");
            }
            IntPtr pData;
            // The unmanaged block, the copy and the starting dataLength are all sized from the
            // input array. The export is told it has exactly as much room as the payload that came
            // in.
            byte dataLength = (byte)data.Length;
            pData = Marshal.AllocHGlobal(data.Length);
            Marshal.Copy(data, 0, pData, data.Length);
            try
            {
                if (ODT_Expired_GetExeAlgorithmBufferByCache(handle, devId, algCmdId, pData, ref dataLength) == 0)
                {
                    throw new BriteriaProtocolException("ODT_Expired_GetExeAlgorithmBufferByCache Error.");
                }
                else
                {
                    // Rebuilt from the reported length. Passing 20 bytes and getting a report of 8
                    // leaves data as an 8-byte array holding the first 8 bytes of the block. On
                    // failure, data keeps the array it held before the call.
                    data = new byte[dataLength];
                    Marshal.Copy(pData, data, 0, dataLength);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pData);
            }
        }

        /// <summary>
        /// version is filled in place through the ref, in the same way as GetDeviceVersion but from
        /// the driver export.
        /// </summary>
        internal static void GetDriverVersion(IntPtr handle, byte devId, ref DriverVersion version)
        {
            if (BriteriaGetDriverVersion(handle, devId, ref version) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetDriverVersion Error.");
            }
        }

        /// <summary>
        /// Driver mode and driver input mode are separate bytes, each with its own get and set
        /// export. mode is written through the ref.
        /// </summary>
        internal static void GetDriverMode(IntPtr handle, byte devId, ref byte mode)
        {
            if (BriteriaGetDriverMode(handle, devId, ref mode) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetDriverMode Error.");
            }
        }

        internal static void SetDriverMode(IntPtr handle, byte devId, byte mode)
        {
            if (BriteriaSetDriverMode(handle, devId, mode) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetDriverMode Error.");
            }
        }

        internal static void GetDriverInputMode(IntPtr handle, byte devId, ref byte mode)
        {
            if (BriteriaGetDriverInputMode(handle, devId, ref mode) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetDriverInputMode Error.");
            }
        }

        internal static void SetDriverInputMode(IntPtr handle, byte devId, byte mode)
        {
            if (BriteriaSetDriverInputMode(handle, devId, mode) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetDriverInputMode Error.");
            }
        }

        /// <summary>
        /// Takes no payload. The CRC and upgrade wrappers that follow share this shape and differ
        /// only in the export they call and the exception text.
        /// </summary>
        internal static void SetDriverUpdate(IntPtr handle, byte devId)
        {
            if (BriteriaSetDriverUpdate(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetDriverUpdate Error.");
            }
        }

        internal static void SetSetCrc(IntPtr handle, byte devId)
        {
            if (BriteriaSetSetCrc(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetSetCrc Error.");
            }
        }

        internal static void SetEraseCrc(IntPtr handle, byte devId)
        {
            if (BriteriaSetEraseCrc(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetEraseCrc Error.");
            }
        }

        internal static void SetCheckCrc(IntPtr handle, byte devId)
        {
            if (BriteriaSetCheckCrc(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetCheckCrc Error.");
            }
        }

        internal static void SetUpgradeBegin(IntPtr handle, byte devId)
        {
            if (BriteriaSetUpgradeBegin(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetUpgradeBegin Error.");
            }
        }

        internal static void SetUpgradeEnd(IntPtr handle, byte devId)
        {
            if (BriteriaSetUpgradeEnd(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("BriteriaSetUpgradeEnd Error.");
            }
        }

        /// <summary>
        /// pi is filled in place through the ref. It uses the same PacketInformation type as the
        /// image processor information wrappers.
        /// </summary>
        internal static void GetDebugContextInformation(IntPtr handle, byte devId, ref PacketInformation pi)
        {
            if (BriteriaGetDebugContextInformation(handle, devId, ref pi) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetDebugContextInformation Error.");
            }
        }

        /// <summary>
        /// Unlike the other IntPtr wrappers, this one allocates nothing. The caller provides data,
        /// keeps ownership of it, and supplies the starting dataLength. The count the export
        /// reports comes back through the ref.
        /// </summary>
        internal static void GetDebugContextBlock(IntPtr handle, byte devId, ushort blockIndex, IntPtr data, ref byte dataLength)
        {
            if (BriteriaGetDebugContextBlock(handle, devId, blockIndex, data, ref dataLength) == 0)
            {
                throw new BriteriaProtocolException("BriteriaGetDebugContextBlock Error.");
            }
        }
    }
}
