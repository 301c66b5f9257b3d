using System;
using System.Runtime.InteropServices;

using uEye.Defines;

namespace uEye
{
    /// <summary>
    /// Wraps the native sharpness call; command codes select set, get, default and support queries.
    /// </summary>
    public partial class Sharpness : IBaseCamera
    {
        public Sharpness(ref Int32 hCam) : base(ref hCam) { }
        public Sharpness() {}

        /// <summary>
        /// Set the sharpness value for USB and GigE uEye cameras.
        /// 
        /// For USB cameras, the range of values specified are subject to change.
        /// Hence, it is recommended to use 'GetRange', to retrieve the current range, 
        /// and use this returned value as a parameter for SetSharpness.
        /// Values returned by GetRange for USB uEye cameras shall always be power of 10(non-zero).
        /// </summary>
        /// <param name="u32Value">Sharpness value. Available values depends on the camera type.</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public unsafe Status Set(uint u32Value)
        {
            int nRet = (int)Status.NO_SUCCESS;
            // Command 6 writes the value; the local copy of the argument serves as the parameter
            // buffer.
            nRet = uEye.Interface.C.Sharpness(m_CameraHandle, 6u, &u32Value, (uint)Marshal.SizeOf(u32Value));
            return (Status)nRet;
        }

        /// <summary>
        /// Get the current sharpness value.
        /// </summary>
        /// <param name="u32Value">Variable that receives the current sharpness value.</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public unsafe Status Get(out uint u32Value)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // The out parameter is pinned so the driver can write into it directly through the
            // pointer.
            fixed (uint* pu32 = &u32Value)
            nRet = uEye.Interface.C.Sharpness(m_CameraHandle, 1u, pu32, (uint)Marshal.SizeOf(u32Value));

            return (Status)nRet;
        }

        /// <summary>
        /// Get the range of valid sharpness for USB and GigE uEye cameras.
        /// For USB cameras, the range of values specified are subject to change.
        /// Values returned by GetRange for USB uEye cameras shall always be power of 10(non-zero).
        /// </summary>
        /// <param name="range">Specifies the minimum and maximum available values and the incrementation value.</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public Status GetRange(out Types.Range<uint> range)
        {
            // Range stays all zero unless the three-value overload succeeds.
            Status nRet = Status.SUCCESS;
            range = new Types.Range<uint>();

            uint minimum, maximum, increment;

            // Calls the three-out-value overload of GetRange, which is declared in another part of
            // this partial class.
            nRet = GetRange(out minimum, out maximum, out increment);
            if (nRet == Status.SUCCESS)
            {
                range.Minimum = minimum;
                range.Maximum = maximum;
                range.Increment = increment;
            }

            return nRet;
        }

        /// <summary>
        /// Get the default sharpness value.
        /// </summary>
        /// <param name="u32DefValue">Variable that receives the default sharpness value.</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public unsafe Status GetDefault(out uint u32DefValue)
        {
            int nRet = (int)Status.NO_SUCCESS;

            // Command 5 reads the default value straight into the caller's variable.
            fixed (uint* pu32 = &u32DefValue)
                nRet = uEye.Interface.C.Sharpness(m_CameraHandle, 5u, pu32, (uint)Marshal.SizeOf(u32DefValue));

            return (Status)nRet;
        }

        /// <summary>
        /// Get if the uEye camera supports the sharpness capability.
        /// </summary>
        /// <param name="bSupported">true, if USB or GigE uEye camera supports Sharpness feature. Otherwise it will be false.</param>
        /// <returns>if successful, return SUCCESS - otherwise return the specific error</returns>
        public unsafe Status GetSupported(out bool bSupported)
        {
            int nRet = (int)Status.NO_SUCCESS;
            int nSupported = 0;

            bSupported = false;

            // Command 0 reports support; only 1 is taken as supported, and a failed call leaves
            // false.
            nRet = uEye.Interface.C.Sharpness(m_CameraHandle, 0u, &nSupported, (uint)Marshal.SizeOf(nSupported));
            if ((nRet == (int)Status.SUCCESS) && (nSupported == 1))
            {
                bSupported = true;
            }
            return (Status)nRet;
        }

        /// <summary>
        /// [get] Read if the uEye camera supports the sharpness capability.
        /// </summary>
        public bool Supported
        {
            // Status is dropped; failure reads as unsupported.
            get
            {
                bool bSupported;
                GetSupported(out bSupported);
                return bSupported;
            }
        }

    }
}
