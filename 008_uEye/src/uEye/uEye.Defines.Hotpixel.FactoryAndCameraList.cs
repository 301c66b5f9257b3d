using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace uEye
{
    ///<summary> 
    ///Korrigiert fest gespeicherte Hotpixel [Factory-Hotpixel].
    ///</summary>
    public class HotpixelFactoryList : IBaseCamera
    {
        /// <summary>
        /// Only query codes are defined here. This list can be read but not written, saved or
        /// deleted.
        /// </summary>
        private const uint HOTPIXEL_GET_FACTORY_LIST_EXISTS = 0x8106;
        private const uint HOTPIXEL_GET_FACTORY_LIST_NUMBER = 0x8107;
        private const uint HOTPIXEL_GET_FACTORY_LIST = 0x8108;

        public HotpixelFactoryList(ref Int32 hCam) : base(ref hCam) { }

        public HotpixelFactoryList() { }

        ///<summary> 
        ///Zeigt an, ob für die Kamera eine zugehörige Hotpixel-Liste verfügbar ist.
        ///</summary>
        ///<param name="bExist">Liste zum Laden an die Kamera vorhanden (true) oder nicht vorhanden (flase)</param> 
        public Defines.Status GetListExists(out bool bExist)
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            int s32ret = (int)Defines.Status.SUCCESS;
            int s32temp = 0;
            unsafe
            {
                // Only the return code sets bExist. The value written into s32temp is never read.
                s32ret = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_GET_FACTORY_LIST_EXISTS,
                    (void*)&s32temp, (uint)Marshal.SizeOf(s32temp));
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
        ///Liest die fest gespeicherte Hotpixel-Liste aus der Kamera aus.
        ///</summary>
        ///<param name="s16List">Zeiger auf Liste mit Hotpixelpositionen.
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
                // Pixel count. Each pixel takes two Int16 values, x then y.
                s32ret = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_GET_FACTORY_LIST_NUMBER,
                    (void*)&s32Num, (uint)Marshal.SizeOf(s32Num));
            }
            // s16List stays null when the count query fails.
            if (s32ret != (int)Defines.Status.SUCCESS) return (Defines.Status)s32ret;

            // One count slot plus x,y pairs: 3 pixels give 7 elements.
            s16List = new Int16[1 + (2 * s32Num)];
            unsafe
            {
                fixed (Int16* ptrs16List = s16List)
                {
                    // Byte size: 7 elements at 2 bytes each give 14.
                    u32TotalSize = (uint)((1 + (2 * s32Num)) * 2);
                    s32ret = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_GET_FACTORY_LIST,
                        ptrs16List, u32TotalSize);
                    if (s32ret == (int)Defines.Status.SUCCESS)
                    {
                        //remove first element from array because it contains the list size
                        Int16[] s16TmpBuffer = s16List;
                        // Drops the count slot, so 7 elements become 6.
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

        /// <summary>
        /// Reads the factory list as points. List stays null unless the raw read succeeds, and 6
        /// values give 3 points.
        /// </summary>
        public Defines.Status GetList(out Types.Point<Int16>[] List)
        {
            Defines.Status s32Status = Defines.Status.NO_SUCCESS;
            List = null;
            Int16[] s16List;

            s32Status = GetList(out s16List);

            if (s32Status == Defines.Status.SUCCESS)
            {
                List = new Types.Point<Int16>[s16List.Count() / 2];

                for (int i = 0; i < List.Count(); i++)
                {
                    List[i] = new Types.Point<Int16>(s16List[i * 2], s16List[i * 2 + 1]);
                }
            }
            return s32Status;
        }
    }

    ///<summary> 
    /// Kamera-Hotpixel-Funktionen
    ///</summary>
    public class HotpixelCameraList : IBaseCamera
    {
        /// <summary>
        /// The enable and disable codes go with a null buffer and size 0. The list codes go with a
        /// buffer and its size in bytes.
        /// </summary>
        private const uint HOTPIXEL_DISABLE_CORRECTION = 0x0000;
        private const uint HOTPIXEL_ENABLE_CAMERA_CORRECTION = 0x0002;
        private const uint HOTPIXEL_GET_CAMERA_LIST_EXISTS = 0x8109;
        private const uint HOTPIXEL_GET_CAMERA_LIST_NUMBER = 0x810A;
        private const uint HOTPIXEL_GET_CAMERA_LIST = 0x810B;
        private const uint HOTPIXEL_SET_CAMERA_LIST = 0x810C;
        private const uint HOTPIXEL_GET_CAMERA_LIST_MAX_NUMBER = 0x810D;
        private const uint HOTPIXEL_DELETE_CAMERA_LIST = 0x810E;

        public HotpixelCameraList(ref Int32 hCam) : base(ref hCam) { }

        public HotpixelCameraList() { }

        ///<summary> 
        ///Aktiviert die Hotpixelkorrektur der Kamera, auch intern in der Kamera kann eine Liste erstellt werden
        ///</summary>
        ///<param name="bEnable">Hotpixelkorrektur ein- (true) oder ausschalten (false).</param> 
        public Defines.Status SetEnable(bool bEnable)
        {
            int s32Status = (int)Defines.Status.SUCCESS;

            // Disabling uses the same code in HotpixelSoftwareList and here.
            int Mode = bEnable ? (int)HOTPIXEL_ENABLE_CAMERA_CORRECTION : (int)HOTPIXEL_DISABLE_CORRECTION;

            unsafe
            {
                s32Status = Interface.C.HotPixel(m_CameraHandle, (uint)Mode, null, 0);
            }

            return (Defines.Status)s32Status;
        }

        ///<summary> 
        ///Zeigt an, ob für die Kamera eine zugehörige Hotpixel-Liste verfügbar ist.
        ///</summary>
        ///<param name="bExist">Liste zum Laden an die Kamera vorhanden (true) oder nicht vorhanden (flase)</param> 
        public Defines.Status GetListExists(out bool bExist)
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            int s32ret = (int)Defines.Status.SUCCESS;
            int s32temp = 0;


            //Get information about Hotpixel list exists
            unsafe
            {
                // Only the return code sets bExist. The value written into s32temp is never read.
                s32ret = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_GET_CAMERA_LIST_EXISTS,
                    (void*)&s32temp, (uint)Marshal.SizeOf(s32temp));
            }
            if (s32ret == (int)Defines.Status.SUCCESS )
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
        ///Liest die aktuelle Anzahl von Hotpixeln an der Kamera aus.
        ///</summary>
        ///<param name="s32Number">Anzahl der Einträge der Hotpixelliste</param> 
        public Defines.Status GetListNumber(out Int32 s32Number)
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            unsafe
            {
                // An out parameter may refer to a movable location, so it is pinned before its
                // address goes to the driver. Marshal.SizeOf of an int is 4.
                fixed (int* ptrs32Number = &s32Number)
                {
                    s32Status = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_GET_CAMERA_LIST_NUMBER,
                        ptrs32Number, (uint)Marshal.SizeOf(s32Number));
                }
            }
            return (Defines.Status)s32Status;
        }

        ///<summary> 
        ///Liest die aktuelle Hotpixel-Liste an der Kamera aus.
        ///</summary>
        ///<param name="s16List">Zeiger auf Liste mit Hotpixelpositionen.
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
                // Pixel count. Each pixel takes two Int16 values, x then y.
                s32ret = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_GET_CAMERA_LIST_NUMBER,
                    (void*)&s32Num, (uint)Marshal.SizeOf(s32Num));
            }
            // s16List stays null when the count query fails.
            if (s32ret != (int)Defines.Status.SUCCESS) return (Defines.Status)s32ret;

            // One count slot plus x,y pairs: 3 pixels give 7 elements.
            s16List = new Int16[1 + (2 * s32Num)];
            unsafe
            {
                fixed (Int16* ptrs16List = s16List)
                {
                    // Byte size: 7 elements at 2 bytes each give 14.
                    u32TotalSize = (uint)((1 + (2 * s32Num)) * 2);
                    s32ret = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_GET_CAMERA_LIST,
                        ptrs16List, u32TotalSize);
                    if (s32ret == (int)Defines.Status.SUCCESS)
                    {
                        //remove first element from array because it contains the list size
                        Int16[] s16TmpBuffer = s16List;
                        // Drops the count slot, so 7 elements become 6.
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
        ///Schreibt die Hotpixel-Liste, die in List übergeben wird, an die Kamera.
        ///</summary>
        ///<param name="List">Zeiger auf Liste mit Hotpixelpositionen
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
            int s32Size = 0;
            unsafe
            {
                fixed (Int16* ptrs16List = s16TempList)
                {
                    // Byte size, header included: 7 elements give 14 bytes.
                    s32Size = s16TempList.Count() * 2;
                    s32Status = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_SET_CAMERA_LIST,
                        ptrs16List, (uint)s32Size);
                }
            }
            return (Defines.Status)s32Status;
        }

        /// <summary>
        /// Flattens the points to x,y pairs in array order. A null array skips the driver call and
        /// returns NO_SUCCESS.
        /// </summary>
        public Defines.Status SetList(Types.Point<Int16>[] List)
        {
            Defines.Status s32Status = Defines.Status.NO_SUCCESS;
            if (List != null)
            {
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

        /// <summary>
        /// Reads the camera list as points. List stays null unless the raw read succeeds, and 6
        /// values give 3 points.
        /// </summary>
        public Defines.Status GetList(out Types.Point<Int16>[] List)
        {
            Defines.Status s32Status = Defines.Status.NO_SUCCESS;
            List = null;
            Int16[] s16List;

            s32Status = GetList(out s16List);

            if (s32Status == Defines.Status.SUCCESS)
            {
                List = new Types.Point<Int16>[s16List.Count() / 2];

                for (int i = 0; i < List.Count(); i++)
                {
                    List[i] = new Types.Point<Int16>(s16List[i * 2], s16List[i * 2 + 1]);
                }
            }
            return s32Status;
        }

        ///<summary> 
        ///Löscht die aktuelle Hotpixelliste in der Kamera.
        ///</summary>
        public Defines.Status ClearList()
        {
            int s32Status = (int)Defines.Status.SUCCESS;

            int s32Mode = 0;

            unsafe
            {
                // A zeroed int is passed as the buffer, 4 bytes in size.
                s32Status = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_DELETE_CAMERA_LIST,
                    &s32Mode, (uint)Marshal.SizeOf(s32Mode));
            }

            return (Defines.Status)s32Status;
        }

        ///<summary> 
        ///Liest die Anzahl an eintähigen, die möglich sind.
        ///</summary>
        ///<param name="s32Number">Anzahl der maximalen Einträge der Hotpixelliste</param> 
        public Defines.Status GetListMaxNumber(out Int32 s32Number)
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            unsafe
            {
                // An out parameter may refer to a movable location, so it is pinned before its
                // address goes to the driver.
                fixed (int* ptrs32Number = &s32Number)
                {
                    s32Status = Interface.C.HotPixel(m_CameraHandle, HOTPIXEL_GET_CAMERA_LIST_MAX_NUMBER,
                        ptrs32Number, (uint)Marshal.SizeOf(s32Number));
                }
            }
            return (Defines.Status)s32Status;
        }

    }
}
