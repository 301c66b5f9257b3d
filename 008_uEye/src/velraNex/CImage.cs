/*
 * Loads and saves images through the one native CInterface.ImageFile call, which takes the load or
 * save command, a filename, a format, a quality and a memory ID. The overloads differ only in
 * which of these the caller supplies; each value left out is sent as 0. Each overload turns the
 * filename into a null-terminated char array and pins it while the call runs, so the native side
 * reads a stable pointer. GetHistogram and GetValues read image data back, after sizing or pinning
 * the caller's storage for the native call.
 */
using System;

namespace velraNex
{
	/// <summary>
	/// Summary description for CImage.
	/// </summary>
	public class CImage
	{
		public CImage()
        {
        }

		unsafe public int Load(String strFilename)
        {
			int result = DEFINES.IS_SUCCESS;

			// load
            UInt32 u32Mode = DEFINES.IS_IMAGE_FILE_CMD_LOAD;
			// Quality, memory ID and format are not arguments here, so 0 is passed for each.
			Int32 s32Quality = 0; 
			Int32 s32MemID = 0;
            Int32 s32Format = 0;

			Char[] pChar = null;

			// A null filename throws at the length check below. The char array is null-terminated
			// for the driver.
			pChar = (strFilename + "\0").ToCharArray();

			// An empty name sends a null pointer rather than a pointer to the lone terminator. A
			// non-empty name such as "a.bmp" becomes six chars ending in '\0'.
			if (strFilename.Length > 0 )
			{
				fixed(Char* ssz = pChar)
				{
					result = CInterface.ImageFile(
                        u32Mode,
						ssz,
						s32Format,
						s32Quality,
						s32MemID);
				}
			}
			else
			{
					result = CInterface.ImageFile(
                        u32Mode,
						null,
						s32Format,
						s32Quality,
						s32MemID);
			}

			return result;
		}
		/// <summary>
		/// Same as Load(String), but the caller's memory ID is passed in place of 0.
		/// </summary>
		public unsafe int Load(String strFilename, Int32 s32MemID)
		{
			int result = DEFINES.IS_SUCCESS;

			// load
            UInt32 u32Mode = DEFINES.IS_IMAGE_FILE_CMD_LOAD;
			Int32 s32Quality = 0; 
            Int32 s32Format = 0;

			Char[] pChar = null;

			pChar = (strFilename + "\0").ToCharArray();

			if (strFilename.Length > 0 )
			{
				fixed(Char* ssz = pChar)
				{
					result = CInterface.ImageFile(
                        u32Mode,
						ssz,
						s32Format,
						s32Quality,
						s32MemID);
				}
			}
			else
			{
					result = CInterface.ImageFile(
                        u32Mode,
						null,
						s32Format,
						s32Quality,
						s32MemID);
			}

			return result;
		}
        /// <summary>
        /// Saves with memory ID, format and quality all 0, in the same way as Load(String).
        /// </summary>
        public unsafe int Save(String strFilename)
        {
			int result = DEFINES.IS_SUCCESS;

			// save
            UInt32 u32Mode = DEFINES.IS_IMAGE_FILE_CMD_SAVE;
			Int32 s32Quality = 0; 
			Int32 s32MemID = 0;
            Int32 s32Format = 0;

			Char[] pChar = null;

			pChar = (strFilename + "\0").ToCharArray();

			if (strFilename.Length > 0 )
			{
				fixed(Char* ssz = pChar)
				{
					result = CInterface.ImageFile(
                        u32Mode,
						ssz,
						s32Format,
						s32Quality,
						s32MemID);
				}
			}
			else
			{
					result = CInterface.ImageFile(
                        u32Mode,
						null,
						s32Format,
						s32Quality,
						s32MemID);
			}

			return result;
		}
        /// <summary>
        /// Convert.ToInt32 throws OverflowException when u32Format is above Int32.MaxValue, before
        /// any native call is made.
        /// </summary>
        public unsafe int Save(String strFilename, UInt32 u32Format)
        {
			int result = DEFINES.IS_SUCCESS;

			// save
            UInt32 u32Mode = DEFINES.IS_IMAGE_FILE_CMD_SAVE;
			Int32 s32Quality = 0; 
			Int32 s32MemID = 0;

			Char[] pChar = null;

			pChar = (strFilename + "\0").ToCharArray();

			if (strFilename.Length > 0 )
			{
				fixed(Char* ssz = pChar)
				{
					result = CInterface.ImageFile(
                        u32Mode,
						ssz,
                        Convert.ToInt32(u32Format),
						s32Quality,
						s32MemID);
				}
			}
			else
			{
					result = CInterface.ImageFile(
                        u32Mode,
						null,
                        Convert.ToInt32(u32Format),
						s32Quality,
						s32MemID);
			}

			return result;
		}
        public unsafe int Save(String strFilename, UInt32 u32Format, Int32 s32Quality)
        {
			int result = DEFINES.IS_SUCCESS;

			// save
            UInt32 u32Mode = DEFINES.IS_IMAGE_FILE_CMD_SAVE;
			Int32 s32MemID = 0;

			Char[] pChar = null;

			pChar = (strFilename + "\0").ToCharArray();

			if (strFilename.Length > 0 )
			{
				fixed(Char* ssz = pChar)
				{
					result = CInterface.ImageFile(
                        u32Mode,
						ssz,
                        Convert.ToInt32(u32Format),
						s32Quality,
						s32MemID);
				}
			}
			else
			{
					result = CInterface.ImageFile(
                        u32Mode,
						null,
                        Convert.ToInt32(u32Format),
						s32Quality,
						s32MemID);
			}

			return result;
		}
        /// <summary>
        /// The caller chooses the memory ID; format and quality stay 0.
        /// </summary>
        public unsafe int Save(String strFilename, Int32 s32MemID)
        {
			int result = DEFINES.IS_SUCCESS;

			// save
            UInt32 u32Mode = DEFINES.IS_IMAGE_FILE_CMD_SAVE;
			Int32 s32Quality = 0; 
            Int32 s32Format = 0;

			Char[] pChar = null;

			pChar = (strFilename + "\0").ToCharArray();

			if (strFilename.Length > 0 )
			{
				fixed(Char* ssz = pChar)
				{
					result = CInterface.ImageFile(
                        u32Mode,
						ssz,
						s32Format,
						s32Quality,
						s32MemID);
				}
			}
			else
			{
					result = CInterface.ImageFile(
                        u32Mode,
						null,
						s32Format,
						s32Quality,
						s32MemID);
			}

			return result;
		}
        public unsafe int Save(String strFilename, Int32 s32MemID, UInt32 u32Format)
        {
			int result = DEFINES.IS_SUCCESS;

			// save
            UInt32 u32Mode = DEFINES.IS_IMAGE_FILE_CMD_SAVE;
			Int32 s32Quality = 0; 
			
			Char[] pChar = null;

			// An empty name yields an empty array, and fixed on an empty array gives a null
			// pointer. The native call therefore sees null, as in the other overloads' else
			// branch.
			pChar = strFilename.Length > 0 ? (strFilename + "\0").ToCharArray() : strFilename.ToCharArray();

            fixed (Char* ssz = pChar)
            {
                result = CInterface.ImageFile(
                    u32Mode,
                    ssz,
                    Convert.ToInt32(u32Format),
                    s32Quality,
                    s32MemID);
            }
			return result;
		}

