/*
 * Wraps a single native entry point, CInterface.DirectRenderer, which takes a command number, a
 * pointer to a parameter buffer and the buffer's size in bytes. Setters copy their arguments into
 * a small array or pass the address of a parameter. Getters pass a buffer for the native call to
 * fill. Commands without data still pass a pointer to one zeroed Int32 with size 4, so the native
 * side always gets a valid buffer. The native return code is handed back unchanged by every method
 * except CeckCompatibility.
 */
using System;
using System.Runtime.InteropServices; // for marshalling

namespace velraNex
{
	/// <summary>
	/// The class has no fields, so each call depends only on its arguments and on the native side.
	/// </summary>
	public class CDirectRenderer
	{
		public CDirectRenderer()
		{
		}

		/// <summary>
		/// Packs width and height into two consecutive UInt32 values so the native side reads them
		/// as one 8-byte block: width at offset 0, height at offset 4.
		/// </summary>
		public unsafe int SetOverlaySize(System.UInt32 u32Width, System.UInt32 u32Height)
		{
			int nRet = 0;

			System.UInt32[] arr = new System.UInt32[2];
			arr[0] = u32Width;
			arr[1] = u32Height;
			// fixed pins the managed array so the garbage collector cannot move it while the
			// native call reads through pArr; the pointer is valid only inside this block.
			fixed (System.UInt32* pArr = arr)
			{
				nRet = CInterface.DirectRenderer(7, pArr, 8);
			}

			return nRet;
		}

		/// <summary>
		/// Uses the same layout as SetOverlaySize: X at offset 0, Y at offset 4, 8 bytes in all.
		/// </summary>
		public unsafe int SetOverlayPosition(System.UInt32 u32PosX, System.UInt32 u32PosY)
		{
			int nRet = 0;

			System.UInt32[] arr = new System.UInt32[2];
			arr[0] = u32PosX;
			arr[1] = u32PosY;
			fixed (System.UInt32* pArr = arr)
			{
				nRet = CInterface.DirectRenderer(8, pArr, 8);
			}

			return nRet;
		}

		/// <summary>
		/// Sends three Int32 colour components in red, green, blue order; 3 × 4 = 12 bytes is the
		/// size passed.
		/// </summary>
		public unsafe int SetOverlayKeyColor(System.Int32 s32Red, System.Int32 s32Green, System.Int32 s32Blue)
		{
			int nRet = 0;

			System.Int32[] arr = new System.Int32[3];
			arr[0] = s32Red;
			arr[1] = s32Green;
			arr[2] = s32Blue;
			fixed (System.Int32* pArr = arr)
			{
				nRet = CInterface.DirectRenderer(9, pArr, 12);
			}

			return nRet;
		}

		/// <summary>
		/// Passes the address of the by-value parameter itself, which needs no pinning because it
		/// lives on the stack; Marshal.SizeOf of a UInt32 gives 4.
		/// </summary>
		public unsafe int SetUserSync(System.UInt32 u32SyncPosition)
		{
			int nRet = 0;
			nRet = CInterface.DirectRenderer(19, &u32SyncPosition, Convert.ToUInt32(Marshal.SizeOf(u32SyncPosition)));
			return nRet;
		}

		public unsafe int SetStealFormat(System.Int32 s32ColorMode)
		{
			int nRet = 0;
			nRet = CInterface.DirectRenderer(23, &s32ColorMode, Convert.ToUInt32(Marshal.SizeOf(s32ColorMode)));
			return nRet;
		}

		/// <summary>
		/// The window handle travels as a 32-bit integer, so the size passed is 4 bytes.
		/// </summary>
		public unsafe int SetWindowHandle(System.Int32 hWnd)
		{
			int nRet = 0;
			nRet = CInterface.DirectRenderer(10, &hWnd, Convert.ToUInt32(Marshal.SizeOf(hWnd)));
			return nRet;
		}

		/// <summary>
		/// Pins the caller's variable so the native call writes the colour mode straight into it;
		/// whatever it writes stays there even when the return code is non-zero.
		/// </summary>
		public unsafe int GetStealFormat(ref System.Int32 s32ColorMode)
		{
			int nRet = 0;
			fixed (System.Int32* pColorMode = &s32ColorMode)
			{
				nRet = CInterface.DirectRenderer(24, pColorMode, Convert.ToUInt32(Marshal.SizeOf(s32ColorMode)));
			}
			return nRet;
		}

