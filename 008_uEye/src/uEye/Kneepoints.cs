/*
 * Packs HDR knee points into fixed-size byte buffers for the native knee-point calls and unpacks
 * the replies. Set and Get share one layout: a 4-byte count at offset 0, four unused bytes, then
 * up to MaxKneepoints pairs of 8-byte doubles, with X at 8 + 16·i and Y at 16 + 16·i. GetInfo
 * reads a larger 240-byte block whose point list starts at offset 40 instead of 8. Each method
 * passes the camera handle from IBaseCamera together with the buffer and its byte length.
 */
using System;
using System.Linq;
using uEye.Types;

namespace uEye
{
	public class Kneepoints : IBaseCamera
    {
        /// <summary>
        /// Caps Set's input and fixes the buffer size shared by Set and Get, 8 + 8·2·10 = 168
        /// bytes, as well as the length of GetInfo's default list.
        /// </summary>
        private const Int32 MaxKneepoints = 10;

		#region Initialisierung
        /// <summary>
		/// Initializes a new instance of the Kneepoints class using the default
		/// </summary>
		/// <param name="hCam">Device ID or Driver instance</param>
        public Kneepoints(ref Int32 hCam) : 
            base(ref hCam) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Kneepoints" /> class.
        /// </summary>
        public Kneepoints(): base() {}
		#endregion
        public Defines.Status Set(Point<double>[] KneePointList)
        {
            Int32 s32Ret = 0;
            Int32 s32SizeOfKneepointArray = 0;

            // More than ten points are rejected before any native call is made, so such a list
            // never reaches the camera.
            if (KneePointList.Count() > MaxKneepoints)
            {
                return Defines.Status.INVALID_PARAMETER;
            }

            // The buffer always has full capacity, not the number of points given; with 3 points
            // only bytes 0–55 are written and the rest stays zero.
            s32SizeOfKneepointArray = 8 + 8 * 2 * MaxKneepoints;

            byte[] list = new byte[s32SizeOfKneepointArray];

            // Number of values
            System.Buffer.BlockCopy(BitConverter.GetBytes(KneePointList.Count()), 0, list, 0, 4);

            for (int i = 0; i < KneePointList.Count(); i++)
            {
                // For i = 2, X goes to bytes 40–47 and Y to bytes 48–55; bytes 4–7 after the count
                // are never written.
                System.Buffer.BlockCopy(BitConverter.GetBytes(KneePointList[i].X), 0, list, 8 + (16 * i), 8);
                System.Buffer.BlockCopy(BitConverter.GetBytes(KneePointList[i].Y), 0, list, 16 + (16 * i), 8);
            }
            
            s32Ret = Interface.C.SetHdrKneepoints(this.m_CameraHandle, list, s32SizeOfKneepointArray);

            return ((Defines.Status)s32Ret);
        }

        public Defines.Status Get(out Point<double>[] KneePointList)
        {
            Int32 s32Ret = 0;
            Int32 s32SizeOfKneepointArray = 0;

            // Stays null when the native call returns anything but 0.
            KneePointList = null;

            s32SizeOfKneepointArray = 8 + 8 * 2 * MaxKneepoints;

            byte[] list = new byte[s32SizeOfKneepointArray];

            s32Ret = Interface.C.GetHdrKneepoints(this.m_CameraHandle, list, s32SizeOfKneepointArray);

            if (s32Ret == 0)
            {
                // The count in the reply sets the array length, and the points are read back at
                // the same offsets that Set writes.
                Int32 KneepointCount = BitConverter.ToInt32(list, 0);

                KneePointList = new Point<double>[KneepointCount];

                for (int i = 0; i < KneepointCount; i++)
                {
                    
                    KneePointList[i].X = BitConverter.ToDouble(list, 8 +(i * 16));
                    KneePointList[i].Y = BitConverter.ToDouble(list, 16 + (i * 16));
                }
            }

            return ((Defines.Status)s32Ret);
        }

        public Defines.Status GetInfo(out Types.KneePointInformation KneepointInfo)
        {
            Int32 s32Ret = 0;
            UInt32 u32SizeOfKneepointInfoStruct = 0;

            // Layout read below: supported count at 0, used count at 4, X minimum and maximum at 8
            // and 16, Y minimum and maximum at 24 and 32, then the default points.
            u32SizeOfKneepointInfoStruct = 240;

            byte[] list = new byte[u32SizeOfKneepointInfoStruct];

            // Returned as an empty instance when the status is not 0.
            KneepointInfo = new KneePointInformation();

            s32Ret = Interface.C.GetHdrKneepointInfo(this.m_CameraHandle, list, u32SizeOfKneepointInfoStruct);

            if (s32Ret == 0)
            {
                KneepointInfo.NumberOfSupportedKneepoints = BitConverter.ToInt32(list, 0);

                KneepointInfo.NumberOfUsedKneepoints = BitConverter.ToInt32(list, 4);

                double XMin = BitConverter.ToDouble(list, 8);
                double XMax = BitConverter.ToDouble(list, 16);
                KneepointInfo.RangeValueX = new Range<double>();
                KneepointInfo.RangeValueX.Minimum = XMin;
                KneepointInfo.RangeValueX.Maximum = XMax;

                double YMin = BitConverter.ToDouble(list, 24);
                double YMax = BitConverter.ToDouble(list, 32);
                KneepointInfo.RangeValueY = new Range<double>();
                KneepointInfo.RangeValueY.Minimum = YMin;
                KneepointInfo.RangeValueY.Maximum = YMax;

                // Always MaxKneepoints entries, whatever count the reply holds; the tenth Y sits
                // at 48 + 9·16 = 192 and ends at byte 200 of 240.
                KneepointInfo.DefaultKneePointList = new Point<double>[MaxKneepoints];

                for (int i = 0; i < KneepointInfo.DefaultKneePointList.Count(); i++)
                {

                    KneepointInfo.DefaultKneePointList[i].X = BitConverter.ToDouble(list, 40 + ( i * 16));
                    KneepointInfo.DefaultKneePointList[i].Y = BitConverter.ToDouble(list, 48 + ( i * 16));
                }
            }

            return ((Defines.Status)s32Ret);

        }
    }
}
