using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace uEye
{
    ///<summary> 
    ///Korrigiert Hotpixel der Kamera soft-ware-seitig
    ///</summary>
    public class HotpixelSoftwareList : IBaseCamera
    {
        /// <summary>
        /// Mode codes for Interface.C.HotPixel. The enable and disable codes go with a null buffer
        /// and size 0. The list codes go with a buffer and its size in bytes.
        /// </summary>
        private const uint HOTPIXEL_DISABLE_CORRECTION = 0x0000;
        private const uint HOTPIXEL_ENABLE_SOFTWARE_CORRECTION = 0x0004;
        private const uint HOTPIXEL_GET_SOFTWARE_LIST_EXISTS = 0x8100;
        private const uint HOTPIXEL_GET_SOFTWARE_LIST_NUMBER = 0x8101;
        private const uint HOTPIXEL_GET_SOFTWARE_LIST = 0x8102;
        private const uint HOTPIXEL_SET_SOFTWARE_LIST = 0x8103;
        private const uint HOTPIXEL_SAVE_SOFTWARE_LIST = 0x8111;
        private const uint HOTPIXEL_LOAD_SOFTWARE_LIST = 0x8112;

        public HotpixelSoftwareList(ref Int32 hCam) : base(ref hCam)
        {
        }

        public HotpixelSoftwareList()
        {
        }

        ///<summary> 
        ///Hotpixelkorrektur ein- und ausschalten.
        ///</summary>
        ///<param name="bEnable">softwareseitige Hotpixelkorrektur ein- (true) oder ausschalten (false).</param> 
        public Defines.Status SetEnable(bool bEnable)
        {
            int s32Status = (int)Defines.Status.SUCCESS;

            // Both codes fit in an int, so casting back to uint in the call keeps the value.
            int Mode = bEnable ? (int)HOTPIXEL_ENABLE_SOFTWARE_CORRECTION : (int)HOTPIXEL_DISABLE_CORRECTION;

            unsafe
            {
                s32Status = Interface.C.HotPixel(m_CameraHandle, (uint)Mode, null, 0);
            }

            return (Defines.Status)s32Status;
        }

        ///<summary> 
        ///Zeigt an, ob für die Kamera eine zugehörige Hotpixel-Liste verfügbar ist.
        ///</summary>
        ///<param name="bExist">Liste zum Laden an die Kamera vorhanden (true) oder nicht vorhanden (flase).</param> 
        public Defines.Status GetListExists(out bool bExist)
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            int s32ret = (int)Defines.Status.SUCCESS;
            int s32Number = 0;

            //Get information about Hotpixel list exists
            unsafe
            {
                // Only the return code sets bExist. The value written into s32Number is never
                // read.
                s32ret = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_GET_SOFTWARE_LIST_EXISTS,
                     &s32Number, (uint)Marshal.SizeOf(s32Number));
            }
            if (s32ret == (int)Defines.Status.SUCCESS)
            {
                bExist = true;
            }
            else
            {
                bExist = false;
            }

            // The returned status is SUCCESS in both branches, so a failed query shows only as
            // bExist being false.
            return (Defines.Status)s32Status;
        }

        ///<summary> 
        ///Liest die aktuelle Hotpixel-Liste an der Kamera aus.
        ///</summary>
        ///<param name="s16List">Zeiger auf einen Puffer zum Speichern der Hotpixelpositionen.
        ///Die Hotpixelpositionen werden als (x, y)-Wertepaare aufeinanderfolgend im Piffer abgelegt. </param> 
        public Defines.Status GetList(out Int16[] s16List)
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            int s32ret = (int)Defines.Status.SUCCESS;
            uint u32TotalSize = 0;
            int s32Num = 0;
            s16List = null;

            //Get information about number of pixel in list
            unsafe
            {
                // The count is in pixels, and each pixel takes two Int16 values, x then y.
                s32ret = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_GET_SOFTWARE_LIST_NUMBER,
                    &s32Num, (uint)Marshal.SizeOf(s32Num));
            }
            if (s32ret != ((int)Defines.Status.SUCCESS))
            {
                // s16List stays null when the count query fails.
                return (Defines.Status)s32ret;
            }

            // One leading Int16 holds the pixel count, followed by the x,y pairs. For 3 pixels
            // that is 1 + 2 * 3 = 7 elements.
            s16List = new Int16[1 + (2 * s32Num)];
            unsafe
            {
                // fixed pins the array so the driver writes to an address that does not move
                // during the call.
                fixed (Int16* ptrs16List = s16List)
                {
                    // Size in bytes, at 2 per Int16: 7 elements give 14 bytes.
                    u32TotalSize = (uint)((1 + (2 * s32Num)) * 2);
                    s32ret = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_GET_SOFTWARE_LIST,
                        ptrs16List, u32TotalSize);
                    if (s32ret == (int)Defines.Status.SUCCESS)
                    {
                        //remove first element from array because it contains the list size
                        Int16[] s16TmpBuffer = s16List;
                        // Drops the count slot so callers get only x,y pairs; 7 elements become 6.
                        s16List = new Int16[s16TmpBuffer.Count() - 1];
                        Array.Copy(s16TmpBuffer, 1, s16List, 0, s16List.Count());
                    }
                    else
                    {
                        s16List = null;
                    }
                }
            }
            return (Defines.Status)s32ret;
        }

        ///<summary> 
        ///Liest die aktuelle Hotpixel-Liste an der Kamera aus.
        ///</summary>
        ///<param name="List">Zeiger auf ein uEye.Types.Point-Array mit den Hotpixelpositionen.</param> 
        public Defines.Status GetList(out Types.Point<Int16>[] List)
        {
            Defines.Status s32Status = Defines.Status.NO_SUCCESS;
            List = null;
            Int16[] s16List;

            // List stays null unless the raw read succeeds.
            s32Status = GetList(out s16List);

            if (s32Status == Defines.Status.SUCCESS)
            {
                // Integer division: 6 values give 3 points.
                List = new Types.Point<Int16>[s16List.Count() / 2];

                for (int i = 0; i < List.Count(); i++)
                {
                    List[i] = new Types.Point<Int16>(s16List[i * 2], s16List[(i * 2) + 1]);
                }
            }
            return s32Status;
        }

        ///<summary> 
        ///Schreibt die Hotpixel-Liste, die in List übergeben wird, an die Kamera.
        ///</summary>
        ///<param name="List">Zeiger auf Liste mit Hotpixelpositionen.
        ///Die Hotpixelpositionen werden als (x, y)-Wertepaare aufeinanderfolgend im Piffer abgelegt. </param> 
        public Defines.Status SetList(Int16[] List)
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            // Prepends the count slot, giving the same layout that GetList strips off again.
            Int16[] s16TempList = new Int16[1 + List.Count()];
            // Pair count: 6 values give 3. An odd length rounds down while every value is still
            // copied. The cast to Int16 wraps above 32767 pairs.
            s16TempList[0] = (Int16)(List.Count() / 2);
            Array.Copy(List, 0, s16TempList, 1, List.Count());
            unsafe
            {
                fixed (Int16* ptrHPList = s16TempList)
                {
                    // Byte size, header included: 7 elements give 14 bytes.
                    uint u32Size = (uint)(s16TempList.Length * 2);
                    s32Status = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_SET_SOFTWARE_LIST,
                        ptrHPList, u32Size);
                }
            }
            return (Defines.Status)s32Status;
        }

        ///<summary> 
        ///Schreibt die Hotpixel-Liste, die in List übergeben wird, an die Kamera.
        ///</summary>
        ///<param name="List">Liste mit Hotpixelpositionen, d.h. uEye.Types.Point-Array.</param> 
        public Defines.Status SetList(Types.Point<Int16>[] List)
        {
            Defines.Status s32Status = Defines.Status.NO_SUCCESS;
            // A null array skips the driver call and returns NO_SUCCESS.
            if (List != null)
            {
                // Flattens the points to x,y,x,y,... in array order.
                Int16[] s16List = new Int16[List.Count() * 2];
                int i = 0;
                foreach (Types.Point<Int16> point in List)
                {
                    s16List[i] = point.X;
                    i++;
                    s16List[i] = point.Y;
                    i++;
                }
                s32Status = (Defines.Status)SetList(s16List);
            }
            return s32Status;
        }

        ///<summary> 
        ///Speichert die Hotpixel-Liste, die in strFile angegeben ist, in der Kamera.
        ///</summary>
        ///<param name="strFile">Gibt den Dateiname zur Hotpixelliste an. Ohne extension .ini.</param> 
        public Defines.Status SaveList(string strFile)
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            char[] cHotpixel = new char[255];
            // strFile must not be null, because ToCharArray throws before any driver call is made.
            cHotpixel = strFile.ToCharArray();
            Array.Resize(ref cHotpixel, cHotpixel.Length + 1);

            // An empty name is sent as a null buffer.
            if (strFile.Length > 0)
            {
                unsafe
                {
                    fixed (char* ptrHPL = &cHotpixel[0])
                    {
                        // The size argument is 0 when the buffer holds a file name.
                        s32Status = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_SAVE_SOFTWARE_LIST, ptrHPL, 0);
                    }
                }
            }
            else
            {
                unsafe
                {
                    s32Status = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_SAVE_SOFTWARE_LIST, null, 0);
                }
            }
            return (Defines.Status)s32Status;
        }

        ///<summary> 
        ///Liest die Hotpixel-Liste, die an die Kamera übergeben werden soll, aus der Datei, die strFile angibt.
        ///</summary>
        ///<param name="strFile">Gibt den Dateiname zur Hotpixelliste an. Ohne extension .ini.</param> 
        public Defines.Status LoadList(string strFile)
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            char[] cHotpixel = new char[255];
            // strFile must not be null, because ToCharArray throws before any driver call is made.
            cHotpixel = strFile.ToCharArray();
            Array.Resize(ref cHotpixel, cHotpixel.Length + 1);
            // An empty name is sent as a null buffer.
            if (strFile.Length > 0)
            {
                unsafe
                {
                    fixed (char* ptrHPL = &cHotpixel[0])
                    {
                        s32Status = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_LOAD_SOFTWARE_LIST, ptrHPL, 0);
                    }
                }
            }
            else
            {
                unsafe
                {
                    s32Status = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_LOAD_SOFTWARE_LIST, null, 0);
                }
            }
            return (Defines.Status)s32Status;
        }
    }
}
