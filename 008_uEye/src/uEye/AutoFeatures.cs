/*
 * Groups a camera's sensor and software auto-feature objects on one handle and decodes the native
 * auto-feature status block into Types.AutoFeature.Information. GetInfo fills a 108-byte buffer
 * through Interface.C.GetAutoInfo. Only when that call reports SUCCESS does it walk the buffer as
 * consecutive 32-bit integers in a fixed order, advancing one shared offset.
 */
using System;

namespace uEye
{
    public class AutoFeatures : IBaseCamera
    {
        private Sensor m_Sensor;
        private Software m_Software;

        /// <summary>
        /// The base takes the handle by reference, then both sub-objects take the inherited
        /// m_CameraHandle by reference, so all three are built on the same handle field.
        /// </summary>
        public AutoFeatures(ref Int32 hCam)
            : base(ref hCam)
        {
            m_Sensor = new Sensor(ref m_CameraHandle);
            m_Software = new Software(ref m_CameraHandle);
        }

        /// <summary>
        /// Builds both sub-objects through their parameterless constructors and passes no handle.
        /// </summary>
        public AutoFeatures()
        {
            m_Sensor = new Sensor();
            m_Software = new Software();
        }

        public uEye.Sensor Sensor
        {
            get { return m_Sensor; }
            // Stores the replacement as given, with no null check.
            set { m_Sensor = value; }
        }
        
        public uEye.Software Software
        {
            get { return m_Software; }
            set { m_Software = value; }
        }

        /// <summary>
        /// Reads the status of the automatic features of the current camera.
        /// </summary>
        /// <param name="information">Structure to receive the information</param>
        public Defines.Status GetInfo(out Types.AutoFeature.Information information)
        {
            Int32 ret = (Int32)Defines.Status.SUCCESS;

            UInt32 sizeOfStruct = 0;
            // Size handed to the native call; the parse below reads 19 integers (76 bytes) and
            // leaves the remaining 32 bytes unread.
            sizeOfStruct = 108;

            Byte[] array = new Byte[sizeOfStruct];

            // An out parameter must be assigned on every path, so a default Information is created
            // first and is handed back unfilled when the native call fails.
            information = new Types.AutoFeature.Information();

            ret = Interface.C.GetAutoInfo(m_CameraHandle, array, sizeOfStruct);

            // Any status other than SUCCESS skips parsing entirely; the raw code is still cast and
            // returned.
            if (ret == (Int32)Defines.Status.SUCCESS)
            {
                //byte[] to struct
                int offset = 0;

                // BitConverter reads in the machine's byte order. AutoAbility is a flag set, so a
                // value such as 0x3 (Shutter | Gain) survives the cast even though no single
                // member has that value.
                information.AutoAbility = (Defines.AutoAbilityMode)BitConverter.ToInt32(array, offset);
                offset += sizeof(Int32);

                {
                    // The four brightness integers sit at offsets 4, 8, 12 and 16, so offset
                    // leaves this block at 20.
                    Types.AutoFeature.BrightStatus ptr = new Types.AutoFeature.BrightStatus();
                    ptr.Value = BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);

                    ptr.Error = BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);

                    ptr.Controller = BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);

                    ptr.CtrlStatus = BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);

                    information.BrightStatus = ptr;
                }
                {
                    // Red, green and blue channels of Value, Error and Status in that order take
                    // offsets 20 to 55, and the controller integer follows at 56.
                    Types.AutoFeature.WhitebalanceStatus ptr = new Types.AutoFeature.WhitebalanceStatus();
                    Types.AutoFeature.WhitebalanceChannelStatus channel;

                    channel = new Types.AutoFeature.WhitebalanceChannelStatus();
                    channel.Value = BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);
                    channel.Error = BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);
                    channel.Status = (Defines.Whitebalance.ControllerStatusMode)BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);
                    ptr.RedChannel = channel;

                    channel = new Types.AutoFeature.WhitebalanceChannelStatus();
                    channel.Value = BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);
                    channel.Error = BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);
                    channel.Status = (Defines.Whitebalance.ControllerStatusMode)BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);
                    ptr.GreenChannel = channel;

                    channel = new Types.AutoFeature.WhitebalanceChannelStatus();
                    channel.Value = BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);
                    channel.Error = BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);
                    channel.Status = (Defines.Whitebalance.ControllerStatusMode)BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);
                    ptr.BlueChannel = channel;

                    ptr.Controller = BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);

                    information.WhitebalanceStatus = ptr;
                }
                {
                    // The four mode integers sit at offsets 60, 64, 68 and 72, and offset ends at
                    // 76; each is cast to its enum without a range check.
                    information.AShutterPhotomMode = (Defines.Whitebalance.ShutterPhotomMode)BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);

                    information.AGainPhotomMode = (Defines.Whitebalance.GainPhotomMode)BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);

                    information.AAntiFlickerMode = (Defines.Whitebalance.AntiFlickerMode)BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);

                    information.SensorWhitebalanceMode = (Defines.Whitebalance.WhiteBalanceMode)BitConverter.ToInt32(array, offset);
                    offset += sizeof(Int32);
                }
            }

            // Native codes that match no Status member are still returned as that number.
            return (Defines.Status)ret;
        }
    }
}