        /// <summary>
        /// Every argument comes from the caller; only the save command is fixed.
        /// </summary>
        public unsafe int Save(String strFilename, Int32 s32MemID, UInt32 u32Format, Int32 s32Quality)
        {
			int result = DEFINES.IS_SUCCESS;

			// save
            UInt32 u32Mode = DEFINES.IS_IMAGE_FILE_CMD_SAVE;
			
			Char[] pChar = null;

			pChar = strFilename.Length > 0 ? (strFilename + "\0").ToCharArray() : strFilename.ToCharArray();

            fixed (Char* ssz = pChar)
            {
                result = CInterface.ImageFile(
                    u32Mode,
                    ssz,
                    Convert.ToInt32(u32Format),
                    s32Quality,
                    s32MemID);
            }
			return result;
		}

        
		#region Histogram

		// get histogram values out of the histogram table in the runtime
		public int GetHistogram(Int32 s32MemId, Int32 s32ColorMode, ref UInt32[] u32HistoMem)
		{
			int result = DEFINES.IS_SUCCESS;

			// Modes 26, 28 and 6 get 256 entries, and every other mode gets 768, which is three
			// times as many. The caller's array is always replaced, so any array passed in is
			// discarded.
			switch ( s32ColorMode )
			{
				case 26:
				case 28:
				case 6:
						u32HistoMem = new UInt32[256];
						break;
				
				default: 
						u32HistoMem = new UInt32[768];
						break;
			}


			// The native call fills the newly allocated array in place.
			result = CInterface.GetImageHistogram(
				 s32MemId,
				 s32ColorMode,
                 u32HistoMem);

			return result;  
		}
		#endregion Histogram

		unsafe public int GetValues(Int32 s32X, Int32 s32Y, ref Int32 s32Red, ref Int32 s32Green, ref Int32 s32Blue)
		{
			int result = DEFINES.IS_SUCCESS;

			// The three ref ints are pinned together, so the native call writes the red, green and
			// blue values at (s32X, s32Y) straight into the caller's variables.
			fixed (Int32* s32r = &s32Red) fixed (Int32* s32g = &s32Green)  fixed (Int32* s32b = &s32Blue)
			{

				result = CInterface.GetImgValue(s32X,s32Y,s32r,s32g,s32b);
			}


			return result;  
		}

    } // end public class CImage
}
