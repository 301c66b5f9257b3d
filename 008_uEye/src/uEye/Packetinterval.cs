using System;
using System.Runtime.InteropServices;

namespace uEye
{
    /// <summary>
    /// uEye hooks on hardware specific features 
    /// </summary>
    public class PacketInterval : IBaseCamera
    {
        /// <summary>
        /// The same Transfer scheme as image delay, offset by 5: 1005 sets, 2005 gets and 3005
        /// reads the range.
        /// </summary>
        private const uint CmdQueryCapabilities = 0;
        private const uint CmdSetPacketInterval = 1005;
        private const uint CmdGetPacketInterval = 2005;
        private const uint CmdGetPacketIntervalRange = 3005;

        /// <summary>
        ///  Constructs a new <T>Camera</T> object
        /// </summary>
        /// <param name="hCam">Unique device ID to open the device</param>
        public PacketInterval(ref int hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        ///  Constructs a new <T>Camera</T> object
        /// </summary>
        public PacketInterval()
            : base()
        {
        }

        /// <summary>
        ///  Sets the packet interval
        /// </summary>
        /// <param name="u32Value">the requested packet interval</param>
        public Defines.Status Set(uint u32Value)
        {
            int nRet = 0;

            unsafe
            {
                nRet = Interface.C.Transfer(m_CameraHandle, CmdSetPacketInterval, (void*)&u32Value, (uint)Marshal.SizeOf(u32Value));
            }
            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Gets the current packet interval
        /// </summary>
        /// <param name="u32Value">returns the current packet interval</param>
        public Defines.Status Get(out uint u32Value)
        {
            int nRet = 0;

            unsafe
            {
                fixed (uint* pu32Value = &u32Value)
                {
                    nRet = Interface.C.Transfer(m_CameraHandle, CmdGetPacketInterval, (void*)pu32Value, (uint)Marshal.SizeOf(u32Value));
                }
            }
            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Returns the valid packet interval values in a range of minimum/maximum values and increment
        /// </summary>
        /// <param name="u32Min">returns the supported minimum packet interval</param>
        /// <param name="u32Max">returns the supported maximum packet interval</param>
        /// <param name="u32Inc">returns the increment for the packet interval</param>
        public Defines.Status GetRange(out uint u32Min, out uint u32Max, out uint u32Inc)
        {
            int nRet = 0;
            Interface.DEFINES.RANGE_OF_VALUES_U32 ruU32Image = new Interface.DEFINES.RANGE_OF_VALUES_U32();

            // All outputs are zero if the driver call fails.
            u32Inc = u32Max = u32Min = 0;

            unsafe
            {
                nRet = Interface.C.Transfer(m_CameraHandle, CmdGetPacketIntervalRange, (void*)&ruU32Image, (uint)Marshal.SizeOf(ruU32Image));

                if (nRet == (int)Defines.Status.SUCCESS)
                {
                    u32Min = ruU32Image.u32Minimum;
                    u32Max = ruU32Image.u32Maximum;
                    u32Inc = ruU32Image.u32Increment;
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Returns the valid packet interval values in a range of minimum/maximum values and increment
        /// </summary>
        /// <param name="range">returns the range of the packet interval values</param>
        public Defines.Status GetRange(out Types.Range<uint> range)
        {
            Defines.Status result = Defines.Status.SUCCESS;

            range = new Types.Range<uint>();

            uint u32Min, u32Max, u32Inc;
            result = GetRange(out u32Min, out u32Max, out u32Inc);

            if (result == Defines.Status.SUCCESS)
            {
                range.Minimum = u32Min;
                range.Maximum = u32Max;
                range.Increment = u32Inc;
            }

            return result;
        }

        /// <summary>
        ///  Gets the default packet interval
        /// </summary>
        /// <param name="u32DefaultValue">returns the default packet interval</param>
        public Defines.Status GetDefault(out uint u32DefaultValue)
        {
            int nRet = 0;
            Interface.DEFINES.RANGE_OF_VALUES_U32 ruU32Value = new Interface.DEFINES.RANGE_OF_VALUES_U32();

            u32DefaultValue = 0;

            unsafe
            {
                // Minimum, maximum and increment come from the same struct, but only the default
                // field is taken here.
                nRet = Interface.C.Transfer(m_CameraHandle, CmdGetPacketIntervalRange, (void*)&ruU32Value, (uint)Marshal.SizeOf(ruU32Value));

                if (nRet == (int)Defines.Status.SUCCESS)
                {
                    u32DefaultValue = ruU32Value.u32Default;
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Returns the capabilities of the feature and whether it is supported by the camera
        /// </summary>
        /// <param name="bSupported">whether the packet interval is supported by the camera</param>
        public Defines.Status GetSupported(out bool bSupported)
        {
            int nRet = 0;
            uint u32Supported = 0;

            bSupported = false;

            unsafe
            {
                nRet = Interface.C.Transfer(m_CameraHandle, CmdQueryCapabilities, (void*)&u32Supported, (uint)Marshal.SizeOf(u32Supported));

                if (nRet == (int)Defines.Status.SUCCESS)
                {
                    // Bit 5 (value 32) of the shared capability word marks packet interval
                    // support; image delay uses bit 0 of the same word.
                    if ((u32Supported & 32) == 32)
                    {
                        // Support is reported only when the command succeeds and the bit is set.
                        bSupported = true;
                    }
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        /// Indicates whether the packet interval feature is supported by the camera
        /// </summary>
        public bool Supported
        {
            get
            {
                bool supported;
                // The status is ignored, so a failed query looks the same as an unsupported
                // feature.
                GetSupported(out supported);
                return supported;
            }
        }
    }
}
