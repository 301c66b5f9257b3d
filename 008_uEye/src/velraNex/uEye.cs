using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using velraNex.Types;

namespace velraNex
{
    /// <summary>
    /// Class for configuring the HDR kneepoints of the camera.
    /// </summary>
    public class CKneepoints
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CKneepoints()
        {

        }

        /// <summary>
        /// Sets the Kneepoints of the current camera.
        /// </summary>
        /// <param name="KneePointList">Kneepoints (max. 10).</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int Set(List<KneePoint> KneePointList)
        {
            int s32Ret = 0;
            int u32SizeOfKneepoints = 0;

            // libary supports max. 10 kneepoints
            if (KneePointList.Count > 10)
            {
                return 125; //IS_INVALID_PARAMETER;
            }             

            // Calc Size
            u32SizeOfKneepoints = (4 + 4 + 10 * (8 + 8));

            // New byte arrays are zero-filled, so padding bytes 4..7 and every unused kneepoint
            // slot reach the driver as zeros.
            byte[] pafKneepoints = new byte[u32SizeOfKneepoints];

            // Move data to buffer
            Buffer.BlockCopy(BitConverter.GetBytes(KneePointList.Count), 0, pafKneepoints, 0, 4);
            
            // An empty list sends a count of 0 and an all-zero point area. The loop never runs
            // past Count, which the check above limits to 10.
            for (Int32 i = 0; i < KneePointList.Count; i++)
            {
                // Point i starts at 8 + i * 16, with x first and y 8 bytes later. For example,
                // point 2 has x at offset 40 and y at offset 48.
                Buffer.BlockCopy(BitConverter.GetBytes(KneePointList[i].x), 0, pafKneepoints, (8 + i * 16), 8);
                Buffer.BlockCopy(BitConverter.GetBytes(KneePointList[i].y), 0, pafKneepoints, (8 + 8 + i * 16), 8);
            }
            // The driver receives the full fixed-size buffer, and the count at offset 0 tells it
            // how many slots are used.
            s32Ret = CInterface.SetHdrKneepoints(pafKneepoints, u32SizeOfKneepoints);
            
            return s32Ret;
        }

        /// <summary>
        /// Gets the current Kneepoints of the camera
        /// </summary>
        /// <param name="KneePointList">Kneepoints</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int Get(ref List<KneePoint> KneePointList)
        {
            int s32Ret = 0;
            int u32SizeOfKneepoints = 0;

            // This must match the layout used in Set: count at 0, padding at 4, then 10 (x, y)
            // double pairs from offset 8, 168 bytes in total.
            u32SizeOfKneepoints = 4 + 4 + 10 * (8 + 8);

            byte[] pafKneepoints = new byte[u32SizeOfKneepoints];

            // The buffer is only parsed when the driver returns 0. On any other code the caller's
            // list is left as it was.
            s32Ret = CInterface.GetHdrKneepoints(pafKneepoints, u32SizeOfKneepoints);

            if (0 == s32Ret)
            {
                // The number of pairs read comes from the driver's count at offset 0, not from the
                // buffer size.
                Int32 s32NumberOfkneepoints = BitConverter.ToInt32(pafKneepoints, 0);
                var Kneepoint = new KneePoint();

                // Points are appended to the list the caller passed in, so that list must not be
                // null. Entries already in it are kept ahead of the new ones.
                for (Int32 i=0; i < s32NumberOfkneepoints; i++)
                {
                    // Same offsets as in Set: x at 8 + i * 16 and y at 16 + i * 16. For example,
                    // point 1 has x at 24 and y at 32.
                    Kneepoint.x  =  BitConverter.ToDouble(pafKneepoints, (8 + i*16));
                    Kneepoint.y  =  BitConverter.ToDouble(pafKneepoints, (16 + i * 16));
                    KneePointList.Add(Kneepoint);
                }
            }
            
            return s32Ret;
        }

