using System;
using System.Runtime.InteropServices;

namespace uEye
{
    /// <summary>
    /// uEye hooks on hardware specific features 
    /// </summary>
    public class ImageDelay : IBaseCamera
    {
        /// <summary>
        /// The Transfer commands use a pattern: 1000 sets, 2000 gets and 3000 reads the range, with
        /// 0 querying capabilities.
        /// </summary>
        private const uint CmdQueryCapabilities = 0;
        private const uint CmdSetImageDelay = 1000;
        private const uint CmdGetImageDelay = 2000;
        private const uint CmdGetImageDelayRange = 3000;

        /// <summary>
        ///  Constructs a new <T>Camera</T> object
        /// </summary>
        /// <param name="hCam">Unique device ID to open the device</param>
        public ImageDelay(ref int hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        ///  Constructs a new <T>Camera</T> object
        /// </summary>
        public ImageDelay()
            : base()
        {
        }

        /// <summary>
        ///  Defines the time between crossing the initial charging threshold and 
        ///  the actual start of the image acquisition
        /// </summary>
        /// <param name="u32Value">Sets image delay on sensor</param>
        public Defines.Status Set(uint u32Value)
        {
            int nRet = 0;

            unsafe
            {
                // The buffer size tells the driver how many bytes it may read at the pointer; for
                // a uint that is 4.
                nRet = Interface.C.Transfer(m_CameraHandle, CmdSetImageDelay, (void*)&u32Value, (uint)Marshal.SizeOf(u32Value));
            }
            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Gets the current time between crossing the charging threshold and the start of the image acquisition.
        /// </summary>
        /// <param name="u32Value">returns the image delay on the sensor</param>
        public Defines.Status Get(out uint u32Value)
        {
            int nRet = 0;

            unsafe
            {
                fixed (uint* pu32Value = &u32Value)
                {
                    nRet = Interface.C.Transfer(m_CameraHandle, CmdGetImageDelay, (void*) pu32Value, (uint)Marshal.SizeOf(u32Value));
                }
            }
            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Returns the valid image delay values in a range of minimum/maximum values and increment
        /// </summary>
        /// <param name="u32Min">returns the supported minimum image delay</param>
        /// <param name="u32Max">returns the supported maximum image delay</param>
        /// <param name="u32Inc">returns the increment for the image delay</param>
        public Defines.Status GetRange(out uint u32Min, out uint u32Max, out uint u32Inc)
        {
            int nRet = 0;
            Interface.DEFINES.RANGE_OF_VALUES_U32 ruU32Image = new Interface.DEFINES.RANGE_OF_VALUES_U32();

            // All three outputs are zeroed, so a failed call yields 0/0/0 rather than stale data.
            u32Inc = u32Max = u32Min = 0;

            unsafe
            {
                nRet = Interface.C.Transfer(m_CameraHandle, CmdGetImageDelayRange, (void*)&ruU32Image, (uint)Marshal.SizeOf(ruU32Image));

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
        ///  Returns the valid image delay values in a range of minimum/maximum values and increment
        /// </summary>
        /// <param name="range">returns the range of the image delay values</param>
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
        ///  Gets the default image delay
        /// </summary>
        /// <param name="u32DefaultValue">returns the default image delay</param>
        public Defines.Status GetDefault(out uint u32DefaultValue)
        {
            int nRet = 0;
            Interface.DEFINES.RANGE_OF_VALUES_U32 ruU32Value = new Interface.DEFINES.RANGE_OF_VALUES_U32();

            u32DefaultValue = 0;

            unsafe
            {
                // The default comes from the same range command as minimum, maximum and increment;
                // only its u32Default field is kept.
                nRet = Interface.C.Transfer(m_CameraHandle, CmdGetImageDelayRange, (void*)&ruU32Value, (uint)Marshal.SizeOf(ruU32Value));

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
        /// <param name="bSupported">whether image delay is supported by the camera</param>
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
                    // Bit 0 of the capability word marks image delay support.
                    if ((u32Supported & 1) == 1)
                    {
                        bSupported = true;
                    }
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        /// Indicates whether image delay feature is supported by the camera
        /// </summary>
        public bool Supported
        {
            get
            {
                // The status is discarded, so a failed query reads as unsupported.
                bool supported;
                GetSupported(out supported);
                return supported;
            }
        }
    }
}