		/// <summary>
		/// Unlike GetStealFormat, the result lands in a temporary array and is copied out only on a
		/// zero return, so the caller's width and height stay unchanged on failure.
		/// </summary>
		public unsafe int GetOverlaySize(ref System.UInt32 u32Width, ref System.UInt32 u32Height)
		{
			int nRet = 0;

			System.UInt32[] arr = new System.UInt32[2];
			fixed (System.UInt32* pArr = arr)
			{
				nRet = CInterface.DirectRenderer(26, pArr, 8);
			}

			if (nRet == 0)
			{
				u32Width = arr[0];
				u32Height = arr[1];
			}

			return nRet;
		}

		/// <summary>
		/// Reads 12 bytes back as red, green, blue in that order; the ref arguments change only
		/// when the call returns 0.
		/// </summary>
		public unsafe int GetOverlayKeyColor(ref System.Int32 s32Red, ref System.Int32 s32Green, ref System.Int32 s32Blue)
		{
			int nRet = 0;

			System.Int32[] arr = new System.Int32[3];
			fixed (System.Int32* pArr = arr)
			{
				nRet = CInterface.DirectRenderer(3, pArr, 12);
			}

			if (nRet == 0)
			{
				s32Red = arr[0];
				s32Green = arr[1];
				s32Blue = arr[2];
			}

			return nRet;
		}

		/// <summary>
		/// The size is derived from the array length: 4 bytes per element × 2 elements = 8, the
		/// same value the other two-value calls pass as a constant.
		/// </summary>
		public unsafe int GetMaxOverlaySize(ref System.UInt32 u32MaxWidth, ref System.UInt32 u32MaxHeight)
		{
			int nRet = 0;

			System.UInt32[] arr = new System.UInt32[2];
			System.UInt32 nSize = System.Convert.ToUInt32(4*arr.Length);

			fixed (System.UInt32* pArr = arr)
			{
				nRet = CInterface.DirectRenderer(2, pArr, nSize);
			}

			if (nRet == 0)
			{
				u32MaxWidth = arr[0];
				u32MaxHeight = arr[1];
			}

			return nRet;
		}

		/// <summary>
		/// The device context handle is written directly into hDC through the pinned pointer, as a
		/// 32-bit value.
		/// </summary>
		public unsafe int GetOverlayDC(ref System.Int32 hDC)
		{
			int nRet = 0;
			fixed (System.Int32* pDC = &hDC)
			{
				nRet = CInterface.DirectRenderer(1, pDC, Convert.ToUInt32(Marshal.SizeOf(hDC)));
			}
			return nRet;
		}

		/// <summary>
		/// Fills in the minimum first, then the maximum; the caller's variables keep their old
		/// values if the call fails.
		/// </summary>
		public unsafe int GetUserSyncPosRange(ref System.UInt32 u32PosMin, ref System.UInt32 u32PosMax)
		{
			int nRet = 0;

			System.UInt32[] arr = new System.UInt32[2];
			System.UInt32 nSize = System.Convert.ToUInt32(4*arr.Length);

			fixed (System.UInt32* pArr = arr)
			{
				nRet = CInterface.DirectRenderer(20, pArr, nSize);
			}

			if (nRet == 0)
			{
				u32PosMin = arr[0];
				u32PosMax = arr[1];
			}

			return nRet;
		}


		public unsafe int ShowOverlay()
		{
			int nRet = 0;
			// The zeroed Int32 is only there so the command has a buffer to point at; its value
			// carries no data.
			System.Int32 s32Empty = 0;
			nRet = CInterface.DirectRenderer(6, &s32Empty, Convert.ToUInt32(Marshal.SizeOf(s32Empty)));
			return nRet;
		}

		public unsafe int HideOverlay()
		{
			int nRet = 0;
			System.Int32 s32Empty = 0;
			nRet = CInterface.DirectRenderer(5, &s32Empty, Convert.ToUInt32(Marshal.SizeOf(s32Empty)));
			return nRet;
		}
	
		public unsafe int EnableScaling()
		{
            int nRet = 0;
            System.Int32 s32Empty = 0;
            nRet = CInterface.DirectRenderer(11, &s32Empty, Convert.ToUInt32(Marshal.SizeOf(s32Empty)));
            return nRet;
		}

