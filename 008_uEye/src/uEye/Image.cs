using System;
using uEye.Interface;
using uEye.Defines;

namespace uEye
{
	/// <summary>
	/// Each overload here builds the same ImageFile call and only changes the mode, format, quality
	/// and memory ID it passes on.
	/// </summary>
	public class Image : IBaseCamera
    {
		#region Initialisierung
        /// <summary>
		/// Initializes a new instance of the Image class using the default
		/// </summary>
		/// <param name="hCam">Device ID or Driver instance</param>
        public Image(ref Int32 hCam) : 
            base(ref hCam) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Image" /> class.
        /// </summary>
        public Image(): base() {}
		#endregion

        #region Public Function
        /// <summary>
        /// The is_ImageFile() allows for manipulating image files. It can be used to save images under user-defined file names or to import previously saved images. In addition, images can be copied from the RAM of the active camera module to the EEPROM. This will make the images available when using the same camera on a different computer.
        /// </summary>
        /// <param name="strFilename">Full path of filename</param>
        /// <returns></returns>
        public unsafe Status Load(String strFilename)
        {
            Int32 s32Ret = 0;
            // Format, quality and memory ID stay 0, so this overload leaves every choice except
            // the file name to the driver.
            UInt32 u32Mode = DEFINES.IS_IMAGE_FILE_CMD_LOAD; /* load image from file */
            Char[] cFilename = null;

            Int32 s32Format = 0;
            Int32 s32MemId = 0;
            Int32 s32Quality = 0;

            // A null strFilename throws NullReferenceException here, before any native call is
            // made.
            cFilename = strFilename.PadRight(strFilename.Length + 1, '\0').ToCharArray();

            // Load
            if (strFilename.Length > 0)
            {
                // Pinning stops the garbage collector from moving the array while the driver reads
                // it. The pointer is only valid inside this block.
                fixed (Char* cPointer = cFilename)
                {
                    s32Ret = Interface.C.ImageFile(this.m_CameraHandle, u32Mode, cPointer, s32Format, s32Quality, s32MemId);
                }
            }
            else
            {
                // An empty name sends a null pointer instead of a pointer to an empty array.
                s32Ret = Interface.C.ImageFile(this.m_CameraHandle, u32Mode, null, s32Format, s32Quality, s32MemId);
            }

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_ImageFile() allows for manipulating image files. It can be used to save images under user-defined file names or to import previously saved images. In addition, images can be copied from the RAM of the active camera module to the EEPROM. This will make the images available when using the same camera on a different computer.
        /// </summary>
        /// <param name="strFilename">Full path of filename</param>
        /// <param name="s32MemID">the ID of an image sequence in memory</param>
        /// <returns></returns>
        public unsafe Status Load(String strFilename, Int32 s32MemID)
        {
            Int32 s32Ret = 0;
            UInt32 u32Mode = DEFINES.IS_IMAGE_FILE_CMD_LOAD; /* load image from file */
            Char[] cFilename = null;

            Int32 s32Format = 0;
            // The memory ID is the only value that differs from the single-argument Load.
            Int32 s32MemId = s32MemID;
            Int32 s32Quality = 0;

            cFilename = strFilename.PadRight(strFilename.Length + 1, '\0').ToCharArray();

            // Load
            if (strFilename.Length > 0)
            {
                fixed (Char* cPointer = cFilename)
                {
                    s32Ret = Interface.C.ImageFile(this.m_CameraHandle, u32Mode, cPointer, s32Format, s32Quality, s32MemId);
                }
            }
            else
            {
                s32Ret = Interface.C.ImageFile(this.m_CameraHandle, u32Mode, null, s32Format, s32Quality, s32MemId);
            }

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_ImageFile() allows for manipulating image files. It can be used to save images under user-defined file names or to import previously saved images. In addition, images can be copied from the RAM of the active camera module to the EEPROM. This will make the images available when using the same camera on a different computer.
        /// </summary>
        /// <param name="strFilename"></param>
        /// <returns></returns>
        public unsafe Status Save(String strFilename)
        {
            Int32 s32Ret = 0;
            UInt32 u32Mode = DEFINES.IS_IMAGE_FILE_CMD_SAVE;
            Char[] cFilename = null;

            Int32 s32Format = 0;
            Int32 s32MemId = 0;
            Int32 s32Quality = 0;

            cFilename = strFilename.PadRight(strFilename.Length + 1, '\0').ToCharArray();

            // An empty name sends a null pointer to the driver instead of a file name.
            if (strFilename.Length > 0)
            {
                fixed (Char* cPointer = cFilename)
                {
                    s32Ret = Interface.C.ImageFile(this.m_CameraHandle, u32Mode, cPointer, s32Format, s32Quality, s32MemId);
                }
            }
            else
            {
                s32Ret = Interface.C.ImageFile(this.m_CameraHandle, u32Mode, null, s32Format, s32Quality, s32MemId);
            }

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_ImageFile() allows for manipulating image files. It can be used to save images under user-defined file names or to import previously saved images. In addition, images can be copied from the RAM of the active camera module to the EEPROM. This will make the images available when using the same camera on a different computer.
        /// </summary>
        /// <param name="strFilename"></param>
        /// <param name="u32Format"></param>
        /// <returns></returns>
        public unsafe Status Save(String strFilename, UInt32 u32Format)
        {
            Int32 s32Ret = 0;
            UInt32 u32Mode = DEFINES.IS_IMAGE_FILE_CMD_SAVE;
            Char[] cFilename = null;

            // Convert.ToInt32 throws OverflowException if u32Format is above Int32.MaxValue
            // (2147483647).
            Int32 s32Format = System.Convert.ToInt32(u32Format);
            Int32 s32MemId = 0;
            Int32 s32Quality = 0;

            cFilename = strFilename.PadRight(strFilename.Length + 1, '\0').ToCharArray();

            if (strFilename.Length > 0)
            {
                fixed (Char* cPointer = cFilename)
                {
                    s32Ret = Interface.C.ImageFile(this.m_CameraHandle, u32Mode, cPointer, s32Format, s32Quality, s32MemId);
                }
            }
            else
            {
                s32Ret = Interface.C.ImageFile(this.m_CameraHandle, u32Mode, null, s32Format, s32Quality, s32MemId);
            }

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_ImageFile() allows for manipulating image files. It can be used to save images under user-defined file names or to import previously saved images. In addition, images can be copied from the RAM of the active camera module to the EEPROM. This will make the images available when using the same camera on a different computer.
        /// </summary>
        /// <param name="strFilename"></param>
        /// <param name="u32Format"></param>
        /// <param name="s32Quality"></param>
        /// <returns></returns>
        public unsafe Status Save(String strFilename, UInt32 u32Format, Int32 s32Quality)
        {
            Int32 s32Ret = 0;
            UInt32 u32Mode = DEFINES.IS_IMAGE_FILE_CMD_SAVE;
            Char[] cFilename = null;

            Int32 s32Format = System.Convert.ToInt32(u32Format);
            Int32 s32MemId = 0;
            // Quality is passed through as given, with no range check in this wrapper.
            Int32 quality = s32Quality;

            cFilename = strFilename.PadRight(strFilename.Length + 1, '\0').ToCharArray();

            if (strFilename.Length > 0)
            {
                fixed (Char* cPointer = cFilename)
                {
                    s32Ret = Interface.C.ImageFile(this.m_CameraHandle, u32Mode, cPointer, s32Format, quality, s32MemId);
                }
            }
            else
            {
                s32Ret = Interface.C.ImageFile(this.m_CameraHandle, u32Mode, null, s32Format, quality, s32MemId);
            }

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_ImageFile() allows for manipulating image files. It can be used to save images under user-defined file names or to import previously saved images. In addition, images can be copied from the RAM of the active camera module to the EEPROM. This will make the images available when using the same camera on a different computer.
        /// </summary>
        /// <param name="strFilename"></param>
        /// <param name="s32MemID"></param>
        /// <returns></returns>
        public unsafe Status Save(String strFilename, Int32 s32MemID)
        {
            Int32 s32Ret = 0;
            UInt32 u32Mode = DEFINES.IS_IMAGE_FILE_CMD_SAVE;
            Char[] cFilename = null;

            Int32 s32Format = 0;
            Int32 s32MemId = s32MemID;
            Int32 s32Quality = 0;

            cFilename = strFilename.PadRight(strFilename.Length + 1, '\0').ToCharArray();

            if (strFilename.Length > 0)
            {
                fixed (Char* cPointer = cFilename)
                {
                    s32Ret = Interface.C.ImageFile(this.m_CameraHandle, u32Mode, cPointer, s32Format, s32Quality, s32MemId);
                }
            }
            else
            {
                s32Ret = Interface.C.ImageFile(this.m_CameraHandle, u32Mode, null, s32Format, s32Quality, s32MemId);
            }

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_ImageFile() allows for manipulating image files. It can be used to save images under user-defined file names or to import previously saved images. In addition, images can be copied from the RAM of the active camera module to the EEPROM. This will make the images available when using the same camera on a different computer.
        /// </summary>
        /// <param name="strFilename"></param>
        /// <param name="s32MemID"></param>
        /// <param name="u32Format"></param>
        /// <returns></returns>
        public unsafe Status Save(String strFilename, Int32 s32MemID, UInt32 u32Format)
        {
            Int32 s32Ret = 0;
            UInt32 u32Mode = DEFINES.IS_IMAGE_FILE_CMD_SAVE;
            Char[] cFilename = null;

            Int32 s32Format = System.Convert.ToInt32(u32Format);
            Int32 s32MemId = s32MemID;
            Int32 s32Quality = 0;


            // This overload has no empty-name branch. The array is pinned even when it is empty;
            // an empty name stays an empty array, which pins as a null pointer.
            cFilename = (strFilename.Length > 0) ? strFilename.PadRight(strFilename.Length + 1, '\0').ToCharArray() : new Char[0];

            fixed (Char* cPointer = cFilename)
            {
                s32Ret = Interface.C.ImageFile(this.m_CameraHandle, u32Mode, cPointer, s32Format, s32Quality, s32MemId);
            }

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_ImageFile() allows for manipulating image files. It can be used to save images under user-defined file names or to import previously saved images. In addition, images can be copied from the RAM of the active camera module to the EEPROM. This will make the images available when using the same camera on a different computer.
        /// </summary>
        /// <param name="strFilename"></param>
        /// <param name="s32MemID"></param>
        /// <param name="u32Format"></param>
        /// <param name="s32Quality"></param>
        /// <returns></returns>
        public unsafe Status Save(String strFilename, Int32 s32MemID, UInt32 u32Format, Int32 s32Quality)
        {
            Int32 s32Ret = 0;
            UInt32 u32Mode = DEFINES.IS_IMAGE_FILE_CMD_SAVE;
            Char[] cFilename = null;

            Int32 s32Format = System.Convert.ToInt32(u32Format);
            Int32 s32MemId = s32MemID;
            Int32 quality = s32Quality;

            cFilename = (strFilename.Length > 0) ? strFilename.PadRight(strFilename.Length + 1, '\0').ToCharArray() : new Char[0];

            // The name is always pinned and passed, with no empty-name branch; an empty name stays
            // an empty array, which pins as a null pointer.
            fixed (Char* cPointer = cFilename)
            {
                s32Ret = Interface.C.ImageFile(this.m_CameraHandle, u32Mode, cPointer, s32Format, quality, s32MemId);
            }

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The GetHistogram() function can be used to read the distribution of the luminance or the RGB components in the image. The function returns color-specific histograms. The number of colors returned depends on the color format and color mode of the supplied image.
        /// </summary>
        /// <param name="s32MemId"></param>
        /// <param name="s32ColorMode"></param>
        /// <param name="u32HistoMem"></param>
        /// <returns></returns>
        public Status GetHistogram(Int32 s32MemId, Int32 s32ColorMode, out UInt32[] u32HistoMem)
        {
            Int32 s32Ret = 0;

            // Only the three modes listed as monochrome get a single 256-entry channel. Every
            // other mode gets 3 x 256 = 768 entries, one block of 256 per colour.
            switch (s32ColorMode)
            {
                // monochrome color modes
                case 26:
                case 28:
                case 6:
                    u32HistoMem = new UInt32[256];
                    break;

                default:
                    u32HistoMem = new UInt32[768];
                    break;
            }

            // The array is allocated before the call, so u32HistoMem is non-null even when the
            // driver returns an error.
            s32Ret = Interface.C.GetImageHistogram(this.m_CameraHandle, s32MemId, s32ColorMode, u32HistoMem);

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The GetValues() function can be used to read the gray value (monochrome camera models) of the RGB value (RGB camera models) of a pixel. To determine gray value or RGB value, the image data are converted to RGB 24 in the internal image memory of the camera system.
        /// </summary>
        /// <param name="s32X"></param>
        /// <param name="s32Y"></param>
        /// <param name="s32Red"></param>
        /// <param name="s32Green"></param>
        /// <param name="s32Blue"></param>
        /// <returns></returns>
        public unsafe Status GetValues(Int32 s32X, Int32 s32Y, out Int32 s32Red, out Int32 s32Green, out Int32 s32Blue)
        {
            Int32 s32Ret = 0;
            // Nested fixed blocks pin all three out parameters so the driver can write the pixel's
            // components straight into them.
            fixed (Int32* ps32Red = &s32Red)
            {
                fixed (Int32* ps32Green = &s32Green)

                    fixed (Int32* ps32Blue = &s32Blue)
                    {
                        s32Ret = Interface.C.GetImgValue(this.m_CameraHandle, s32X, s32Y, ps32Red, ps32Green, ps32Blue);
                    }
            }
            return ((Status)s32Ret);
        }
        #endregion
    }
}
