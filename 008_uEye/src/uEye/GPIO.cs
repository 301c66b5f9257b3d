/*
 * Reads and changes GPIO pin state and direction through C.IO, where the driver keeps each setting
 * as one bit mask with one bit per pin. SetState and SetDirection work pin by pin: for each of the
 * four pins selected in u32Gpio they read the current mask, set or clear that pin's bit, and write
 * the mask back. Because the mask is re-read for each pin, changes made to the other pins in the
 * same call are kept. GetState and GetDirection make one read and mask it with the selection.
 * GetSupported checks the selected pins against three capability masks.
 */
using System;
using System.Runtime.InteropServices;
using uEye.Interface;
using uEye.Defines;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// Class for LEDs and GPIOs
    /// </summary>
    public class GPIO
        : uEye.IBaseCamera
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GPIO"/> class.
        /// </summary>
        /// <param name="hCam">The h cam.</param>
        public GPIO(ref Int32 hCam)
            : base(ref hCam)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="GPIO"/> class.
        /// </summary>
        public GPIO()
            : base()
        {
        }
        //Sets the state of the GPIOs.
		public unsafe uEye.Defines.Status SetState(UInt32 u32Gpio, UInt32 u32State)
        {
            // ret stays SUCCESS with no driver call when u32Gpio selects none of the four pins.
            // Otherwise the status returned is that of the last C.IO call made.
            int ret = (int)uEye.Defines.Status.SUCCESS;

            UInt32 u32CurrentState = 0;

            // A pin is chosen by its IOGPIO flag in u32Gpio, but its wanted level comes from a
            // fixed bit of u32State by pin order: 0x1, 0x2, 0x4 and 0x8 for pins 1 to 4. For
            // example, u32Gpio = IOGPIO_2 with u32State = 0x2 sets pin 2, while u32State = 0x1
            // clears it.
            if ((u32Gpio & (int)enumIoGpio.IOGPIO_1) == (int)enumIoGpio.IOGPIO_1)
            {
                // The current mask is read again for each pin, so bits written for earlier pins in
                // this call and bits of unselected pins are written back as they are.
                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_GET_STATE, (void*)&u32CurrentState, (UInt32)Marshal.SizeOf(u32CurrentState));

                if ((u32State & 0x1) == 0x1)
                {
                    u32CurrentState |= (int)enumIoGpio.IOGPIO_1;
                }
                else
                {
                    // The flag is cast to UInt32 before ~, so the complement clears only this
                    // pin's bit across the full 32-bit mask.
                    u32CurrentState &= ~(UInt32)enumIoGpio.IOGPIO_1;
                }

                // The whole mask is written back, so the hardware gets every pin's bit, not only
                // the one that changed.
                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_SET_STATE, (void*)&u32CurrentState, (UInt32)Marshal.SizeOf(u32CurrentState));
            }

            if ((u32Gpio & (int)enumIoGpio.IOGPIO_2) == (int)enumIoGpio.IOGPIO_2)
            {
                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_GET_STATE, (void*)&u32CurrentState, (UInt32)Marshal.SizeOf(u32CurrentState));

                if ((u32State & 0x2) == 0x2)
                {
                    u32CurrentState |= (int)enumIoGpio.IOGPIO_2;
                }
                else
                {
                    u32CurrentState &= ~(UInt32)enumIoGpio.IOGPIO_2;
                }

                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_SET_STATE, (void*)&u32CurrentState, (UInt32)Marshal.SizeOf(u32CurrentState));
            }

            if ((u32Gpio & (int)enumIoGpio.IOGPIO_3) == (int)enumIoGpio.IOGPIO_3)
            {
                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_GET_STATE, (void*)&u32CurrentState, (UInt32)Marshal.SizeOf(u32CurrentState));

                if ((u32State & 0x4) == 0x4)
                {
                    u32CurrentState |= (int)enumIoGpio.IOGPIO_3;
                }
                else
                {
                    u32CurrentState &= ~(UInt32)enumIoGpio.IOGPIO_3;
                }

                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_SET_STATE, (void*)&u32CurrentState, (UInt32)Marshal.SizeOf(u32CurrentState));
            }

            if ((u32Gpio & (int)enumIoGpio.IOGPIO_4) == (int)enumIoGpio.IOGPIO_4)
            {
                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_GET_STATE, (void*)&u32CurrentState, (UInt32)Marshal.SizeOf(u32CurrentState));

                if ((u32State & 0x8) == 0x8)
                {
                    u32CurrentState |= (int)enumIoGpio.IOGPIO_4;
                }
                else
                {
                    u32CurrentState &= ~(UInt32)enumIoGpio.IOGPIO_4;
                }

                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_SET_STATE, (void*)&u32CurrentState, (UInt32)Marshal.SizeOf(u32CurrentState));
            }

            return (uEye.Defines.Status)ret;
        }
		/// <summary>
		/// One read fetches the mask of all pins, and ANDing it with u32Gpio clears every
		/// unselected bit. The result keeps the driver's bit positions, meaning the IOGPIO flag
		/// values, rather than the 0x1 to 0x8 positions that SetState takes as input.
		/// </summary>
		public unsafe uEye.Defines.Status GetState(UInt32 u32Gpio, out UInt32 u32State)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            UInt32 u32Current = 0;

            ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_GET_STATE, (void*)&u32Current, (UInt32)Marshal.SizeOf(u32Current));

            // u32State is assigned whether or not the read succeeded, and the caller has to check
            // the returned status.
            u32State = u32Current & u32Gpio;

            return (uEye.Defines.Status)ret;
        }
		/// <summary>
		/// Works the same way as SetState, on the direction mask: bit 0x1, 0x2, 0x4 or 0x8 of
		/// u32Direction gives the wanted direction bit for pins 1 to 4 in turn. As with SetState,
		/// the status returned is from the last call made, and it is SUCCESS when no pin is
		/// selected.
		/// </summary>
		public unsafe uEye.Defines.Status SetDirection(UInt32 u32Gpio, UInt32 u32Direction)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            UInt32 u32Current = 0;

            if ((u32Gpio & (int)enumIoGpio.IOGPIO_1) == (int)enumIoGpio.IOGPIO_1)
            {
                // The direction mask is re-read before each change, so pins not named in u32Gpio
                // keep their current direction.
                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_GET_DIRECTION, (void*)&u32Current, (UInt32)Marshal.SizeOf(u32Current));

                if ((u32Direction & 0x1) == 0x1)
                {
                    u32Current |= (int)enumIoGpio.IOGPIO_1;
                }
                else
                {
                    u32Current &= ~(UInt32)enumIoGpio.IOGPIO_1;
                }

                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_SET_DIRECTION, (void*)&u32Current, (UInt32)Marshal.SizeOf(u32Current));
            }

            if ((u32Gpio & (int)enumIoGpio.IOGPIO_2) == (int)enumIoGpio.IOGPIO_2)
            {
                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_GET_DIRECTION, (void*)&u32Current, (UInt32)Marshal.SizeOf(u32Current));

                if ((u32Direction & 0x2) == 0x2)
                {
                    u32Current |= (int)enumIoGpio.IOGPIO_2;
                }
                else
                {
                    u32Current &= ~(UInt32)enumIoGpio.IOGPIO_2;
                }

                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_SET_DIRECTION, (void*)&u32Current, (UInt32)Marshal.SizeOf(u32Current));
            }

            if ((u32Gpio & (int)enumIoGpio.IOGPIO_3) == (int)enumIoGpio.IOGPIO_3)
            {
                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_GET_DIRECTION, (void*)&u32Current, (UInt32)Marshal.SizeOf(u32Current));

                if ((u32Direction & 0x4) == 0x4)
                {
                    u32Current |= (int)enumIoGpio.IOGPIO_3;
                }
                else
                {
                    u32Current &= ~(UInt32)enumIoGpio.IOGPIO_3;
                }

                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_SET_DIRECTION, (void*)&u32Current, (UInt32)Marshal.SizeOf(u32Current));
            }

            if ((u32Gpio & (int)enumIoGpio.IOGPIO_4) == (int)enumIoGpio.IOGPIO_4)
            {
                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_GET_DIRECTION, (void*)&u32Current, (UInt32)Marshal.SizeOf(u32Current));

                if ((u32Direction & 0x8) == 0x8)
                {
                    u32Current |= (int)enumIoGpio.IOGPIO_4;
                }
                else
                {
                    u32Current &= ~(UInt32)enumIoGpio.IOGPIO_4;
                }

                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_SET_DIRECTION, (void*)&u32Current, (UInt32)Marshal.SizeOf(u32Current));
            }

            return (uEye.Defines.Status)ret;
        }
        /// <summary>
        /// The direction mask is read once and ANDed with u32Gpio, so a set bit in the result marks
        /// a selected pin whose driver direction bit is set.
        /// </summary>
        public unsafe uEye.Defines.Status GetDirection(UInt32 u32Gpio, out UInt32 u32Direction)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            UInt32 u32Current = 0;

            ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_GET_DIRECTION, (void*)&u32Current, (UInt32)Marshal.SizeOf(u32Current));

            u32Direction = u32Current & u32Gpio;

            return (uEye.Defines.Status)ret;
        }
        /// <summary>
        /// Gets the GPIOs supported by this uEye.
        /// </summary>
        /// <param name="u32Gpio">u32 gpio (in).</param>
        /// <param name="bSupported">if set to <c>true</c> [b supported] (out).</param>
        /// <param name="bInput">if set to <c>true</c> [b input] (out).</param>
        /// <param name="bOutput">if set to <c>true</c> [b output] (out).</param>
        /// <returns>is_IO function return value</returns>
        public unsafe uEye.Defines.Status GetSupported(UInt32 u32Gpio, out bool bSupported, out bool bInput, out bool bOutput)
        {
            // The three flags start false, and any failed query returns at once, so flags after
            // the failing query stay false.
            int ret = (int)uEye.Defines.Status.SUCCESS;

            UInt32 u32Value = 0;
            UInt32 u32Input = 0;
            UInt32 u32Output = 0;

            bSupported = bInput = bOutput = false;

            // The driver returns a bit mask of supported pins, and the selected pins' bits are
            // tested.
            ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_GET_SUPPORTED, (void*)&u32Value, (UInt32)Marshal.SizeOf(u32Value));
            if (ret == (int)uEye.Defines.Status.SUCCESS)
            {
                // The test is all-or-nothing: every selected pin must be in the mask. For example,
                // with u32Gpio = IOGPIO_1 | IOGPIO_2 and a supported mask holding only IOGPIO_1,
                // the result is false. With u32Gpio = 0, each test is true.
                bSupported = (u32Value & u32Gpio) == u32Gpio;
            }
            else
            {
                return (uEye.Defines.Status)ret;
            }

            ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_GET_SUPPORTED_INPUTS, (void*)&u32Input, (UInt32)Marshal.SizeOf(u32Input));

            if (ret == (int)uEye.Defines.Status.SUCCESS)
            {
                // The input and output masks are tested the same way, so bInput is true only if
                // every selected pin can be an input.
                bInput = (u32Input & u32Gpio) == u32Gpio;
            }
            else
            {
                return (uEye.Defines.Status)ret;
            }

            ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_GPIOS_GET_SUPPORTED_OUTPUTS, (void*)&u32Output, (UInt32)Marshal.SizeOf(u32Output));

            if (ret == (int)uEye.Defines.Status.SUCCESS)
            {
                bOutput = (u32Output & u32Gpio) == u32Gpio;
            }
            else
            {
                return (uEye.Defines.Status)ret;
            }

            // This is reached only when all three queries succeed, so SUCCESS is returned.
            return (uEye.Defines.Status)ret;
        }
    }
}