        /// <summary>
        /// Sends command 25, which differs from EnableScaling's 11, with the same empty 4-byte
        /// buffer.
        /// </summary>
        public unsafe int EnableImageScaling()
        {
            int nRet = 0;
            System.Int32 s32Empty = 0;
            nRet = CInterface.DirectRenderer(25, &s32Empty, Convert.ToUInt32(Marshal.SizeOf(s32Empty)));
            return nRet;
        }

        public unsafe int DisableScaling()
		{
            int nRet = 0;
            System.Int32 s32Empty = 0;
            nRet = CInterface.DirectRenderer(12, &s32Empty, Convert.ToUInt32(Marshal.SizeOf(s32Empty)));
            return nRet;
		}

		public unsafe int EnableSemiTransparent()
		{
			int nRet = 0;
			System.Int32 s32Empty = 0;
			nRet = CInterface.DirectRenderer(14, &s32Empty, Convert.ToUInt32(Marshal.SizeOf(s32Empty)));
			return nRet;
		}

		public unsafe int DisableSemiTransparent()
		{
			int nRet = 0;
			System.Int32 s32Empty = 0;
			nRet = CInterface.DirectRenderer(15, &s32Empty, Convert.ToUInt32(Marshal.SizeOf(s32Empty)));
			return nRet;
		}

		public unsafe int VsyncAuto()
		{
			int nRet = 0;
			System.Int32 s32Empty = 0;
			nRet = CInterface.DirectRenderer(18, &s32Empty, Convert.ToUInt32(Marshal.SizeOf(s32Empty)));
			return nRet;
		}

		public unsafe int VsyncOff()
		{
			int nRet = 0;
			System.Int32 s32Empty = 0;
			nRet = CInterface.DirectRenderer(17, &s32Empty, Convert.ToUInt32(Marshal.SizeOf(s32Empty)));
			return nRet;
		}

		public unsafe int ReleaseDC()
		{
			int nRet = 0;
			System.Int32 s32Empty = 0;
			nRet = CInterface.DirectRenderer(4, &s32Empty, Convert.ToUInt32(Marshal.SizeOf(s32Empty)));
			return nRet;
		}

		public unsafe int ClearOverlay()
		{
			int nRet = 0;
			System.Int32 s32Empty = 0;
			nRet = CInterface.DirectRenderer(13, &s32Empty, Convert.ToUInt32(Marshal.SizeOf(s32Empty)));
			return nRet;
		}

		/// <summary>
		/// Passes the file name as UTF-16 characters, at 2 bytes per char, so a 10-character name
		/// sends 20 bytes.
		/// </summary>
		public int LoadOverlayFromFile(String strFilename)
		{
			int nRet = 0;

			char[] parr = new char[255];
			parr = strFilename.ToCharArray();

			unsafe
			{
				// An empty name gives a zero-length array, and &parr[0] then throws
				// IndexOutOfRangeException before any native call; a null name throws
				// NullReferenceException at ToCharArray.
				fixed (char* pp = &parr[0])
				{
					System.UInt32 nSize = System.Convert.ToUInt32(2*parr.Length);

					nRet = CInterface.DirectRenderer(21, pp, nSize);
				}
			}

			return nRet;
		}

		/// <summary>
		/// The wait value is handed to the native call by address, unchanged.
		/// </summary>
		public unsafe int StealNextFrame(System.Int32 s32Wait)
		{
			int nRet = 0;

			nRet = CInterface.DirectRenderer(22, &s32Wait, Convert.ToUInt32(Marshal.SizeOf(s32Wait)));

			return nRet;
		}

		/// <summary>
		/// Compatibility comes only from the native result: any value other than 194 sets bCompat
		/// to true, and exactly 194 sets it to false. The method always returns 0, so callers must
		/// read bCompat rather than the return code.
		/// </summary>
		public unsafe int CeckCompatibility(ref bool bCompat)
		{
			int nRet = 0;
			System.Int32 s32Empty = 0;
			int nResult = 0;

			nResult = CInterface.DirectRenderer(16, &s32Empty, Convert.ToUInt32(Marshal.SizeOf(s32Empty)));

			if (nResult != 194)
			{
				bCompat = true;
			}
			else
			{
				bCompat = false;			
			}

			return nRet;
		}

	}
}
