using System;
using System.Text;

using uEye.Defines;
using uEye.Types;

namespace uEye
{
    /// <summary>
    /// Interface lässt einstellen von Vorkonfigurierte Bildformate durchgeführt.
    /// </summary>
    public class ImageFormat : IBaseCamera
    {
        /// <summary>
        /// Command 1, used by GetNumOfEntries, is passed as a literal rather than a named constant.
        /// </summary>
        private const UInt32 IMGFRMT_CMD_GET_LIST = 2;
        private const UInt32 IMGFRMT_CMD_SET_FORMAT = 3;
        private const UInt32 IMAGE_ARBITRARY_AOI_SUPPORTED = 4;

        /// <summary>
        /// Schnittstellendefinition für die Funktionalität Format.
        /// </summary>
        /// <param name="hCam">Kamerahandle</param>
        public ImageFormat(ref Int32 hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        /// Schnittstellen Default-Konstruktur.
        /// </summary>
        public ImageFormat()
        {
        }

        /// <summary>
        /// Diese Funktion können die Bild-Aufnahmeparameter geändert werden.
        /// </summary>
        public Status Set(UInt32 u32Format)
        {
            int nRet = 0;
            // The native call receives the format ID as a 4-byte buffer of host byte order.
            UInt32 sizeTemp = 4;
            byte[] tempArr = new byte[sizeTemp];

            System.Buffer.BlockCopy(BitConverter.GetBytes(u32Format), 0, tempArr, 0, 4);

            nRet = uEye.Interface.C.ImageFormat(m_CameraHandle, IMGFRMT_CMD_SET_FORMAT, tempArr, sizeTemp);

            return (Status)nRet;
        }

        /// <summary>
        /// Ermittelt die unterstützten Auflösungen und Farbaufnahmemodi.
        /// "FormatInfoList" wird die Information der ImageFormatInfo-Struktur angegeben.
        /// </summary>
        /// <param name="FormatInfoList">Array mit Informationen der unterstützten Formate</param>
        public Status GetList(out ImageFormatInfo[] FormatInfoList)
        {
            int nRet = 0;
            UInt32 u32NumberOfEntries = 0;
            UInt32 u32RequiredSize = 0;

            // Buffer layout: a 24-byte header holding the entry size at offset 0 and the entry
            // count at offset 4, then count entries of 192 bytes each.
            UInt32 u32_ImageFormatInfo_Size = 24;
            UInt32 u32_FormatInfo_Size = 192;

            FormatInfoList = null;

            // Ermitteln der verfügbaren Anzahl
            GetNumOfEntries(out u32NumberOfEntries);

            // Größe des Speichers für die Struktur berechnen
            u32RequiredSize = u32_ImageFormatInfo_Size + u32NumberOfEntries * u32_FormatInfo_Size;

            byte[] FormatList = new byte[u32RequiredSize];        // Zeiger auf die beiden Arrays (sizeof(IMAGE_FORMAT_INFO)*uiNumberOfEntries)

            // now we're ready to retrieve all format infos
            // Größe einer ImageFormatInfo Struktur am Anfang des Arrays speichern
            System.Buffer.BlockCopy(BitConverter.GetBytes(u32_FormatInfo_Size), 0, FormatList, 0, 4);

            // Wert für die Anzahl der Datensätze dahinter speichern
            System.Buffer.BlockCopy(BitConverter.GetBytes(u32NumberOfEntries), 0, FormatList, 4, 4);

            nRet = uEye.Interface.C.ImageFormat(m_CameraHandle, IMGFRMT_CMD_GET_LIST, FormatList, u32RequiredSize);

            if (nRet == (Int32)Status.SUCCESS)
            {
                // The array is only created on success; on failure FormatInfoList stays null.
                FormatInfoList = new ImageFormatInfo[u32NumberOfEntries];

                // Die ImageFormatInfo Strukturen auslesen
                for (int i = 0; i < u32NumberOfEntries; i++)
                {
                    // Entry i starts at 24 + i * 192; entry 2 starts at byte 408.
                    UInt32 u32Pos = u32_ImageFormatInfo_Size + (UInt32)i * u32_FormatInfo_Size;

                    // Auslesen der Struktur-Werte
                    FormatInfoList[i].FormatID = BitConverter.ToInt32(FormatList, (int)u32Pos); u32Pos += 4;

                    Int32 sizeWidth = BitConverter.ToInt32(FormatList, (int)u32Pos); u32Pos += 4;
                    Int32 sizeHeight = BitConverter.ToInt32(FormatList, (int)u32Pos); u32Pos += 4;
                    FormatInfoList[i].Size = new Size<Int32>(sizeWidth, sizeHeight);

                    Int32 x = BitConverter.ToInt32(FormatList, (int)u32Pos); u32Pos += 4;
                    Int32 y = BitConverter.ToInt32(FormatList, (int)u32Pos); u32Pos += 4;
                    FormatInfoList[i].Position = new Point<Int32>(x, y);

                    FormatInfoList[i].CaptureMode = (CaptureMode)BitConverter.ToUInt32(FormatList, (int)u32Pos); u32Pos += 4;

                    FormatInfoList[i].BinningMode = (BinningMode)BitConverter.ToUInt32(FormatList, (int)u32Pos); u32Pos += 4;
                    FormatInfoList[i].SubsamplingMode = (SubsamplingMode)BitConverter.ToUInt32(FormatList, (int)u32Pos); u32Pos += 4;

                    // The name field is a fixed 64-byte ASCII block; text after the first NUL is
                    // dropped, and a name without NUL keeps all 64 characters.
                    String formatName = Encoding.ASCII.GetString(FormatList, (int)u32Pos, 64);
                    Int32 nameEnd = formatName.IndexOf('\0');
                    FormatInfoList[i].FormatName = nameEnd >= 0 ? formatName.Substring(0, nameEnd) : formatName;
                    u32Pos += 64;  // Adresse verschieben um die die Breite des ImageFormatInfo String Arrays (ssDescription)

                    // Fields read so far: 8 four-byte values (32 bytes) plus 64 name bytes put the
                    // factor at offset 96 of the 192-byte entry; the remainder is not read.
                    FormatInfoList[i].SensorScalerFactor = BitConverter.ToDouble(FormatList, (int)u32Pos);
                    u32Pos += 8;  // Adresse verschieben um die die Breite des ImageFormatInfo.f64CurrSensorScalerFactor übrigsprang
                }
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Ermittelt die Anzug der unterstützen Auflösungen und Farbaufnahmemodi (in Integer)
        /// 
        /// Diese Funktion ermittelt die Anzahl der mit GetList() abrufbaren ImageFormatInfo-Strukturen.
        /// </summary>
        private Status GetNumOfEntries(out UInt32 u32Number)
        {
            int nRet = 0;
            UInt32 dwSize = 4;
            byte[] dwNumOfEntries = new byte[dwSize];

            // Command 1 fills the 4-byte buffer with the number of available entries.
            nRet = uEye.Interface.C.ImageFormat(m_CameraHandle, 1, dwNumOfEntries, dwSize);

            // The count is read even if the call failed; the zeroed buffer then yields 0.
            u32Number = BitConverter.ToUInt32(dwNumOfEntries, 0);

            return (Status)nRet;
        }

        /// <summary>
        /// Gibt an, ob "Free AOI" unterstützt wird.
        /// 
        /// Auf diese Weise können Sie ermitteln, ob alle Parameter beliebig innerhalb der Maximalwerte von der Kamera einstellbar sind.
        /// </summary>
        public Status GetArbitraryAOISupported(out Boolean bSupported)
        {
            int nRet = 0;
            uint bIsSupported = 0;
            uint _iSize = 4;

            byte[] v = new byte[_iSize];

            bSupported = false;
            nRet = uEye.Interface.C.ImageFormat(m_CameraHandle, IMAGE_ARBITRARY_AOI_SUPPORTED, v, _iSize);

            bIsSupported = BitConverter.ToUInt32(v, 0);
            if (nRet == (Int32)Defines.Status.SUCCESS)
            {
                // Only the value 2 counts as supported; any other value, including 1, gives false.
                if (bIsSupported == 2)
                {
                    bSupported = true;
                }
                else
                {
                    bSupported = false;
                }
            }

            return (Status)nRet;
        }
    }
}
