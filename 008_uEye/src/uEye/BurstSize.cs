using System;
using uEye.Defines;
using uEye.Interface;
using System.Runtime.InteropServices;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// Class for the(pre)trigger hardware burst size 
    /// </summary>
    public class BurstSize
        : IBaseCamera
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BurstSize" /> class.
        /// </summary>
        /// <param name="hCam">The h cam.</param>
        public BurstSize(ref Int32 hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BurstSize"/> class.
        /// </summary>
        public BurstSize()
            : base()
        {
        }

        /// <summary>
		/// Sets the (pre)trigger hardware burst size
		/// </summary>
		public unsafe uEye.Defines.Status Set(UInt32 u32BurstSize)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;
            // The value is passed by the address of the parameter copy. Its size is 4 bytes.
            ret = C.Trigger(m_CameraHandle, (UInt32)Defines.uEyeTriggerCommand.e_cmd_set_burst_size, (void*)&u32BurstSize, (UInt32)Marshal.SizeOf(u32BurstSize));
            return (uEye.Defines.Status)ret;
        }

        /// <summary>
		/// Gets the (pre)trigger hardware burst size
		/// </summary>
		public unsafe uEye.Defines.Status Get(out UInt32 u32BurstSize)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            fixed (UInt32* temp = &u32BurstSize)
            {
                ret = C.Trigger(m_CameraHandle, (UInt32)uEyeTriggerCommand.e_cmd_get_burst_size, temp, (UInt32)Marshal.SizeOf(u32BurstSize));
            }

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Retrieves the hardware burst size range.
        /// </summary>
        /// <param name="u32Min">The u32 min.</param>
        /// <param name="u32Max">The u32 max.</param>
        /// <param name="u32Inc">The u32 inc.</param>
        public unsafe uEye.Defines.Status GetRange(out UInt32 u32Min, out UInt32 u32Max, out UInt32 u32Inc)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            uEye.Interface.DEFINES.RANGE_OF_VALUES_U32 range_of_values;
            range_of_values = new uEye.Interface.DEFINES.RANGE_OF_VALUES_U32();

            // The outputs are zeroed first so that a failed query leaves 0 in all of them.
            u32Min = u32Max = u32Inc = 0;

            // A single call fills minimum, maximum, increment and default into one range
            // structure, whose size comes from its marshalled layout.
            ret = C.Trigger(m_CameraHandle, (UInt32)uEyeTriggerCommand.e_cmd_get_burst_size_range, &range_of_values, (UInt32)Marshal.SizeOf(range_of_values));
            if (ret == (int)uEye.Defines.Status.SUCCESS)
            {
                u32Min = range_of_values.u32Minimum;
                u32Max = range_of_values.u32Maximum;
                u32Inc = range_of_values.u32Increment;
            }

            return (uEye.Defines.Status)ret;
        }

        /// <summary>
        /// Retrieves the hardware burst size range.
        /// </summary>
        /// <param name="range">The range.</param>
        /// <returns>
        /// is_Trigger function return value
        /// </returns>
        public uEye.Defines.Status GetRange(out Range<UInt32> range)
        {
            Status ret = Status.SUCCESS;

            UInt32 u32Min = 0;
            UInt32 u32Max = 0;
            UInt32 u32Inc = 0;
            range = new Range<uint>();
            // This wraps the three-value overload. The range fields are set only on success.
            ret = this.GetRange(out u32Min, out u32Max, out u32Inc);
            if (ret == Status.SUCCESS)
            {
                range.Minimum = u32Min;
                range.Maximum = u32Max;
                range.Increment = u32Inc;
            }
            return ret;
        }
        /// <summary>
        /// Gets if burst size is supported.
        /// </summary>
        /// <param name="bSupported">bool value of supported (out).</param>
        /// <returns>is_Trigger function return value</returns>
        public unsafe uEye.Defines.Status GetSupported(out bool bSupported)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;
            UInt32 u32SupportedFlag = 0;

            ret = C.Trigger(m_CameraHandle, (UInt32)uEyeTriggerCommand.e_cmd_get_burst_size_supported, &u32SupportedFlag, (UInt32)Marshal.SizeOf(u32SupportedFlag));
            // Any nonzero flag counts as supported. The flag stays 0, meaning false, if the driver
            // does not write it.
            bSupported = u32SupportedFlag == 0 ? false : true;

            return (uEye.Defines.Status)ret;
        }
        /// <summary>
        /// Gets the supported value.
        /// </summary>
        public bool Supported
        {
            get
            {
                bool tmp;
                // The status is discarded here, so a failed query reads as not supported.
                this.GetSupported(out tmp);
                return tmp;
            }
        }
        /// <summary>
		/// Gets the (pre)trigger hardware default burst size
		/// </summary>
		public unsafe uEye.Defines.Status GetDefault(out UInt32 u32Value)
        {
            int ret = (int)uEye.Defines.Status.SUCCESS;

            uEye.Interface.DEFINES.RANGE_OF_VALUES_U32 range_of_values;
            range_of_values = new uEye.Interface.DEFINES.RANGE_OF_VALUES_U32();

            u32Value = 0;

            // The default is read from the same range query as GetRange. No separate default
            // command is used.
            ret = C.Trigger(m_CameraHandle, (UInt32)uEyeTriggerCommand.e_cmd_get_burst_size_range, &range_of_values, (UInt32)Marshal.SizeOf(range_of_values));
            if (ret == (int)uEye.Defines.Status.SUCCESS)
            {
                u32Value = range_of_values.u32Default;
            }

            return (uEye.Defines.Status)ret;
        }
    }
}
