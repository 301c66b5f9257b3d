using System;
using System.Runtime.InteropServices;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// uEye hooks on hardware specific features 
    /// </summary>
    public class EdgeEnhancement : IBaseCamera
    {
        private const int CmdGetEdgeEnhancementRange = 1;
        private const int CmdGetEdgeEnhancementDefault = 2;
        private const int CmdGetEdgeEnhancement = 3;
        private const int CmdSetEdgeEnhancement = 4;

        /// <summary>
        ///  Constructs a new <T>Camera</T> object
        /// </summary>
        /// <param name="hCam">Unique device ID to open the device</param>
        public EdgeEnhancement(ref int hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        ///  Constructs a new <T>Camera</T> object
        /// </summary>
        public EdgeEnhancement()
            : base()
        {
        }

        /// <summary>
        ///  Sets the intensity of the edge enhancement feature.
        /// </summary>
        /// <param name="s32Value">value for the edge enhancement</param>
        public Defines.Status Set(int s32Value)
        {
            int nRet = 0;

            UInt32 u32Command = (UInt32)CmdSetEdgeEnhancement;
            // The buffer size is that of one 32-bit value, matching the 4 bytes BitConverter
            // produces for an int.
            uint u32Size = (uint)Marshal.SizeOf(typeof(UInt32));

            Byte[] data = null;

            // BitConverter uses the machine's byte order, which is little-endian on Windows x86
            // and x64.
            data = BitConverter.GetBytes(s32Value);

            nRet = Interface.C.EdgeEnhancement(m_CameraHandle, u32Command, data, u32Size);

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Gets the intensity of the edge enhancement feature
        /// </summary>
        /// <param name="s32Value">value for the edge enhancement</param>
        public Defines.Status Get(out int s32Value)
        {
            int nRet = 0;

            UInt32 u32Command = (UInt32)CmdGetEdgeEnhancement;
            uint u32Size = (uint)Marshal.SizeOf(typeof(Int32));
            Byte[] data = new byte[u32Size];

            s32Value = 0;

            nRet = Interface.C.EdgeEnhancement(
                m_CameraHandle,
                u32Command,
                data, u32Size);
            if (nRet == (int)Defines.Status.SUCCESS)
            {
                s32Value = BitConverter.ToInt32(data, 0);
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Gets the range of intensities for the edge enhancement
        /// </summary>
        /// <param name="u32Min">returns the minimum intensity for the edge enhancement</param>
        /// <param name="u32Max">returns the maximum intensity for the edge enhancement</param>
        /// <param name="u32Inc">returns the step size for the edge enhancement intensity</param>
        public Defines.Status GetRange(out int u32Min, out int u32Max, out int u32Inc)
        {
            int nRet = 0;

            UInt32 u32Command = (UInt32)CmdGetEdgeEnhancementRange;
            // Three ints are read into one buffer: minimum at byte 0, maximum at 4 and increment
            // at 8, 12 bytes in total.
            uint u32Size = (uint)(Marshal.SizeOf(typeof(int)) * 3);

            u32Min = 0;
            u32Max = 0;
            u32Inc = 0;

            Byte[] data = new byte[u32Size];

            nRet = Interface.C.EdgeEnhancement(
                m_CameraHandle,
                u32Command,
                data, u32Size);
            if (nRet == (int)Defines.Status.SUCCESS)
            {
                u32Min = BitConverter.ToInt32(data, 0);
                u32Max = BitConverter.ToInt32(data, 4);
                u32Inc = BitConverter.ToInt32(data, 8);
            }
            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Gets the range of intensities for the edge enhancement
        /// </summary>
        /// <param name="range">returns the supported range for the edge enhancement</param>
        public Defines.Status GetRange(out Range<int> range)
        {
            Defines.Status result = Defines.Status.SUCCESS;
            // Unlike the other range getters, this one leaves range null when the call fails.
            range = null;

            int iMin, iMax, iInc;
            result = GetRange(out iMin, out iMax, out iInc);

            if (result == Defines.Status.SUCCESS)
            {
                range = new Range<int>();
                range.Minimum = iMin;
                range.Maximum = iMax;
                range.Increment = iInc;
            }
            return result;
        }

        /// <summary>
        ///  Gets the default intensity for the edge enhancement
        /// </summary>
        /// <param name="s32DefaultValue">returns the default intensity for the edge enhancement</param>
        public Defines.Status GetDefault(out int s32DefaultValue)
        {
            int nRet = 0;

            UInt32 u32Command = (UInt32)CmdGetEdgeEnhancementDefault;
            uint u32Size = (uint)Marshal.SizeOf(typeof(int));

            Byte[] data = new byte[u32Size];

            s32DefaultValue = 0;

            nRet = Interface.C.EdgeEnhancement(
                m_CameraHandle,
                u32Command,
                data, u32Size);
            if (nRet == (int)Defines.Status.SUCCESS)
            {
                s32DefaultValue = BitConverter.ToInt32(data, 0);
            }

            return (Defines.Status)nRet;
        }
    }
}