        /// <summary>
        /// Gets the current information about the HDR Kneepoitns.
        /// </summary>
        /// <param name="KneepointInfo"></param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int GetInfo(ref KneePointInformation KneepointInfo)
        {
            int s32Ret = 0;
            UInt32 u32BytesNeeded = 0;

            // This method reads two Int32 values, four doubles, then 10 default points. That
            // parsing goes up to offset 40 + 10 * 16 = 200, inside the 240-byte buffer.
            u32BytesNeeded = 240;
            byte[] pInfo = new byte[u32BytesNeeded];

            s32Ret = CInterface.GetHdrKneepointInfo(pInfo, u32BytesNeeded);
            if (0 == s32Ret)
            {
                // Fixed info layout: supported count at 0, used count at 4, then min X, max X, min
                // Y and max Y as doubles at 8, 16, 24 and 32.
                KneepointInfo.s32NumberOfSupportedKneepoints = BitConverter.ToInt32(pInfo, 0);
                KneepointInfo.s32NumberOfUsedKneepoints = BitConverter.ToInt32(pInfo, 4);
                KneepointInfo.f64MinValueX = BitConverter.ToDouble(pInfo, 8);
                KneepointInfo.f64MaxValueX = BitConverter.ToDouble(pInfo, 16);
                KneepointInfo.f64MinValueY = BitConverter.ToDouble(pInfo, 24);
                KneepointInfo.f64MaxValueY = BitConverter.ToDouble(pInfo, 32);
                var Kneepoint = new KneePoint();
                // The default list is rebuilt on every successful call, so earlier contents of
                // DefaultKneePointList are replaced rather than appended to.
                KneepointInfo.DefaultKneePointList = new List<KneePoint>();

                // Exactly 10 default pairs are always read, whatever the supported or used count
                // says. Pair i is at 40 + i * 16 (x) and 48 + i * 16 (y).
                for (Int32 i = 0; i < 10; i++)
                {
                    Kneepoint.x = BitConverter.ToDouble(pInfo, (40 + i * 16));
                    Kneepoint.y = BitConverter.ToDouble(pInfo, (48 + i * 16));
                    KneepointInfo.DefaultKneePointList.Add(Kneepoint);
                }  
            }
            return s32Ret;
        }
    }

    /// <summary>
    /// Class for accessing the EEPROM of the camera.
    /// </summary>
    public class CEEPROM
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CEEPROM()
        {

        }

        /// <summary>
        /// Writes a string at the specified position.
        /// </summary>
        /// <param name="s32Adr">Address 0-63</param>
        /// <param name="strData">String which will be written to the camera.</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Write(Int32 s32Adr, string strData)
        {

            int s32Ret = 0;
            int s32Length = 0;
            // One extra char is added so the string is followed by a terminating zero. The zero
            // comes from the array's default fill, since CopyTo fills only the first
            // strData.Length chars. For example, "abc" gives a length of 4: 'a', 'b', 'c', '\0'.
            s32Length = strData.Length + 1;

            char[] cStr = new char[s32Length];

            // An empty string still yields a one-element array holding only the terminator, so
            // &cStr[0] below is always valid.
            strData.CopyTo(0, cStr, 0, strData.Length);

            // The array is pinned so the garbage collector cannot move it while the driver holds
            // the raw pointer.
            fixed(char* pc = &cStr[0])
            {
                // The length passed includes the terminator and counts chars, not bytes.
                s32Ret = CInterface.WriteEEPROM(s32Adr, pc, s32Length);    
            }

            return s32Ret;
        }

        /// <summary>
        /// Reads from specified position. 
        /// </summary>
        /// <param name="s32Adr">Address 0-63</param>
        /// <param name="strData">The string read from the camera.</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Read(Int32 s32Adr, ref string strData)
        {
            int s32Ret = 0;
            int iSize = 255;
            // The 255-char buffer starts zeroed. If the driver writes no more than the 64 units it
            // is told about, a zero remains after the data for the string conversion below to stop
            // at.
            char[] cStr = new char[iSize];

            fixed (char* pc = &cStr[0])
            {
                s32Ret = CInterface.ReadEEPROM(s32Adr, pc, 64);
                // new string(char*) copies up to the first zero char. The copy is made while the
                // buffer is still pinned, and the result no longer depends on the array.
                strData = new string(pc);
            }
            return s32Ret;
        }     
    }

    /// <summary>
    /// Class for access the I2C bus of the camera.
    /// </summary>
    public class CI2C
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CI2C()
        {

        }

        /// <summary>
        /// Write on the I2C bus of the camera.
        /// </summary>
        /// <param name="s32DeviceAddr">Device address. Change just has meaning, if the PCB or FPGA was changed.</param>
        /// <param name="s32RegisterAddr">Address which will be set.</param>
        /// <param name="byData">Data which is sent at the targeted address.</param>
        /// <param name="s32DataLength">Length of the data sent to the camera.</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Write(Int32 s32DeviceAddr, Int32 s32RegisterAddr, byte byData, Int32 s32DataLength)
        {
            int s32Ret = 0;

            // The driver reads s32DataLength bytes, so the buffer holds that many: the byte first,
            // then zeros.
            char[] cData = new char[(Math.Max(s32DataLength, 2) + 1) / 2];
            cData[0] = (char)byData;

            fixed (char* pcData = &cData[0])
            {
                s32Ret = CInterface.WriteI2C(s32DeviceAddr, s32RegisterAddr, pcData, s32DataLength);   
            }

            return s32Ret;
        }

        /// <summary>
        /// Read data from the I2C bus.
        /// </summary>
        /// <param name="s32DeviceAddr">Device address. Change just has meaning, if the PCB or FPGA was changed.</param>
        /// <param name="s32RegisterAddr">Address that is read.</param>
        /// <param name="byData">The data read at the targeted address.</param>
        /// <param name="s32DataLength">Indicates how many bytes are read from the camera.</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Read(Int32 s32DeviceAddr, Int32 s32RegisterAddr, ref byte byData, Int32 s32DataLength)
        {
            int s32Ret = 0;

            // The driver writes s32DataLength bytes, so the buffer holds that many. Only the first
            // byte comes back to the caller, through the cast below.
            char[] cData = new char[(Math.Max(s32DataLength, 2) + 1) / 2];

            fixed (char* pcData = &cData[0])
            {
                s32Ret = CInterface.ReadI2C(s32DeviceAddr, s32RegisterAddr, pcData, s32DataLength);
            }

            // The cast to byte keeps the low 8 bits of the first char, the first byte read.
            byData = (byte)cData[0];

            return s32Ret;
        }
    }

    /// <summary>
    /// Class for configuring predefined camera sequences. (AOI_SEQUENCE)
    /// </summary>
    public class CSequences
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CSequences() 
        {
        
        }

        /// <summary>
        /// Sets the configuration of the sequencer.
        /// </summary>
        /// <param name="Params">Sequence parameters</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int SetParams(DEFINES.AOI_SEQUENCE_PARAMS Params)
        {
            int res = 0;
            // Marshal.SizeOf gives the unmanaged size of the struct, which is the byte count the
            // driver expects for this command.
            var paramP = Marshal.SizeOf(Params);

            // Params is a by-value copy on the stack, so its address is stable without a fixed
            // block. Changes the driver makes to it are not seen by the caller.
            res = CInterface.AOI((uint)0x00000051, (void*)&Params,  (uint)paramP);
            return res;
        }

        /// <summary>
        /// Gets the configuration of the sequencer.
        /// </summary>
        /// <param name="Params">Sequencer</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetParams(ref DEFINES.AOI_SEQUENCE_PARAMS Params)
        {
            int res = 0;    
            var paramP = Marshal.SizeOf(Params);
            // A ref parameter may point into a movable heap object, so it has to be pinned before
            // its address is passed.
            fixed (DEFINES.AOI_SEQUENCE_PARAMS* pp = &Params)
            {
                // The driver fills the caller's struct directly through the pinned pointer.
                res = CInterface.AOI((uint)0x00000052, (void*)pp, (uint)paramP);
            }
            return res;
        }

        /// <summary>
        /// Enables the usage of the AOI sequencer.
        /// </summary>
        /// <param name="s32Mask">IS_SEQUENCE_SCAN_ENABLE,  IS_SEQUENCE_REPEAT_ONCE,  IS_SEQUENCE_REPEAT_INFINITE,  IS_SEQUENCE_DISABLE_AFTER_LOOP</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int SetEnable(Int32 s32Mask)
        {
            int res = 0;
            var maskP = Marshal.SizeOf(s32Mask);
            // The by-value mask parameter lives on the stack, so its address is passed directly
            // with a size of 4 bytes.
            res = CInterface.AOI((uint)0x00000053, (void*)&s32Mask, (uint)maskP);
            return res;
        }

        /// <summary>
        /// Gets the supported functionality of the sequencer.
        /// </summary>
        /// <param name="s32Mask">Supports</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetSupported(ref Int32 s32Mask)
        {
            int res = 0;
            var maskP = Marshal.SizeOf(s32Mask);
            // The mask is pinned because a ref argument may live inside a movable object. The
            // driver writes the supported flags straight into it.
            fixed (Int32* pmask = &s32Mask)
            {
                res = CInterface.AOI((uint)0x00000050, (void*)pmask,(uint)maskP);
            }
            return res;
        }

        /// <summary>
        /// Gets the current operation mode of the sequencer.
        /// </summary>
        /// <param name="s32Mask">IS_SEQUENCE_SCAN_ENABLE,  IS_SEQUENCE_REPEAT_ONCE,  IS_SEQUENCE_REPEAT_INFINITE,  IS_SEQUENCE_DISABLE_AFTER_LOOP</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetEnable(ref Int32 s32Mask)
        {
            int res = 0;
            var maskP = Marshal.SizeOf(s32Mask);
            // The driver writes the current sequencer flags straight into the caller's variable.
            fixed (Int32* pmask = &s32Mask)
            {
                res = CInterface.AOI((uint)0x00000054, (void*)pmask, (uint)maskP);
            }
            return res;
        }       
    }

    /// <summary>
    /// Class for configuring multicamera mode.
    /// </summary>
    public class CMulti
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public CMulti()
        {
        
        }

        /// <summary>
        /// Sets the addresses of all cameras in multicamera mode.
        /// </summary>
        /// <param name="u32Axes">Axes of the cameras</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int SetAxes(UInt32[] u32Axes)
        {
            int sRet = 0;
            // The driver is told 32 bytes, which is 8 UInt32 values. The array has to hold at
            // least 8 entries, because that many are read from it.
            UInt32 u32Size = 32;
            fixed (UInt32* pu32 = u32Axes)
            {
                // fixed on an array pins it and yields a pointer to element 0. A null or empty
                // array gives a null pointer.
                sRet = CInterface.AOI((uint)0x00000201, (void*)pu32, u32Size);   
            }
            return sRet;
        }

        /// <summary>
        /// Gets the addresses of all cameras in multicamera mode.
        /// </summary>
        /// <param name="u32Axes">Addresses of the cameras</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetAxes(ref UInt32[] u32Axes)
        {
            int sRet = 0;
            // 32 bytes is 8 UInt32 values. The caller has to supply an array with at least 8
            // elements for the driver to fill, because this method does not allocate one.
            UInt32 u32Size = 32;
            fixed (UInt32* pu32 = u32Axes)
            {
                sRet = CInterface.AOI((uint)0x00000401, (void*)pu32, u32Size);   
            }
            return sRet;
        }

        /// <summary>
        /// Gets the supported multicamera modes of the camera.
        /// </summary>
        /// <param name="u32Mode">Multicamera modes of the camera.</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetSupportedModes(ref UInt32 u32Mode)
        {
            int sRet = 0;
            // Marshal.SizeOf of a UInt32 is 4, so the driver is told a 4-byte buffer.
            UInt32 u32Size = (UInt32)Marshal.SizeOf(u32Mode);
            fixed (UInt32* pu32 = &u32Mode)
            {
                sRet = CInterface.AOI((uint)0x00000100, (void*)pu32, u32Size);
            }
            return sRet;
        }

        /// <summary>
        /// Disables multicamera mode.
        /// </summary>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Disable()
        {
            int sRet = 0;
            // A mode value of 0 is what this method sends with the disable command.
            int s32Mode = 0;
            int* ps32Mode = &s32Mode;
            UInt32 u32Size = (UInt32)Marshal.SizeOf(s32Mode);

            // The pointer refers to a stack local, so it stays valid for the whole call without
            // pinning.
            sRet = CInterface.AOI((uint)0x00000801, ps32Mode, u32Size);

            return sRet;
        }
    }

    /// <summary>
    /// Class for setting the binning mode of the camera.
    /// </summary>
    public class CBinning
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CBinning()
        {

        }

        /// <summary>
        /// Sets the binning mode of the camera.
        /// </summary>
        /// <param name="s32Mode">Binning mode</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int Set(Int32 s32Mode)
        {
            int sRet = 0;
            // For a set request the driver's return value is its error code, and it is passed
            // straight through.
            sRet = CInterface.SetBinning(s32Mode);
            return sRet;
        }


        /// <summary>
        /// Gets the current binnig mode of the camera.
        /// </summary>
        /// <param name="s32Mode">Binnig mode</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int Get(ref Int32 s32Mode)
        {
            int sRet = 0;
            // 0x8000 turns the same driver call into a query. The driver's return value is the
            // current mode, so it goes to s32Mode, and this method itself always returns 0.
            s32Mode = CInterface.SetBinning(0x8000);
            return sRet;
        }

        /// <summary>
        /// Gets the current binning factor of the camera
        /// </summary>
        /// <param name="s32Factor">Vertical binning factor</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int GetVerticalFactor(ref Int32 s32Factor)
        {
            int sRet = 0;
            // 0x8008 queries the vertical factor through the set call. The factor is the return
            // value, and the method result stays 0.
            s32Factor = CInterface.SetBinning(0x8008);
            return sRet;
        }

        /// <summary>
        /// Gets the current binning factor of the camera.
        /// </summary>
        /// <param name="s32Factor">Horizontal binning factor</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int GetHorizontalFactor(ref Int32 s32Factor)
        {
            int sRet = 0;
            // 0x8004 queries the horizontal factor. The driver's return value is the factor
            // itself.
            s32Factor = CInterface.SetBinning(0x8004);
            return sRet;
        }

        /// <summary>
        /// Gets the supported binning modes of the camera
        /// </summary>
        /// <param name="s32Modes">Supported binning modes</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int GetSupported(ref Int32 s32Modes)
        {
            int sRet = 0;
            // 0x8001 returns the supported modes as the call's return value. The method result is
            // always 0.
            s32Modes = CInterface.SetBinning(0x8001);
            return sRet;
        }

        /// <summary>
        /// Gets the current binning type.
        /// </summary>
        /// <param name="s32Type">Binning Type</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int GetType(ref Int32 s32Type)
        {
            int sRet = 0;
            // 0x8002 returns the binning type as the call's return value.
            s32Type = CInterface.SetBinning(0x8002);
            return sRet;
        }
    }

    /// <summary>
    /// Class for setting the subsampling of the camera
    /// </summary>
    public class CSubsampling
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CSubsampling()
        {

        }

        /// <summary>
        /// Sets the subsampling mode of the camera.
        /// </summary>
        /// <param name="s32Mode">Subsampling mode</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int Set(Int32 s32Mode)
        {
            int sRet = 0;
            // For a set request the driver's return value is its error code, and it is passed
            // straight through.
            sRet = CInterface.SetSubSampling(s32Mode);
            return sRet;
        }


        /// <summary>
        /// Gets the current subsampling mode of the camera.
        /// </summary>
        /// <param name="s32Mode">Subsampling mode</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int Get(ref Int32 s32Mode)
        {
            int sRet = 0;
            // Same query pattern as binning: 0x8000 makes the set call return the current mode,
            // and the method returns 0.
            s32Mode = CInterface.SetSubSampling(0x8000);
            return sRet;
        }

        /// <summary>
        /// Gets the vertical subsmapling value of the camera.
        /// </summary>
        /// <param name="s32Factor">Vertical subsampling factor</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int GetVerticalFactor(ref Int32 s32Factor)
        {
            int sRet = 0;
            // 0x8008 queries the vertical subsampling factor. The factor is the return value of
            // the call.
            s32Factor = CInterface.SetSubSampling(0x8008);

            return sRet;
        }

        /// <summary>
        /// Gets the horizontal subsmapling value of the camera.
        /// </summary>
        /// <param name="s32Factor">Horizontal subsampling factor</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int GetHorizontalFactor(ref Int32 s32Factor)
        {
            int sRet = 0;
            // 0x8004 queries the horizontal subsampling factor.
            s32Factor = CInterface.SetSubSampling(0x8004);
            return sRet;
        }

        /// <summary>
        /// Gets the supported subsmapling modes of the camera
        /// </summary>
        /// <param name="s32Modes">Supported subsampling modes</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int GetSupported(ref Int32 s32Modes)
        {
            int sRet = 0;
            // 0x8001 returns the supported subsampling modes as the call's return value.
            s32Modes = CInterface.SetSubSampling(0x8001);
            return sRet;
        }

        /// <summary>
        /// Gets the current subsampling type.
        /// </summary>
        /// <param name="s32Type">Type of the subsampling</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int GetType(ref Int32 s32Type)
        {
            int sRet = 0;
            // 0x8002 returns the subsampling type as the call's return value.
            s32Type = CInterface.SetSubSampling(0x8002);
            return sRet;
        }
    }

    /// <summary>
    /// Class for getting information about the supported camera formats.
    /// </summary>
    public class CImageFormat
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public CImageFormat()
        {
        
        }

        /// <summary>
        /// Sets the current camera format
        /// </summary>
        /// <param name="u32Format">Format (ImageFormat_ID)</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Set(UInt32 u32Format)
        {
            int ret = 0;
            UInt32 u32Size = 4;
            byte[] s = new byte[u32Size];
            // The format ID is passed as a 4-byte buffer in the machine's byte order, as produced
            // by BitConverter.
            Buffer.BlockCopy(BitConverter.GetBytes(u32Format), 0, s, 0, 4);
            ret = CInterface.ImageFormat(3u, s, u32Size);
            return ret;
        }

        /// <summary>
        /// Gets the supported formats of the camera.
        /// </summary>
        /// <param name="FormatList">Supported formats</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetList(ref ImageFormatList FormatList)
        {

            // Program variables
            int ret = 0;
            UInt32 u32NumEntries = 0;
            UInt32 u32FormatListSize = 0;
            // The list header takes 24 bytes, so the first entry starts at offset 24.
            int iStartElement = 24;

            // get number of entries
            ret = GetNumOfEntries(ref u32NumEntries);

            // Size of the Format List
            u32FormatListSize = (UInt32)(216u + ((u32NumEntries - 1u) * 192u));

            // Set data
            byte[] s = new byte[u32FormatListSize];
            // The entry size and entry count go into the first 8 bytes of the header, so the
            // driver knows how the buffer is laid out.
            FormatList.u32SizeOfListEntry = 192;
            FormatList.u32NumListElements = u32NumEntries;
            Buffer.BlockCopy(BitConverter.GetBytes(FormatList.u32SizeOfListEntry), 0, s, 0, 4);
            Buffer.BlockCopy(BitConverter.GetBytes(FormatList.u32NumListElements), 0, s, 4, 4);

            // Get Format List
            ret = CInterface.ImageFormat(2u, s, u32FormatListSize);

            if (ret == 0)
            {
                // The caller's FormatInfo list is replaced only on success. On failure it keeps
                // whatever it held before.
                FormatList.FormatInfo = new List<ImageFormatInfo>();

                var InfoList = new ImageFormatInfo();
                for (Int32 i = 0; i < u32NumEntries; i++)
                {
                    // Entry i starts at 24 + i * 192. For example, entry 2 starts at 408.
                    int iOffset = iStartElement + i * 192;
                    // Fields at offsets 0 to 28 within an entry are eight consecutive 4-byte
                    // values, in the order assigned here.
                    InfoList.s32FormatId = BitConverter.ToInt32(s, iOffset);
                    InfoList.u32Width = BitConverter.ToUInt32(s, iOffset + 4);
                    InfoList.u32Height = BitConverter.ToUInt32(s, iOffset + 8);
                    InfoList.s32X0 = BitConverter.ToInt32(s, iOffset + 12);
                    InfoList.s32Y0 = BitConverter.ToInt32(s, iOffset + 16);
                    InfoList.u32SupportedCaptureModes = BitConverter.ToUInt32(s, iOffset + 20);
                    InfoList.u32BinningMode = BitConverter.ToUInt32(s, iOffset + 24);
                    InfoList.u32SubsamplingMode = BitConverter.ToUInt32(s, iOffset + 28);
                    // The name is a 64-byte ASCII field at entry offset 32. Only the text before
                    // the first zero byte is kept, so a name that fills all 64 bytes has no
                    // terminator to cut at.
                    InfoList.strFormatName = Encoding.ASCII.GetString(s, iOffset + 32, 64).Split('\0')[0];
                    // The scaler factor is a double at entry offset 96. The rest of the 192-byte
                    // entry is not read.
                    InfoList.f64SensorScalerFactor = BitConverter.ToDouble(s, iOffset + 96);
                    FormatList.FormatInfo.Add(InfoList);
                }
            }
            return ret;
        }

        /// <summary>
        /// Gets the number of supported camera formats.
        /// </summary>
        /// <param name="u32Number">Number of supported formats</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int GetNumOfEntries(ref UInt32 u32Number)
        {
            int ret = 0;
            UInt32 u32Size = 4;
            byte[] pNum = new byte[u32Size];

            ret = CInterface.ImageFormat(1u, pNum, u32Size);
            // The count is decoded even when the call fails, in which case it reads the zeroed
            // buffer as 0.
            u32Number = BitConverter.ToUInt32(pNum, 0);

            return ret;
        }

        /// <summary>
        /// Gets information if AOI combined with binning/scaling is supported and enabled
        /// </summary>
        /// <param name="bSupported">AOI combined with binning/scaling is supported and enabled</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int GetArbitraryAOISupported(ref bool bSupported)
        {
            int ret = 0;
            UInt32 pSupported = 0;
            UInt32 s32Size = 4;
            byte[] pNum = new byte[s32Size];

            ret = CInterface.ImageFormat(4u, pNum, s32Size);
            pSupported = BitConverter.ToUInt32(pNum, 0);
            if (ret == 0)
            {
                // Only the value 2 counts as supported and enabled. Any other value gives false.
                if (pSupported == 2)
                {
                    // bSupported is only written on success. On failure the caller's value stays
                    // unchanged.
                    bSupported = true;
                }
                else
                {
                    bSupported = false;
                }
            }
            
            return ret;
        }
    }

    /// <summary>
    /// Class for setting the sensor scale of the camera.
    /// </summary>
    public class CSensorScaler
    {

        /// <summary>
        /// Consutrctor
        /// </summary>
        public CSensorScaler()
        {
        
        }

        /// <summary>
        /// Gets information about the supported sensor scale.
        /// </summary>
        /// <param name="Info">
        /// Sensor scale information
        /// </param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetInfo(ref DEFINES.SENSORSCALERINFO Info)
        {
            int ret = 0;

            int s32Mode = 0;
            int s32MaxSteps = 0;
            double dblCurrFactor = 0;
            double dblMinFactor = 0;
            double dblMaxFactor = 0;
            double dblFactorIncrement = 0;
            // The pointers refer to stack locals, so no pinning is needed. The info struct is
            // filled only after a successful call.
            int* ps32Mode = &s32Mode;
            int* ps32MaxSteps = &s32MaxSteps;
            double* ps64CurrFactor = &dblCurrFactor;
            double* ps64MinFactor = &dblMinFactor;
            double* ps64MaxFactor = &dblMaxFactor;
            double* ps64FactorIncrement = &dblFactorIncrement;

            /* Get info */
            ret = CInterface.GetSensorScalerInfo(ps32Mode, ps32MaxSteps, ps64CurrFactor, ps64MinFactor, ps64MaxFactor, ps64FactorIncrement);
            if (ret == 0)
            {
                Info.s32CurrMode = s32Mode;
                Info.s32NumberOfSteps = s32MaxSteps;
                Info.f64CurrFactor = dblCurrFactor;
                Info.f64MinFactor = dblMinFactor;
                Info.f64MaxFactor = dblMaxFactor;
                Info.f64FactorIncrement = dblFactorIncrement;
            }
            return ret;
        }

        /// <summary>
        /// Sets the sensor scale mode and factor
        /// </summary>
        /// <param name="u32Mode">Can currently be set to IS_SENSOR_SCALER_DISABLE (disabled) or to IS_SENSOR_SCALER_ENABLE_ANTIALIASING (enabled).</param>
        /// <param name="f64Factor">Sets the scaling factor combined with scaling method selected at u32Mode.</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Set(UInt32 u32Mode, double f64Factor)
        {
            int ret = 0;

            int s32Mode = 0;
            int s32MaxSteps = 0;
            double dblCurrFactor = 0;
            double dblMinFactor = 0;
            double dblMaxFactor = 0;
            double dblFactorIncrement = 0;
            int* ps32Mode = &s32Mode;
            int* ps32MaxSteps = &s32MaxSteps;
            double* ps64CurrFactor = &dblCurrFactor;
            double* ps64MinFactor = &dblMinFactor;
            double* ps64MaxFactor = &dblMaxFactor;
            double* ps64FactorIncrement = &dblFactorIncrement;

            /* Get info */
            ret = CInterface.GetSensorScalerInfo(ps32Mode, ps32MaxSteps, ps64CurrFactor, ps64MinFactor, ps64MaxFactor, ps64FactorIncrement);
            if (ret == 0)
            {
                // Sets the new scale factor
                if (f64Factor > dblMaxFactor)
                    return 125;
                if (f64Factor < dblMinFactor)
                    return 125;

                // The factor is checked only against the range, not against the increment.
                ret = CInterface.SetSensorScaler(u32Mode, f64Factor);
            }
            return ret;
        }

        /// <summary>
        /// Gets the current operation mode of the sensor scale.
        /// </summary>
        /// <param name="s32Mode"></param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetMode(ref Int32 s32Mode)
        {
            int ret = 0;

            int s32MaxSteps = 0;
            double dblCurrFactor = 0;
            double dblMinFactor = 0;
            double dblMaxFactor = 0;
            double dblFactorIncrement = 0;
            
            // Only the mode is kept. The other values the info call returns go into locals and are
            // dropped.
            fixed(Int32* pInt32Mode = &s32Mode)
            {
                /* Get info */
                ret = CInterface.GetSensorScalerInfo(pInt32Mode, &s32MaxSteps, &dblCurrFactor, &dblMinFactor, &dblMaxFactor, &dblFactorIncrement);
            }
            
            return ret;
        }

        /// <summary>
        /// Gets the supported amount of steps
        /// </summary>
        /// <param name="s32NumOfSteps">Amount of steps</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetNumOfSteps(ref Int32 s32NumOfSteps)
        {
            int ret = 0;

            int s32Mode = 0;
            double dblCurrFactor = 0;
            double dblMinFactor = 0;
            double dblMaxFactor = 0;
            double dblFactorIncrement = 0;

            // Only the step count is kept from the full info call.
            fixed (Int32* pInt32NumOfSteps = &s32NumOfSteps)
            {
                /* Get info */
                ret = CInterface.GetSensorScalerInfo(&s32Mode, pInt32NumOfSteps, &dblCurrFactor, &dblMinFactor, &dblMaxFactor, &dblFactorIncrement);
            }
            return ret;
        }

        /// <summary>
        /// Gets the current scaling factor.
        /// </summary>
        /// <param name="f64Factor">Current Factor</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetFactor(ref double f64Factor)
        {
            int ret = 0;

            int s32Mode = 0;
            int s32NumOfsteps = 0;
            double dblMinFactor = 0;
            double dblMaxFactor = 0;
            double dblFactorIncrement = 0;

            // The caller's double is pinned and passed as the current-factor output. The other
            // values the info call returns are dropped.
            fixed (double* pInt32Mode = &f64Factor)
            {
                ret = CInterface.GetSensorScalerInfo(&s32Mode, &s32NumOfsteps, pInt32Mode, &dblMinFactor, &dblMaxFactor, &dblFactorIncrement);
            
            }
            return ret;
        }

        /// <summary>
        /// Gets the range of the sensor scale factor.
        /// </summary>
        /// <param name="f64FactorMin">Minimal factor of the sensor scaler</param>
        /// <param name="f64FactorMax">Maximal factor of the sensor scaler</param>
        /// <param name="f64FactorInc">Step size of the scaler factor</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetRange(ref double f64FactorMin, ref double f64FactorMax, ref double f64FactorInc)
        {
            int ret = 0;

            int s32Mode = 0;
            int s32NumOfsteps = 0;
            double dblCurrFactor = 0;
            
            // Three nested fixed blocks pin the three ref doubles at the same time. The driver
            // writes min, max and increment straight into them.
            fixed (double* pdbf64FactorMin = &f64FactorMin)
            {
                fixed (double* pdbf64FactorMax = &f64FactorMax)
                {
                    fixed (double* pdbf64FactorInc = &f64FactorInc)
                    {
                        ret = CInterface.GetSensorScalerInfo(&s32Mode, &s32NumOfsteps, &dblCurrFactor, pdbf64FactorMin, pdbf64FactorMax, pdbf64FactorInc);
                    }
                }   
            }
            return ret;
        }
    }

    /// <summary>
    /// Class for setting camera's predefined color LUT(look up tables).
    /// </summary>
    public class CPreset
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CPreset()
        {
        
        }

        /// <summary>
        /// Sets the color LUT "Identity".
        /// </summary>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Identity()
        {
            int ret = 0;
            // All presets pass three 128-entry arrays of zeros. The preset is chosen only by the
            // command code, and the arrays fill the call's signature.
            UInt32 u32Entries = 128;
            double[] af64x = new double[u32Entries];
            double[] af64y1 = new double[u32Entries];
            double[] af64y2 = new double[u32Entries];

            // The three arrays are pinned together for the whole driver call.
            fixed (double* pf64x = af64x)
                fixed (double* pf64y1 = af64y1)
                    fixed (double* pf64y2 = af64y2)
                    {
                        // Each preset differs from the others only by this code. The codes double
                        // from 0x101 upward in the upper bits, with the low bit always set.
                        ret = CInterface.SetCameraLUT((uint)0x00000101, u32Entries, pf64x, pf64y1, pf64y2);
                    }
            return (ret);
        }

        /// <summary>
        /// Sets the color LUT "Negative".
        /// </summary>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Negativ()
        {
            int ret = 0;
            UInt32 u32Entries = 128;
            double[] af64x = new double[u32Entries];
            double[] af64y1 = new double[u32Entries];
            double[] af64y2 = new double[u32Entries];

            fixed (double* pf64x = af64x)
                fixed (double* pf64y1 = af64y1)
                    fixed (double* pf64y2 = af64y2)
                    {
                        // Same zero-filled arrays as Identity. Only the command code differs.
                        ret = CInterface.SetCameraLUT((uint)0x00000201, u32Entries, pf64x, pf64y1, pf64y2);
                    }
            return (ret);
        }

        /// <summary>
        /// Sets the color LUT "Glow1".
        /// </summary>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Glow1()
        {
            int ret = 0;
            UInt32 u32Entries = 128;
            double[] af64x = new double[u32Entries];
            double[] af64y1 = new double[u32Entries];
            double[] af64y2 = new double[u32Entries];

            fixed (double* pf64x = af64x)
                fixed (double* pf64y1 = af64y1)
                    fixed (double* pf64y2 = af64y2)
                    {
                        ret = CInterface.SetCameraLUT((uint)0x00000401, u32Entries, pf64x, pf64y1, pf64y2);
                    }
            return (ret);
        }

        /// <summary>
        /// Sets the color LUT "Glow2".
        /// </summary>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Glow2()
        {
            int ret = 0;
            UInt32 u32Entries = 128;
            double[] af64x = new double[u32Entries];
            double[] af64y1 = new double[u32Entries];
            double[] af64y2 = new double[u32Entries];

            fixed (double* pf64x = af64x)
                fixed (double* pf64y1 = af64y1)
                    fixed (double* pf64y2 = af64y2)
                    {
                        ret = CInterface.SetCameraLUT((uint)0x00000801, u32Entries, pf64x, pf64y1, pf64y2);
                    }
            return (ret);
        }

        /// <summary>
        /// Sets the color LUT "Astro1".
        /// </summary>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Astro1()
        {
            int ret = 0;
            UInt32 u32Entries = 128;
            double[] af64x = new double[u32Entries];
            double[] af64y1 = new double[u32Entries];
            double[] af64y2 = new double[u32Entries];

            fixed (double* pf64x = af64x)
                fixed (double* pf64y1 = af64y1)
                    fixed (double* pf64y2 = af64y2)
                    {
                        ret = CInterface.SetCameraLUT((uint)0x00001001, u32Entries, pf64x, pf64y1, pf64y2);
                    }
            return (ret);
        }

        /// <summary>
        /// Sets the color LUT "Rainbow1".
        /// </summary>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Rainbow1()
        {
            int ret = 0;
            UInt32 u32Entries = 128;
            double[] af64x = new double[u32Entries];
            double[] af64y1 = new double[u32Entries];
            double[] af64y2 = new double[u32Entries];

            fixed (double* pf64x = af64x)
                fixed (double* pf64y1 = af64y1)
                    fixed (double* pf64y2 = af64y2)
                    {
                        ret = CInterface.SetCameraLUT((uint)0x00002001, u32Entries, pf64x, pf64y1, pf64y2);
                    }
            return (ret);
        }

        /// <summary>
        /// Sets the color LUT "Map1".
        /// </summary>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Map1()
        {
            int ret = 0;
            UInt32 u32Entries = 128;
            double[] af64x = new double[u32Entries];
            double[] af64y1 = new double[u32Entries];
            double[] af64y2 = new double[u32Entries];

            fixed (double* pf64x = af64x)
                fixed (double* pf64y1 = af64y1)
                    fixed (double* pf64y2 = af64y2)
                    {
                        ret = CInterface.SetCameraLUT((uint)0x00004001, u32Entries, pf64x, pf64y1, pf64y2);
                    }
            return (ret);
        }

        /// <summary>
        /// Sets the color LUT "ColdHot".
        /// </summary>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int ColdHot()
        {
            int ret = 0;
            UInt32 u32Entries = 128;
            double[] af64x = new double[u32Entries];
            double[] af64y1 = new double[u32Entries];
            double[] af64y2 = new double[u32Entries];

            fixed (double* pf64x = af64x)
                fixed (double* pf64y1 = af64y1)
                    fixed (double* pf64y2 = af64y2)
                    {
                        ret = CInterface.SetCameraLUT((uint)0x00008001, u32Entries, pf64x, pf64y1, pf64y2);
                    }
            return (ret);
        }

        /// <summary>
        /// Sets the color LUT "Sepic".
        /// </summary>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Sepic()
        {
            int ret = 0;
            UInt32 u32Entries = 128;
            double[] af64x = new double[u32Entries];
            double[] af64y1 = new double[u32Entries];
            double[] af64y2 = new double[u32Entries];

            fixed (double* pf64x = af64x)
                fixed (double* pf64y1 = af64y1)
                    fixed (double* pf64y2 = af64y2)
                    {
                        // 0x00010001 and the codes after it continue the doubling pattern in the
                        // upper 16 bits.
                        ret = CInterface.SetCameraLUT((uint)0x00010001, u32Entries, pf64x, pf64y1, pf64y2);
                    }
            return (ret);
        }

        /// <summary>
        /// Sets the color LUT "OnlyRed".
        /// </summary>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int OnlyRed()
        {
            int ret = 0;
            UInt32 u32Entries = 128;
            double[] af64x = new double[u32Entries];
            double[] af64y1 = new double[u32Entries];
            double[] af64y2 = new double[u32Entries];

            fixed (double* pf64x = af64x)
                fixed (double* pf64y1 = af64y1)
                    fixed (double* pf64y2 = af64y2)
                    {
                        ret = CInterface.SetCameraLUT((uint)0x00020001, u32Entries, pf64x, pf64y1, pf64y2);
                    }
            return (ret);
        }

        /// <summary>
        /// Sets the color LUT "OnlyGreen".
        /// </summary>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int OnlyGreen()
        {
            int ret = 0;
            UInt32 u32Entries = 128;
            double[] af64x = new double[u32Entries];
            double[] af64y1 = new double[u32Entries];
            double[] af64y2 = new double[u32Entries];

            fixed (double* pf64x = af64x)
                fixed (double* pf64y1 = af64y1)
                    fixed (double* pf64y2 = af64y2)
                    {
                        ret = CInterface.SetCameraLUT((uint)0x00040001, u32Entries, pf64x, pf64y1, pf64y2);
                    }
            return (ret);
        }

        /// <summary>
        /// Sets the color LUT "OnlyBlue".
        /// </summary>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int OnlyBlue()
        {
            int ret = 0;
            UInt32 u32Entries = 128;
            double[] af64x = new double[u32Entries];
            double[] af64y1 = new double[u32Entries];
            double[] af64y2 = new double[u32Entries];

            fixed (double* pf64x = af64x)
                fixed (double* pf64y1 = af64y1)
                    fixed (double* pf64y2 = af64y2)
                    {
                        ret = CInterface.SetCameraLUT((uint)0x00080001, u32Entries, pf64x, pf64y1, pf64y2);
                    }
            return (ret);
        }
    }

    /// <summary>
    /// Class for configuring the pixel format mode of the camera.
    /// </summary>
    public class CPixelFormat
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public CPixelFormat()
        {
        
        }

        /// <summary>
        /// Sets the pixelformat of the camera.
        /// </summary>
        /// <param name="s32Mode">Mono8, RGB8 packed, BGR8 packed</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int Set(Int32 s32Mode)
        {
            int sRet = 0;
            sRet = CInterface.SetColorMode(s32Mode);
            return sRet;
        }

        /// <summary>
        /// Gets the current pixelformat of the camera.
        /// </summary>
        /// <param name="s32Mode">Mono8, RGB8 packed, BGR8 packed</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int Get(ref Int32 s32Mode)
        {
            int sRet = 0;
            s32Mode = CInterface.SetColorMode(0x8000);
            return sRet;
        }
    }

    /// <summary>
    /// Class for getting information about the colordepth of the camera.
    /// </summary>
    public class CColorDepth
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public CColorDepth()
        {
        
        }

        /// <summary>
        /// Gets the depth of every pixel (color depth) as well as the pixel format of the camera.
        /// </summary>
        /// <param name="s32ColDepth">Color depth of the camera</param>
        /// <param name="s32ColMode">Color mode of the camera</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Get(ref Int32 s32ColDepth, ref Int32 s32ColMode)
        {
            int sRet = 0;

            fixed (Int32* pInt32 = &s32ColDepth)
            {
                fixed (Int32* pInt32Color = &s32ColMode)
                {
                    sRet = CInterface.GetColorDepth(pInt32, pInt32Color);
                }
            }
            return sRet;
        }
    }

    /// <summary>
    /// Class for configuring the saturation of the camera.
    /// </summary>
    public class CSaturation
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CSaturation()
        {
        
        }

        /// <summary>
        /// Sets the saturation of the camera.
        /// </summary>
        /// <param name="s32Value1">Red and Blue</param>
        /// <param name="s32Value2">Green and CFA</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Set(Int32 s32Value1, Int32 s32Value2)
        {
            int sRet = 0;
            int s32Type = 0;

            DEFINES.CAMINFO pInfo = new DEFINES.CAMINFO();
            CInformation GetInfo = new CInformation();

            // Every saturation method fetches the camera info first, because the camera type
            // decides which driver interface is used. Any error code from GetCameraInfo is
            // ignored.
            GetInfo.GetCameraInfo(ref pInfo);

            s32Type = pInfo.byType;
            // Cameras of type 67 use the parameterised saturation command. All other types use the
            // two-value call.
            if (67 == s32Type)
            {
                // On type-67 cameras only s32Value1 is sent, and s32Value2 is ignored.
                sRet = CInterface.Saturation(6u, &s32Value1, (uint)sizeof(Int32)); 
            }
            else
            {
                sRet = CInterface.SetSaturation(s32Value1, s32Value2);
            }
            return sRet;
        }

        /// <summary>
        /// Gets the saturation of the camera.
        /// </summary>
        /// <param name="s32Value1">Red and Blue</param>
        /// <param name="s32Value2">Green and CFA</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Get(ref Int32 s32Value1, ref Int32 s32Value2)
        {
            int sRet = 0;
            int s32Type = 0;

            DEFINES.CAMINFO pInfo = new DEFINES.CAMINFO();
            CInformation GetInfo = new CInformation();

            GetInfo.GetCameraInfo(ref pInfo);

            s32Type = pInfo.byType;
            if (67 == s32Type)
            {
                // On type-67 cameras only s32Value1 is read. s32Value2 keeps the caller's value.
                fixed (Int32* pInt32 = &s32Value1)
                {
                    sRet = CInterface.Saturation(1u, pInt32, (uint)sizeof(Int32)); 
                }
            }
            else
            {
                // 0x8000 in the first argument returns the first value. 0x8001 in the second
                // argument returns the second value. Both come back as return values, so sRet
                // stays 0 on this path.
                s32Value1 = CInterface.SetSaturation(0x8000, 0);
                s32Value2 = CInterface.SetSaturation(0, 0x8001);
            }
            return sRet;
        }

        /// <summary>
        /// Gets the range of the saturation factor.
        /// </summary>
        /// <param name="s32Min">Min</param>
        /// <param name="s32Max">Max</param>
        /// <param name="s32Inc">Increment</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetRange(ref Int32 s32Min, ref Int32 s32Max, ref Int32 s32Inc)
        {
            int sRet = 0;
            int s32Type = 0;

            var pInfo = new DEFINES.CAMINFO();
            var GetInfo = new CInformation();

            GetInfo.GetCameraInfo(ref pInfo);

            s32Type = pInfo.byType;
            if (67 == s32Type)
            {
                // Min, max and increment are fetched by three separate commands. Each call
                // overwrites sRet, so only the increment call's code is returned.
                fixed (Int32* pInt32 = &s32Min)
                {
                    sRet = CInterface.Saturation(2u, pInt32, (uint)sizeof(Int32));
                }
                fixed (Int32* pInt32 = &s32Max)
                {
                    sRet = CInterface.Saturation(3u, pInt32, (uint)sizeof(Int32));
                }
                fixed (Int32* pInt32 = &s32Inc)
                {
                    sRet = CInterface.Saturation(4u, pInt32, (uint)sizeof(Int32));
                }
            }
            else
            {
                // 180 is returned for camera types without the range command, and the three
                // outputs are left unchanged.
                sRet = 180;
            }

            return sRet;
        }

        /// <summary>
        /// Gets the factory/default setting of the saturation.
        /// </summary>
        /// <param name="s32DefValue1">Red and Blue</param>
        /// <param name="s32DefValue2">Green and CFA</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetDefault(ref Int32 s32DefValue1, ref Int32 s32DefValue2)
        {
            int sRet = 0;
            int s32Type = 0;

            DEFINES.CAMINFO pInfo = new DEFINES.CAMINFO();
            CInformation GetInfo = new CInformation();

            // The second default is always set to 0, whatever the camera type.
            s32DefValue2 = 0; // not used

            GetInfo.GetCameraInfo(ref pInfo);

            s32Type = pInfo.byType;
            if (67 == s32Type)
            {
                fixed (Int32* pInt32 = &s32DefValue1)
                {
                    sRet = CInterface.Saturation(5u, pInt32, (uint)sizeof(Int32));
                }
            }
            else
            {
                // On other camera types 180 is returned and s32DefValue1 stays unchanged.
                sRet = 180;
            }
            return sRet;
        }

        /// <summary>
        /// Gets information, if the saturation is supported
        /// </summary>
        /// <param name="bSupported">Saturation is supported</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetSupported(ref Boolean bSupported)
        {
            int sRet = 0;
            int s32Value = 0;
            int s32Type = 0;

            DEFINES.CAMINFO pInfo = new DEFINES.CAMINFO();
            CInformation GetInfo = new CInformation();

            GetInfo.GetCameraInfo(ref pInfo);

            s32Type = pInfo.byType;
            if (67 == s32Type)
            {
                // Command 0 returns the capability flags; the saturation flag is 1.
                sRet = CInterface.Saturation(0u, &s32Value, (uint)sizeof(Int32));
                if (sRet == 0)
                {
                    if ((s32Value & 1) == 1)
                    {
                        bSupported = true;
                    }
                    else
                    {
                        bSupported = false;
                    }
                }
            }
            else
            {
                sRet = 180;
            }
            return sRet;
        }
    }

    /// <summary>
    /// Class for configuring the color temperature of the camera.
    /// </summary>
    public class CColorTemperature
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public CColorTemperature()
        {
        
        }

        /// <summary>
        /// Sets the color mode of the contained color temperature components.
        /// </summary>
        /// <param name="u32Model">Normal RGB (EFFEFT_COLORTEMP_RGB_MODE_NORMAL) or Distinct RGB (EFFEFT_COLORTEMP_RGB_MODE_DISTINCT) color model</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int SetRGBColorModel(UInt32 u32Model)
        {
            int sRet = 0;
            // The model is passed by value, so the address of the stack parameter is used directly
            // with a size of 4 bytes.
            sRet = CInterface.ColorTemperature(1u, &u32Model, (uint)sizeof(UInt32));
            return sRet;
        }
        
        /// <summary>
        /// Gets the color mode of the contained color temperature components.
        /// </summary>
        /// <param name="u32Model">Normal RGB (EFFEFT_COLORTEMP_RGB_MODE_NORMAL) or Distinct RGB (EFFEFT_COLORTEMP_RGB_MODE_DISTINCT) color model</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetRGBColorModel(ref UInt32 u32Model)
        {
            int sRet = 0;
            fixed (UInt32* pu32Model = &u32Model)
            {
                sRet = CInterface.ColorTemperature(4u, pu32Model, (uint)sizeof(UInt32));  
            }
            return sRet;
        }

        /// <summary>
        /// Gets all supported color temperature modes of the contained color temperature components.
        /// </summary>
        /// <param name="u32Supported">Normal RGB (EFFEFT_COLORTEMP_RGB_MODE_NORMAL) or Distinct RGB (EFFEFT_COLORTEMP_RGB_MODE_DISTINCT) color model</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetSupportedRGBColorModels(ref uint u32Supported)
        {
            int sRet = 0;
            fixed (UInt32* pu32Model = &u32Supported)
            {
                sRet = CInterface.ColorTemperature(2u, pu32Model, (uint)sizeof(UInt32));  
            }
            return sRet;
        }

        /// <summary>
        /// Gets default color temperature mode of the contained color temperature components
        /// </summary>
        /// <param name="u32Default">Normal RGB (EFFEFT_COLORTEMP_RGB_MODE_NORMAL) or Distinct RGB (EFFEFT_COLORTEMP_RGB_MODE_DISTINCT) color model</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetDefaultRGBColorModels(ref uint u32Default)
        {
            int sRet = 0;
            fixed (UInt32* pu32Model = &u32Default)
            {
                sRet = CInterface.ColorTemperature(9u, pu32Model, (uint)sizeof(UInt32));
            }
            return sRet;
        }

        /// <summary>
        /// Sets the RGB color temperature.
        /// </summary>
        /// <param name="u32ColTemp">Temperature (EFFEFT_COLORTEMP_USER_1#: User; EFFEFT_COLORTEMP_X : Yx or Yu'v', EFFEFT_COLORTEMP_K : Kelvin) or factory default color temeprature (EFFEFT_COLORTEMP_FACTORY_DEFAULT). Depending on the value: x = Yx &amp; xy color space, u = Yu'v' color space, K = White adjustment between 1000 K to 12000 K</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int SetColorTemperature(UInt32 u32ColTemp)
        {
            int sRet = 0;
            // Command 0 sets the temperature. The value is taken from the stack copy of the
            // parameter.
            sRet = CInterface.ColorTemperature(0u, &u32ColTemp, (uint)sizeof(UInt32));
            return sRet;
        }

        /// <summary>
        /// Gets the current RGB color temperature.
        /// </summary>
        /// <param name="u32ColTemp"></param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetColorTemperature(ref UInt32 u32ColTemp)
        {
            int sRet = 0;
            fixed(UInt32* pu32ColTemp = &u32ColTemp)
            {
                sRet = CInterface.ColorTemperature(3u, pu32ColTemp, (uint)sizeof(UInt32));             
            }
            return sRet;
        }

        /// <summary>
        /// Gets the color temperature range, at that camera specifies adjustment supports.
        /// </summary>
        /// <param name="u32MinColTemp"></param>
        /// <param name="u32MaxColTemp"></param>
        /// <param name="u32IncColTemp"></param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetColorTemperatureRange(ref UInt32 u32MinColTemp, ref UInt32 u32MaxColTemp, ref UInt32 u32IncColTemp)
        {
            int sRet = 0;

            // Min, max and increment are separate commands 5, 6 and 7. Each overwrites sRet, so
            // only the increment call's code is returned even if an earlier call failed.
            fixed (UInt32* pu32ColTemp = &u32MinColTemp)
            {
                sRet = CInterface.ColorTemperature(5u, pu32ColTemp, (uint)sizeof(UInt32));
            }
            fixed (UInt32* pu32ColTemp = &u32MaxColTemp)
            {
                sRet = CInterface.ColorTemperature(6u, pu32ColTemp, (uint)sizeof(UInt32));
            }
            fixed (UInt32* pu32ColTemp = &u32IncColTemp)
            {
                sRet = CInterface.ColorTemperature(7u, pu32ColTemp, (uint)sizeof(UInt32));
            }
            return sRet;
        }

        /// <summary>
        /// Gets the factory/default setting of the color temperature.
        /// </summary>
        /// <param name="u32DefColTemp"></param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetDefaultColorTemperature(ref UInt32 u32DefColTemp)
        {
            int sRet = 0;

            fixed (UInt32* pu32ColTemp = &u32DefColTemp)
            {
                sRet = CInterface.ColorTemperature(8u, pu32ColTemp, (uint)sizeof(UInt32));
            }
            return sRet;
        }
    }

    /// <summary>
    /// Class for configuring the color correction settings of the camera.
    /// </summary>
    public class CColorCorrection
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CColorCorrection()
        {
        
        }

        /// <summary>
        /// Sets the color correction mode and factor of the camera.
        /// </summary>
        /// <param name="s32Mode"> Disable or Enable color correction, Set color correction mode</param>
        /// <param name="f64Factor"> Enables at same time the new correction level as factor</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Set(Int32 s32Mode, Double f64Factor)
        {
            int sRet = 0;
            // The factor is passed by address from the by-value parameter, so the caller's
            // variable is never written.
            sRet = CInterface.SetColorCorrection(s32Mode, &f64Factor);
            return sRet;
        }

        /// <summary>
        /// Gets the color correction mode and factor of the camera.
        /// </summary>
        /// <param name="s32Mode"> Disable or Enable color correction, Set color correction mode</param>
        /// <param name="f64Factor"> Current correction level as factor</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Get(ref Int32 s32Mode, ref Double f64Factor)
        {
            int sRet = 0;
            double f64Value = 0;
            
            // The caller's factor is pinned so the second call can write the current level
            // straight into it.
            fixed (Double* pdbf64 = &f64Factor)
            {
                // 0x8000 returns the mode as the call's return value. The scratch double only
                // fills the pointer argument.
                s32Mode = CInterface.SetColorCorrection(0x8000, &f64Value);
                // 0x8003 writes the current factor through the pointer. Its return value is the
                // error code that this method returns.
                sRet = CInterface.SetColorCorrection(0x8003, pdbf64);
            }
            return sRet;
        }

        /// <summary>
        /// Gets if color correction and which mode is supported by the camera.
        /// </summary>
        /// <param name="s32Supported"> Enable, Mode</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetSupported(ref Int32 s32Supported)
        {
            int sRet = 0;
            double f64Value = 0;

            // 0x8001 returns the supported flags as the call's return value, and the method result
            // is always 0.
            s32Supported = CInterface.SetColorCorrection(0x8001, &f64Value);
            return sRet;
        }

        /// <summary>
        /// Gets the factory/default values of the color correction etting by the camera
        /// </summary>
        /// <param name="s32Default"> Anable, Mode</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetDefault(ref Int32 s32Default)
        {
            int sRet = 0;
            double f64Value = 0;

            // 0x8002 returns the default as the call's return value.
            s32Default = CInterface.SetColorCorrection(0x8002, &f64Value);
            return sRet;
        }
    }

    /// <summary>
    /// Class for configuring the software gamma
    /// </summary>
    public class CSoftwareGamma
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CSoftwareGamma()
        {
        
        }

        /// <summary>
        /// Sets the gamma factor of the software gamma.
        /// </summary>
        /// <param name="s32Value">Gamma factor (0.01 - 10.00). ( The value 100 is default and means gamma 
        ///                              correction is disabled. Values above 100 are represented as gamma brighten up')</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int Set(Int32 s32Value)
        {
            int sRet = 0;
            // The gamma value is scaled by 100. For example, 100 means gamma 1.0 and 250 means
            // 2.5.
            sRet = CInterface.SetGamma(s32Value);
            return sRet;
        }

        /// <summary>
        /// Gets the current gamma factor.
        /// </summary>
        /// <param name="s32Value">Gamma factor</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int Get(ref int s32Value)
        {
            int sRet = 0;
            // 0x8000 makes SetGamma return the current value instead of setting it. The method
            // always returns 0.
            s32Value = CInterface.SetGamma(0x8000);
            return sRet;
        }

        /// <summary>
        /// Gets the actual gamma range.
        /// </summary>
        /// <param name="s32Min">Minimal range of the software gamma</param>
        /// <param name="s32Max">Maximal range of the software gamma</param>
        /// <param name="s32Inc">Increment of the software gamma</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int GetRange(ref Int32 s32Min, ref Int32 s32Max, ref Int32 s32Inc)
        {
            int sRet = 0;
            // The range is fixed here, not read from the driver: 1..1000 in steps of 1, which is
            // 0.01..10.00 after the scaling by 100.
            s32Min = 1;
            s32Max = 1000;
            s32Inc = 1;
            return sRet;
        }

        /// <summary>
        /// Gets the default value of the software gamma.
        /// </summary>
        /// <param name="s32Value">Default value of the software gamma</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int GetDefault(ref Int32 s32Value)
        {
            int sRet = 0;
            // -1 makes SetGamma return the default value, which lands in s32Value.
            s32Value = CInterface.SetGamma(-1);
            return sRet;
        }
    }

    /// <summary>
    /// Class for configuring the hardware gamma
    /// </summary>
    public class CHardwareGamma
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CHardwareGamma()
        {
        
        }

        /// <summary>
        /// Sets the state of the hardware gamma.
        /// </summary>
        /// <param name="s32Mode">Hardware gamma state (Enable/Disable)</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int Set(Int32 s32Mode)
        {
            int sRet = 0;

            sRet = CInterface.SetHardwareGamma(s32Mode);
            return sRet;
        }

        /// <summary>
        /// Gets the state of the hardware gamma
        /// </summary>
        /// <param name="s32Mode">Hardware gamma state (Enable/Disable)</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int Get(ref int s32Mode)
        {
            int sRet = 0;

            // 0x8000 queries the current state, which comes back as the call's return value.
            s32Mode = CInterface.SetHardwareGamma(0x8000);

            return sRet;
        }

        /// <summary>
        /// Gets information about the hardware gamma being supported.
        /// </summary>
        /// <param name="s32SupportedModes">Supported hardware gamma modes</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int GetSupported(ref Int32 s32SupportedModes)
        {
            int sRet = 0;
            s32SupportedModes = CInterface.SetHardwareGamma(0x8001);

            return sRet;
        }

        /// <summary>
        /// Gets the default state of the hardware gamma.
        /// </summary>
        /// <param name="s32Mode">Default hardware gamma value</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int GetDefault(ref Int32 s32Mode)
        {
            //Not Supported
            int sRet = 155;
            return sRet;
        }
    }

    /// <summary>
    /// Class for configuring the linescan mode of the camera
    /// </summary>
    public class CLinescan
    {

        /// <summary>
        /// Constructor
        /// </summary>
        public CLinescan()
        {
        
        }

        /// <summary>
        /// Sets the linescan mode of the camera that should be used.
        /// </summary>
        /// <param name="u32Mode">Variable or constant line number</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int SetMode(UInt32 u32Mode)
        {
            int sRet = 0;

            // Command 2 sets the line-scan mode, and the by-value parameter supplies the 4-byte
            // buffer.
            sRet = CInterface.DeviceFeature(2u, &u32Mode, (uint)sizeof(UInt32));

            return sRet;
        }

        /// <summary>
        /// Sets the number of lines at constant linescan mode.
        /// </summary>
        /// <param name="u32Number">Number of lines</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int SetNumber(UInt32 u32Number)
        {
            int sRet = 0;

            // Command 4 sets the line count used in constant mode.
            sRet = CInterface.DeviceFeature(4u, &u32Number, (uint)sizeof(UInt32));

            return sRet;
        }

        /// <summary>
        /// Gets the current linescan mode of the camera.
        /// </summary>
        /// <param name="u32Mode">Linescan mode</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetMode(ref UInt32 u32Mode)
        {
            int sRet = 0;
            fixed (UInt32* pu32 = &u32Mode)
            {
                sRet = CInterface.DeviceFeature(3u, pu32, (uint)sizeof(UInt32));
            }
            return sRet;
        }

        /// <summary>
        /// Gets the number of lines at constant linescan mode.
        /// </summary>
        /// <param name="u32Number">Number of lines</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetNumber(ref UInt32 u32Number)
        {
            int sRet = 0;
            fixed (UInt32* pu32 = &u32Number)
            {
                sRet = CInterface.DeviceFeature(5u, pu32, (uint)sizeof(UInt32));
            }
            return sRet;
        }

        /// <summary>
        /// Gets the supported linescan mode of the camera.
        /// </summary>
        /// <param name="u32Supported">Linescan mode</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetSupported(ref UInt32 u32Supported)
        {
            int sRet = 0;
            UInt32 u32Mode = 0;

            // Command 1 returns the device-feature support flags. Line scan and shutter both read
            // this same value.
            sRet = CInterface.DeviceFeature(1u, &u32Mode, (uint)sizeof(UInt32));
            if (sRet == 0)
            {
                // The line-scan flags 4 and 8 are passed on. A value with neither flag puts 125
                // into u32Supported while the method still returns 0.
                if ((u32Mode & 12) != 0)
                {
                    u32Supported = u32Mode & 12;
                }
                else if (u32Mode == 8)
                {
                    u32Supported = 8;
                }
                else
                {
                    u32Supported = 125;
                }
            }
            return sRet;
        }
    }

    /// <summary>
    /// Class for configuring the shutter mode of the camera.
    /// </summary>
    public class CShutterMode
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CShutterMode()
        {
        
        }

        /// <summary>
        /// Sets the currently used shutter mode of the camera.
        /// </summary>
        /// <param name="u32Mode">Rolling or global shutter mode.</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Set(UInt32 u32Mode)
        {
            int sRet = 0;
            // Command 6 sets the shutter mode, and command 7 reads it back.
            sRet = CInterface.DeviceFeature(6u, &u32Mode, (uint)sizeof(UInt32));
            return sRet;
        }

        /// <summary>
        /// Gets the current shutter mode of the camera.
        /// </summary>
        /// <param name="u32Mode">Shutter mode</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int Get(ref UInt32 u32Mode)
        {
            int sRet = 0;
            fixed (UInt32* pu32 = &u32Mode)
            {
                sRet =  CInterface.DeviceFeature(7u, pu32, (uint)sizeof(UInt32));
            }
            return sRet ;
        }

        /// <summary>
        /// Gets the default shutter mode of the camera.
        /// </summary>
        /// <param name="u32Mode">Shutter mode</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public int GetDefault(ref UInt32 u32Mode)
        {
            //Not Supported
            int sRet = 155;
            return sRet;
        }

        /// <summary>
        /// Gets the supported shutter mode of the camera.
        /// </summary>
        /// <param name="u32Supported">Shutter mode</param>
        /// <returns>Returns the UEyeLib-Error code.</returns>
        public unsafe int GetSupported(ref UInt32 u32Supported)
        {
            int sRet = 0;
            UInt32 u32Mode = 0;

            sRet = CInterface.DeviceFeature(1u, &u32Mode, (uint)sizeof(UInt32));
            if (sRet == 0)
            {
                // The shutter flags 1 and 2 are passed on. A value with neither flag puts 125 into
                // u32Supported, and the result code is still the driver's 0.
                if ((u32Mode & 3) != 0)
                {
                    u32Supported = u32Mode & 3;
                }
                else if (u32Mode == 2)
                {
                    u32Supported = 2;
                }
                else
                {
                    u32Supported = 125;
                }
            }
            return sRet;
        }
    }
}
