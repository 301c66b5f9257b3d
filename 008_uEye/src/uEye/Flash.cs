/*
 * Wraps the flash-related C.IO commands for the camera handle inherited from IBaseCamera. Each
 * method passes a command code, a pointer to a UInt32 or to an IO_FLASH_PARAMS block, and that
 * buffer's byte size, then casts the integer result to Status. Single values are passed by
 * address, while delay and duration travel together in the struct. The two range methods each send
 * the MIN, MAX and INC commands in turn and keep one field from each reply, stopping at the first
 * failure. No state is kept between calls beyond the shared handle.
 */
using System;
using uEye.Interface;
using uEye.Defines;
using System.Runtime.InteropServices;

namespace uEye
{
    /// <summary>
    /// Class for IO flash in uEye cameras
    /// </summary>
    public class Flash
        : IBaseCamera
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Flash"/> class.
        /// </summary>
        /// <param name="hCam">The h cam.</param>
        public Flash(ref Int32 hCam)
            : base(ref hCam)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="Flash"/> class.
        /// </summary>
        public Flash()
            : base()
        {
        }
		/// <summary>
		/// The address of the by-value parameter goes to the driver. It is a stack local, so it
		/// needs no pinning, and Marshal.SizeOf gives 4 bytes for a UInt32.
		/// </summary>
		public unsafe uEye.Defines.Status SetMode(UInt32 u32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;
            ret = C.IO(m_CameraHandle, (UInt32)uEyeIOCommand.IO_CMD_FLASH_SET_MODE, (void*)&u32Value, (UInt32)Marshal.SizeOf(u32Value));
            return (uEye.Defines.Status)ret;
        }

		/// <summary>
		/// fixed pins the caller's out variable so the driver writes straight into it. The value is
		/// not zeroed first, so after a failed call it holds whatever the driver left there.
		/// </summary>
		public unsafe uEye.Defines.Status GetMode(out UInt32 u32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            fixed (UInt32* temp = &u32Value)
            {
                ret = C.IO(m_CameraHandle, (UInt32)uEyeIOCommand.IO_CMD_FLASH_GET_MODE, temp, (UInt32)Marshal.SizeOf(u32Value));
            }
            return (uEye.Defines.Status)ret;
        }

		/// <summary>
		/// Delay and duration are packed into one IO_FLASH_PARAMS block, and its full marshalled
		/// size is passed so the driver reads both fields in a single call.
		/// </summary>
		public unsafe uEye.Defines.Status SetParams(UInt32 u32Delay, UInt32 u32Duration)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;
            uEye.Interface.DEFINES.IO_FLASH_PARAMS strctFlash = new uEye.Interface.DEFINES.IO_FLASH_PARAMS();
            strctFlash.u32Delay = u32Delay;
            strctFlash.u32Duration = u32Duration;

