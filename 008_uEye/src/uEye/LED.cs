using System;
using uEye.Interface;
using uEye.Defines;
using System.Runtime.InteropServices;

namespace uEye
{
    /// <summary>
    /// Class for LEDs and GPIOs
    /// </summary>
    public class LED
        : uEye.IBaseCamera
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LED"/> class.
        /// </summary>
        /// <param name="hCam">The h cam.</param>
        public LED(ref Int32 hCam)
            : base(ref hCam)
        {
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="LED"/> class.
        /// </summary>
        public LED()
            : base()
        {
        }
        //Sets the state of the LED
		public unsafe uEye.Defines.Status SetState(UInt32 u32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;
            // The state value is passed by the address of the parameter copy, 4 bytes.
            ret = C.IO(m_CameraHandle, (UInt32)Defines.enumIoCommand.IO_CMD_LED_SET_STATE, (void*)&u32Value, (UInt32)Marshal.SizeOf(u32Value));
            return (uEye.Defines.Status)ret;
        }

		public unsafe uEye.Defines.Status GetState(out UInt32 u32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            fixed (UInt32* temp = &u32Value)
            {
                // The driver writes the LED state directly into the caller's pinned out variable.
                ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_LED_GET_STATE, temp, (UInt32)Marshal.SizeOf(u32Value));
            }

            return (uEye.Defines.Status)ret;
        }

        //Toggles the LED's state.
		public unsafe uEye.Defines.Status ToggleState()
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;
            // The toggle command still needs a 4-byte payload, and the toggle mode constant is
            // sent as that payload.
            UInt32 u32Temp = (int)enumIoLED.IOLED_MODE_TOGGLE;
            UInt32* p = &u32Temp;
            ret = C.IO(m_CameraHandle, (UInt32)enumIoCommand.IO_CMD_LED_TOGGLE_STATE, (void*)p, (UInt32)Marshal.SizeOf(u32Temp));
            return (uEye.Defines.Status)ret;
        }
    }
}
