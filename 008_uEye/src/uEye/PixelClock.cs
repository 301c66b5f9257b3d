/*
 * Wraps the C.PixelClock command interface for getting, setting and listing pixel clock values.
 * The driver returns the range as three consecutive 32-bit slots, holding minimum, maximum and
 * increment in that order, which the code reads as Int32. Set first queries that range and refuses
 * values outside [min, max] before it sends the Set command. The Range<Int32> overload of GetRange
 * builds on the three-out-parameter version.
 */
using System;
using System.Runtime.InteropServices;
using uEye.Interface;
using uEye.Defines;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// Class for PixelClock commands.
    /// </summary>
    public class PixelClock
        : uEye.IBaseCamera
    {
        /// <summary>
        /// The camera handle is passed by reference to IBaseCamera, which holds it as
        /// m_CameraHandle for every command below.
        /// </summary>
        public PixelClock(ref Int32 hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PixelClock"/> class.
        /// </summary>
        public PixelClock()
            : base()
        {
        }
        /// <summary>
		/// Sets the pixel clock [MHz]
		/// </summary>
		public unsafe uEye.Defines.Status Set(Int32 s32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;
            int s32Min = 0;
            int s32Max = 0;

            // get range
            Int32* ps32Value = &s32Value;
            // The Set command later sends ps32Value, which points to the by-value parameter, with
            // this 4-byte size.
            UInt32 size = (UInt32)sizeof(Int32);

            // The buffer has room for min, max and increment. Set uses only min and max, and
            // leaves the increment slot unread.
            UInt32 size_pv = 3 * (UInt32)sizeof(Int32);
            UInt32[] pv = new UInt32[3] { 0, 0, 0 };
            fixed (UInt32* vpv = &pv[0])
            {
                ret = C.PixelClock(m_CameraHandle, (UInt32)uEyeCommand.GetRange, (void*)vpv, size_pv);
                s32Min = (Int32)pv[0];
                s32Max = (Int32)pv[1];
            }

            // SET
            if (ret == (int)uEye.Defines.Status.SUCCESS)
            {
                // Both bounds are inclusive. With a range of 5 to 43, Set(43) goes on to the
                // driver, while Set(50) returns INVALID_PARAMETER with no Set call. If the range
                // query itself fails, its status is returned and the value is not sent.
                if (s32Value < s32Min)
                {
                    return uEye.Defines.Status.INVALID_PARAMETER;
                }
                else if (s32Value > s32Max)
                {
                    return uEye.Defines.Status.INVALID_PARAMETER;
                }

                // A value between the bounds goes to the driver even if it falls off the increment
                // grid, and the driver's status is returned.
                ret = C.PixelClock(m_CameraHandle, (UInt32)uEyeCommand.Set, ps32Value, size);
            }
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
		/// Retrieves the currently used pixelclock (in MHz)
		/// </summary>
		public unsafe uEye.Defines.Status Get(out Int32 s32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            fixed (Int32* temp = &s32Value)
            {
                ret = C.PixelClock(m_CameraHandle, (UInt32)uEyeCommand.Get, temp, (UInt32)Marshal.SizeOf(s32Value));
            }
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
		/// Retrieves a range of valid pixel clocks (in MHz)
		/// </summary>
		public unsafe uEye.Defines.Status GetRange(out Int32 s32Min, out Int32 s32Max, out Int32 s32Inc)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;
            UInt32 size_pv = 3 * (UInt32)sizeof(Int32);
            UInt32[] pv = new UInt32[3] { 0, 0, 0 };

            fixed (UInt32* vpv = &pv[0])
            {
                ret = C.PixelClock(m_CameraHandle, (UInt32)uEyeCommand.GetRange, (void*)vpv, size_pv);
            }
            // The outputs are copied after the fixed block whatever ret is. They start as 0 and
            // carry whatever the call left in pv.
            s32Min = (Int32)pv[0];
            s32Max = (Int32)pv[1];
            s32Inc = (Int32)pv[2];
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Gets the range of valid pixel clocks (in MHz).
        /// </summary>
        /// <param name="range">The range (out).</param>
        /// <returns>is_PixelClock function return value</returns>
        public uEye.Defines.Status GetRange(out Range<Int32> range)
        {
            Status ret = Status.SUCCESS;

            Int32 s32Min = 0;
            Int32 s32Max = 0;
            Int32 s32Inc = 0;
            // range is created empty and filled only when the inner GetRange succeeds. On failure
            // it keeps its default fields, and the status is passed on.
            range = new Range<int>();
            ret = this.GetRange(out s32Min, out s32Max, out s32Inc);
            if (ret == Status.SUCCESS)
            {
                range.Minimum = s32Min;
                range.Maximum = s32Max;
                range.Increment = s32Inc;
            }
            return ret;
        }
        /// <summary>
		/// Retrieves the default pixelclock (in MHz)
		/// </summary>
		public unsafe uEye.Defines.Status GetDefault(out Int32 s32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            fixed (Int32* temp = &s32Value)
            {
                // The default is written straight into the pinned out variable, and it is not
                // cleared before the call.
                ret = C.PixelClock(m_CameraHandle, (UInt32)uEyeCommand.GetDefault, temp, (UInt32)Marshal.SizeOf(s32Value));
            }

            return (uEye.Defines.Status)ret;
        }
    }
}