            ret = C.IO(m_CameraHandle, (UInt32)uEyeIOCommand.IO_CMD_FLASH_SET_PARAMS, (void*)&strctFlash, (UInt32)Marshal.SizeOf(strctFlash));
            return (uEye.Defines.Status)ret;
        }

		public unsafe uEye.Defines.Status GetParams(out UInt32 u32Delay, out UInt32 u32Duration)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;
            uEye.Interface.DEFINES.IO_FLASH_PARAMS strctFlash = new uEye.Interface.DEFINES.IO_FLASH_PARAMS();
            // The outputs are zeroed before the call, so a failed read reports 0 for both and
            // returns the failing status.
            u32Delay = u32Duration = 0;
            ret = C.IO(m_CameraHandle, (UInt32)uEyeIOCommand.IO_CMD_FLASH_GET_PARAMS, (void*)&strctFlash, (UInt32)Marshal.SizeOf(strctFlash));
            if (ret == (int)uEye.Defines.Status.SUCCESS)
            {
                u32Delay = strctFlash.u32Delay;
                u32Duration = strctFlash.u32Duration;
            }

            return (uEye.Defines.Status)ret;
        }

		/// <summary>
		/// The MIN, MAX and INC commands each fill the whole IO_FLASH_PARAMS block, and only the
		/// u32Delay field is kept from each. For example, if the MAX call fails, u32Min already
		/// holds the minimum, u32Max and u32Inc stay 0, and the MAX call's status is returned.
		/// </summary>
		public unsafe uEye.Defines.Status GetDelayRange(out UInt32 u32Min, out UInt32 u32Max, out UInt32 u32Inc)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;
            uEye.Interface.DEFINES.IO_FLASH_PARAMS strctFlash = new uEye.Interface.DEFINES.IO_FLASH_PARAMS();
            u32Min = u32Max = u32Inc = 0;
            // The same struct is reused for all three commands, and each call overwrites both of
            // its fields. Only the field read right after each call matters.
            ret = C.IO(m_CameraHandle, (UInt32)uEyeIOCommand.IO_CMD_FLASH_GET_PARAMS_MIN, (void*)&strctFlash, (UInt32)Marshal.SizeOf(strctFlash));
            if (ret == (int)uEye.Defines.Status.SUCCESS)
            {
                u32Min = strctFlash.u32Delay;
            }
            else
            {
                return (uEye.Defines.Status)ret;
            }
            ret = C.IO(m_CameraHandle, (UInt32)uEyeIOCommand.IO_CMD_FLASH_GET_PARAMS_MAX, (void*)&strctFlash, (UInt32)Marshal.SizeOf(strctFlash));
            if (ret == (int)uEye.Defines.Status.SUCCESS)
            {
                u32Max = strctFlash.u32Delay;
            }
            else
            {
                return (uEye.Defines.Status)ret;
            }
            ret = C.IO(m_CameraHandle, (UInt32)uEyeIOCommand.IO_CMD_FLASH_GET_PARAMS_INC, (void*)&strctFlash, (UInt32)Marshal.SizeOf(strctFlash));
            if (ret == (int)uEye.Defines.Status.SUCCESS)
            {
                u32Inc = strctFlash.u32Delay;
            }
            else
            {
                return (uEye.Defines.Status)ret;
            }
            // This is reached only after all three calls succeed, so ret is SUCCESS here.
            return (uEye.Defines.Status)ret;
        }

		/// <summary>
		/// This mirrors GetDelayRange but keeps u32Duration from each reply. It sends the same
		/// three commands, so reading both ranges costs six driver calls even though every reply
		/// carries both fields.
		/// </summary>
		public unsafe uEye.Defines.Status GetDurationRange(out UInt32 u32Min, out UInt32 u32Max, out UInt32 u32Inc)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;
            uEye.Interface.DEFINES.IO_FLASH_PARAMS strctFlash = new uEye.Interface.DEFINES.IO_FLASH_PARAMS();
            u32Min = u32Max = u32Inc = 0;
            // Any failure returns at once with the status of that call. Outputs filled before the
            // failure keep their values, and the rest stay 0.
            ret = C.IO(m_CameraHandle, (UInt32)uEyeIOCommand.IO_CMD_FLASH_GET_PARAMS_MIN, (void*)&strctFlash, (UInt32)Marshal.SizeOf(strctFlash));
            if (ret == (int)uEye.Defines.Status.SUCCESS)
            {
                u32Min = strctFlash.u32Duration;
            }
            else
            {
                return (uEye.Defines.Status)ret;
            }
            ret = C.IO(m_CameraHandle, (UInt32)uEyeIOCommand.IO_CMD_FLASH_GET_PARAMS_MAX, (void*)&strctFlash, (UInt32)Marshal.SizeOf(strctFlash));
            if (ret == (int)uEye.Defines.Status.SUCCESS)
            {
                u32Max = strctFlash.u32Duration;
            }
            else
            {
                return (uEye.Defines.Status)ret;
            }
            ret = C.IO(m_CameraHandle, (UInt32)uEyeIOCommand.IO_CMD_FLASH_GET_PARAMS_INC, (void*)&strctFlash, (UInt32)Marshal.SizeOf(strctFlash));
            if (ret == (int)uEye.Defines.Status.SUCCESS)
            {
                u32Inc = strctFlash.u32Duration;
            }
            else
            {
                return (uEye.Defines.Status)ret;
            }
            return (uEye.Defines.Status)ret;
        }

		/// <summary>
		/// The out value is pinned and filled in place by the driver. It is a bit mask over GPIO
		/// pins, and the meaning of each bit comes from the driver.
		/// </summary>
		public unsafe uEye.Defines.Status GetSupportedGPIOs(out UInt32 u32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            fixed (UInt32* temp = &u32Value)
            {
                ret = C.IO(m_CameraHandle, (UInt32)uEyeIOCommand.IO_CMD_FLASH_GET_SUPPORTED_GPIOS, temp, (UInt32)Marshal.SizeOf(u32Value));
            }
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
		/// Gets the global flash params.
		/// </summary>
		public unsafe uEye.Defines.Status GetGlobalParams(out UInt32 u32GlobalDelay, out UInt32 u32GlobalDuration)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;
            uEye.Interface.DEFINES.IO_FLASH_PARAMS strctParams = new uEye.Interface.DEFINES.IO_FLASH_PARAMS();
            // The outputs are cleared first and copied from the struct only when the call
            // succeeds.
            u32GlobalDelay = u32GlobalDuration = 0;
            ret = C.IO(m_CameraHandle, (UInt32)uEyeIOCommand.IO_CMD_FLASH_GET_GLOBAL_PARAMS, (void*)&strctParams, (UInt32)Marshal.SizeOf(strctParams));
            if (ret == (int)uEye.Defines.Status.SUCCESS)
            {
                u32GlobalDelay = strctParams.u32Delay;
                u32GlobalDuration = strctParams.u32Duration;
            }

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
		/// Applies the preset global flash params for the next trigger.
		/// </summary>
		public unsafe uEye.Defines.Status ApplyGlobalParams()
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;
            // The struct here is only an argument buffer of the size the driver expects. Its
            // fields are left at their default values, and nothing is read back from it after the
            // call.
            uEye.Interface.DEFINES.IO_FLASH_PARAMS strctParams = new uEye.Interface.DEFINES.IO_FLASH_PARAMS();
            ret = C.IO(m_CameraHandle, (UInt32)uEyeIOCommand.IO_CMD_FLASH_APPLY_GLOBAL_PARAMS, (void*)&strctParams, (UInt32)Marshal.SizeOf(strctParams));
            return (uEye.Defines.Status)ret;
        }
    }
}
