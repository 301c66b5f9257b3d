/*
 * Manages image buffers for one camera through the native C layer: allocating, freeing, activating
 * and locking them, reading their geometry, and exposing their contents as raw pointers, copies or
 * GDI+ bitmaps. Every call uses the camera handle from IBaseCamera, and a Sequence built from the
 * same handle is kept for ordering buffers. All geometry queries go through Inquire, which returns
 * width, height, bits per pixel and pitch together; the narrower getters keep one of those values
 * and drop the rest. The parameterless Allocate overloads size a buffer from the current AOI and
 * pixel format, so those must be set first.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using uEye.Defines;
using uEye.Interface;
using uEye.Types;

namespace uEye
{
	public  class Memory : IBaseCamera
	{
		#region --- local memory management ---
		/// <summary>
		/// Sequence helper that shares this object's camera handle when built through the handle
		/// constructor; the setter can replace it with any instance.
		/// </summary>
		private Sequence m_Sequence;
		#endregion --- local memory management ---
		
		#region --- initializations ---
		public Memory(ref Int32 hCam)
			: base(ref hCam)
		{
			m_Sequence = new Sequence(ref hCam);
		}

		public Memory() : base()
		{
			m_Sequence = new Sequence();
		}
		#endregion --- initializations ---

		#region --- properties ---
		public Sequence Sequence
		{
			get
			{
				return m_Sequence;
			}
			set
			{
				m_Sequence = value;
			}
		}
		#endregion --- properties ---

		#region --- function calls ---

		/// <summary>
		/// The count is queried first, then an array of exactly that size is filled. idList stays
		/// null if the count query fails or reports zero, and the result is the status of whichever
		/// native call ran last.
		/// </summary>
		public Defines.Status GetList(out Int32[] idList)
		{
			Defines.Status statusRet = Defines.Status.SUCCESS;

			idList = null;
			Int32 s32NumberOfIds = 0;

			statusRet = (Defines.Status)C.GetMemoryIDListSize(m_CameraHandle, ref s32NumberOfIds);
			if(statusRet == Status.SUCCESS)
			{
				if(s32NumberOfIds > 0)
				{
					idList = new Int32[s32NumberOfIds];
					statusRet = (Defines.Status)C.GetMemoryIDList(m_CameraHandle, idList  , s32NumberOfIds);
				}
			}

			return statusRet;
		}


		/// <summary>
		/// Reserves a buffer with the given size and depth; s32MemId is 0 until the native call
		/// writes the new id.
		/// </summary>
		public Defines.Status Allocate(Int32 s32Width, Int32 s32Height, Int32 s32BitsPerPixel, out Int32 s32MemId)
		{
			Int32 s32Ret = 0;
			s32MemId = 0;

			s32Ret = C.AlloctedImageMem(m_CameraHandle, s32Width, s32Height, s32BitsPerPixel, ref s32MemId);

			return (Status)s32Ret;
		}
		public Defines.Status Allocate(Int32 s32Width, Int32 s32Height, Int32 s32BitsPerPixel,bool bSetActive, out Int32 s32MemId)
		{
			Int32 s32Ret = 0;
			s32MemId = 0;

			s32Ret = C.AlloctedImageMem(m_CameraHandle, s32Width, s32Height, s32BitsPerPixel, ref s32MemId);
			// Activation happens only when allocation returned 0, and the status of SetActive does
			// not change the returned value.
			if(s32Ret == 0)
			{
				if(bSetActive)
				{
					SetActive(s32MemId);
				}
			}

			return (Status)s32Ret;
		}

		/// <summary>
		/// The new id is not handed back, so the buffer can be found afterwards only through
		/// GetList.
		/// </summary>
		public Defines.Status Allocate(Int32 s32Width, Int32 s32Height, Int32 s32BitsPerPixel)
		{
			Int32 s32Ret = 0;
			Int32 s32MemId = 0;

			s32Ret = C.AlloctedImageMem(m_CameraHandle, s32Width, s32Height, s32BitsPerPixel, ref s32MemId);

			return (Status)s32Ret;
		}

		public Defines.Status Allocate(Int32 s32Width, Int32 s32Height)
		{
			Int32 s32Return = 0;
			Int32 s32MemId = 0;
			Int32 s32BitsPerPixel = 0;

			// Depth comes from the camera's current pixel format rather than from a parameter.
			PixelFormat pixelformat = new PixelFormat(ref m_CameraHandle);
			pixelformat.GetBitsPerPixel(out s32BitsPerPixel);

			s32Return = C.AlloctedImageMem(m_CameraHandle, s32Width, s32Height, s32BitsPerPixel, ref s32MemId);

			return (Status)s32Return;
		}
		public Defines.Status Allocate(Size<Int32> size)
		{
			return this.Allocate(size.Width, size.Height);
		}

		public Defines.Status Allocate(Size<Int32> size, Int32 s32BitsPerPixel)
		{
			return this.Allocate(size.Width, size.Height, s32BitsPerPixel);
		}

		public Defines.Status Free(Int32 s32MemId)
		{
			Int32 s32Ret = 0;
			
			s32Ret = C.FreeMemory(m_CameraHandle, s32MemId);

			return (Status)s32Ret;
		}

		public Defines.Status Free(Int32[] memIdList)
		{
			Defines.Status s32Ret = Defines.Status.SUCCESS;

			// A null list is skipped. The results for individual ids are not combined, so this
			// overload returns SUCCESS for any input.
			if (memIdList != null)
			{
				foreach(Int32 s32Id in memIdList)
				{
					Free(s32Id);
				}
			}
			return s32Ret;
		}
		
		public Defines.Status SetActive(Int32 s32MemId)
		{
			Int32 s32Ret = 0;
			
			s32Ret = C.SetMemory(m_CameraHandle, s32MemId);

			return (Status)s32Ret;
		}

		public Defines.Status GetWidth(Int32 s32MemId,out Int32 s32Width)
		{
			Int32 s32Dummy, s32Bpp, s32Pitch;

			// Inquire's s32X slot carries the width and s32Y the height; the other values are
			// discarded.
			return Inquire(s32MemId, out s32Width, out s32Dummy, out s32Bpp, out s32Pitch);

		}

		public Defines.Status GetHeight(Int32 s32MemId,out Int32 s32Height)
		{
			Int32 s32Dummy, s32Bpp, s32Pitch;

			return Inquire(s32MemId, out s32Dummy, out s32Height, out s32Bpp, out s32Pitch);
		}

		public Defines.Status GetPitch(Int32 s32MemId,out Int32 s32Pitch)
		{
			Int32 s32Dummy, s32Height, s32Bpp;

			return Inquire(s32MemId, out s32Dummy, out s32Height, out s32Bpp, out s32Pitch);
		}

		public Defines.Status GetBitsPerPixel(Int32 s32MemId,out Int32 s32Bpp)
		{
			Int32 s32Dummy, s32Pitch, s32Height;


			return Inquire(s32MemId, out s32Dummy, out s32Height, out s32Bpp, out s32Pitch);

		}

		public Defines.Status GetSize(Int32 s32MemId,out Int32 s32Width, out Int32 s32Height)
		{
			Int32 s32Dummy, s32Bpp;

			return Inquire(s32MemId, out s32Width, out s32Height, out s32Dummy, out s32Bpp);
		}

		public Defines.Status GetSize(Int32 s32MemId,out Size<Int32> size)
		{
			Defines.Status statusRet = Defines.Status.SUCCESS;
			size = null;
			Int32 s32Width, s32Height, s32Dummy, s32BitsPerPixel;

			statusRet = Inquire(s32MemId, out s32Width, out s32Height, out s32Dummy, out s32BitsPerPixel);
			if(statusRet == Defines.Status.SUCCESS)
			{
				size = new Size<int>();
				size.Width = s32Width;
				size.Height = s32Height;
			}

			return statusRet;
		}

		/// <summary>
		/// The out parameters may refer to movable managed storage, so each is pinned with fixed
		/// while its address is passed to the native query.
		/// </summary>
		public Defines.Status Inquire(Int32 s32MemId,out Int32 s32X,out Int32 s32Y,out Int32 s32BitsPerPixel,out Int32 s32Pitch)
		{
			Int32 s32Ret = 0;

			unsafe
			{
				fixed (Int32 *pX = &s32X)
					fixed (Int32 *pY = &s32Y)
						fixed (Int32 *pBpp = &s32BitsPerPixel)
							fixed (Int32 *pPitch = &s32Pitch)
							{
								s32Ret = C.InquireMemory(m_CameraHandle, s32MemId, pX, pY, pBpp, pPitch);
							}
			}

			return (Status)s32Ret;
		}

		public Defines.Status GetActive(out Int32 s32MemId)
		{
			Int32 s32Ret = 0;

			unsafe
			{
				fixed (Int32 *pMemId = &s32MemId)
					s32Ret = C.GetActiveImageMem(m_CameraHandle, pMemId);
			}

			return (Status)s32Ret;
		}

		/// <summary>
		/// Returns the address of the active buffer as the driver reports it; nothing is allocated
		/// here.
		/// </summary>
		public Defines.Status ToIntPtr(out IntPtr ptr)
		{
			Defines.Status statusRet = Defines.Status.SUCCESS;

			unsafe
			{
				char* pMemId;
				statusRet = (Defines.Status)C.GetImageMem(m_CameraHandle, &pMemId);
				ptr = new System.IntPtr(pMemId);
			}

			return statusRet;
		}

		/// <summary>
		/// The destination is allocated with Marshal.AllocHGlobal; the caller releases it with Marshal.FreeHGlobal.
		/// </summary>
		public Defines.Status CopyImageMem(IntPtr ptrSrc, Int32 s32Id, out IntPtr ptrDst)
		{
			Defines.Status statusRet = Defines.Status.SUCCESS;

			unsafe
			{
				char* pChar1;
				char* pChar2;

				pChar1 = (char*)ptrSrc.ToPointer();

				Int32 s32Width, s32Height, s32Bpp, s32Pitch;
				// The source buffer's pitch and height determine the destination size. For
				// example, a pitch of 1920 bytes over 1080 lines gives 2,073,600 bytes. If the
				// inquiry fails, nothing is allocated and ptrDst is IntPtr.Zero.
				statusRet = Inquire(s32Id, out s32Width, out s32Height, out s32Bpp, out s32Pitch);
				if (statusRet != Defines.Status.SUCCESS)
				{
					ptrDst = IntPtr.Zero;
					return statusRet;
				}

				IntPtr dstPtr = Marshal.AllocHGlobal(s32Pitch * s32Height);
				pChar2 = (char*)dstPtr.ToPointer();

				statusRet = (Defines.Status)  C.CopyImageMem(m_CameraHandle, pChar1, s32Id, pChar2);
				// If the copy fails, the destination is freed at once and the null pointer becomes
				// IntPtr.Zero, so the caller frees ptrDst only when the status is SUCCESS.
				if (statusRet != Defines.Status.SUCCESS)
				{
					Marshal.FreeHGlobal(dstPtr);
					pChar2 = null;
				}
				ptrSrc = new System.IntPtr(pChar1);
				ptrDst = new System.IntPtr(pChar2);
			}

			return statusRet;
		}

		/// <summary>
		/// The destination is allocated with Marshal.AllocHGlobal; the caller releases it with Marshal.FreeHGlobal.
		/// </summary>
		public Defines.Status CopyImageMemLines(IntPtr ptrSrc, Int32 s32Id, Int32 s32Lines, out IntPtr ptrDst)
		{
			Defines.Status statusRet = Defines.Status.SUCCESS;

			unsafe
			{
				char* ptrc1;
				char* ptrc2;

				ptrc1 = (char*)ptrSrc.ToPointer();

				Int32 s32Width, s32Height, s32Bpp, s32Pitch;
				statusRet = Inquire(s32Id, out s32Width, out s32Height, out s32Bpp, out s32Pitch);
				if (statusRet != Defines.Status.SUCCESS)
				{
					ptrDst = IntPtr.Zero;
					return statusRet;
				}

				// Only s32Lines rows are reserved; for example, a pitch of 1920 over 10 lines is
				// 19,200 bytes. The full height is queried but not used for the size.
				IntPtr dstPtr = Marshal.AllocHGlobal(s32Pitch * s32Lines);
				ptrc2 = (char*)dstPtr.ToPointer();

				statusRet = (Defines.Status)  C.CopyImageMemLines(m_CameraHandle, ptrc1, s32Id, s32Lines, ptrc2);
				if (statusRet != Defines.Status.SUCCESS)
				{
					Marshal.FreeHGlobal(dstPtr);
					ptrc2 = null;
				}
				ptrSrc = new System.IntPtr(ptrc1);
				ptrDst = new System.IntPtr(ptrc2);
			}

			return statusRet;
		}
        /// <summary>
        /// Unlike the parameterless ToIntPtr, this resolves the address of the buffer named by
        /// s32MemId, whether or not that buffer is active.
        /// </summary>
        public Defines.Status ToIntPtr(Int32 s32MemId,out IntPtr ptr)
		{
			Defines.Status statusRet = Defines.Status.SUCCESS;

			unsafe
			{
				char* pMemId;
				statusRet = (Defines.Status)C.GetMemPointer(m_CameraHandle, &pMemId, s32MemId);
				ptr = new System.IntPtr(pMemId);
			}
			return statusRet;
		}

		/// <summary>
		/// Builds a Bitmap over the driver's buffer without copying (RGB-ordered modes excepted, see
		/// below). The bitmap becomes invalid once the buffer is freed. The pitch from Inquire is
		/// used as the stride, so any row padding is respected. Color modes not listed return
		/// NO_SUCCESS and leave bitmap null.
		/// </summary>
		public Defines.Status ToBitmap(Int32 s32MemId, out Bitmap bitmap)
		{
			Defines.Status statusRet = Defines.Status.SUCCESS;
			bitmap = null;
            IntPtr intPtr;

            statusRet = ToIntPtr(s32MemId, out intPtr);
			if(statusRet == Defines.Status.SUCCESS)
			{
				PixelFormat pixelFormat = new PixelFormat(ref m_CameraHandle);
				ColorMode colorMode;

				// The color mode, and with it the GDI+ format, is read from the camera's current
				// setting, not from the buffer itself.
				pixelFormat.Get(out colorMode);

				System.Drawing.Imaging.PixelFormat bitmapPixelFormat = System.Drawing.Imaging.PixelFormat.Undefined;
				Int32 Width, Height, Bpp, Pitch = 0;

				statusRet = Inquire(s32MemId, out Width, out Height, out Bpp, out Pitch);
				if(statusRet == Defines.Status.SUCCESS)
				{
					// Blue-first and red-first modes map to the same GDI+ format here; the
					// red-first modes are corrected by the byte swap further down.
					switch(colorMode)
					{
						case uEye.Defines.ColorMode.BGRA8_PACKED:
						case uEye.Defines.ColorMode.RGBA8_PACKED:
							bitmapPixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
							break;
						case uEye.Defines.ColorMode.BGR8_PACKED:
						case uEye.Defines.ColorMode.RGB8_PACKED:
							bitmapPixelFormat = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
							break;
						case uEye.Defines.ColorMode.BGR565_PACKED:
							bitmapPixelFormat = System.Drawing.Imaging.PixelFormat.Format16bppRgb565;
							break;
						case uEye.Defines.ColorMode.BGR555_PACKED:
							bitmapPixelFormat = System.Drawing.Imaging.PixelFormat.Format16bppRgb555;
							break;
						case uEye.Defines.ColorMode.MONO8:
							bitmapPixelFormat = System.Drawing.Imaging.PixelFormat.Format8bppIndexed;
							break;
						default:
							return Defines.Status.NO_SUCCESS;
					}

					bitmap = new Bitmap(Width, Height, Pitch, bitmapPixelFormat, intPtr);

					// GDI+ keeps blue first, so an RGB-ordered frame is copied into a bitmap of its
					// own with red and blue swapped. That bitmap doesn't follow the buffer.
					if(colorMode == ColorMode.RGBA8_PACKED || colorMode == ColorMode.RGB8_PACKED)
					{
						Bitmap view = bitmap;
						// Cloning before disposing the view means the swap below edits only the
						// copy, never the driver buffer.
						bitmap = view.Clone(new Rectangle(0, 0, Width, Height), bitmapPixelFormat);
						view.Dispose();
						System.Drawing.Imaging.BitmapData data = bitmap.LockBits(new Rectangle(0, 0, Width, Height), System.Drawing.Imaging.ImageLockMode.ReadWrite, bitmapPixelFormat);
						unsafe
						{
							for(int y = 0; y < Height; y++)
							{
								Byte* pRow = (Byte*)data.Scan0 + y * data.Stride;
								// x counts bytes and steps by one pixel of Bpp / 8 bytes. For 24
								// bpp and a width of 640 it visits 0, 3, …, 1917 and swaps bytes 0
								// and 2 of each pixel; at 32 bpp the fourth byte is left
								// untouched.
								for(int x = 0; x < Width * Bpp / 8; x += Bpp / 8)
								{
									Byte red = pRow[x];
									pRow[x] = pRow[x + 2];
									pRow[x + 2] = red;
								}
							}
						}
						bitmap.UnlockBits(data);
					}

					if(colorMode == ColorMode.MONO8)
					{
						// An 8bpp indexed bitmap needs a palette. Palette returns a copy, so the
						// gray ramp from 0 to 255 is written into that copy and then assigned
						// back.
						System.Drawing.Imaging.ColorPalette ColorPalette = bitmap.Palette;
						for(int i = 0; i <= 255; i++)
						{
							ColorPalette.Entries[i] = System.Drawing.Color.FromArgb(i, i, i);
						}
						bitmap.Palette = ColorPalette;
					}
				}
			}
			return statusRet;
		}

        /// <summary>
        /// Copy Bitmap from memoryID
        /// </summary>
		public Defines.Status CopyToBitmap(Int32 s32MemId, out Bitmap BitmapFormat)
		{
			Defines.Status s32Ret = Defines.Status.SUCCESS;
			BitmapFormat = null;

			Bitmap bitmap;

			// The bitmap from ToBitmap is cloned and then disposed, so on success the caller owns
			// only the clone; on any failure BitmapFormat stays null.
			s32Ret = ToBitmap(s32MemId, out bitmap);

			if (s32Ret == Status.SUCCESS)
			{
				BitmapFormat = (Bitmap)bitmap.Clone();
			}

			if (bitmap != null)
			{
				bitmap.Dispose();
			}
			
			return s32Ret;
		}

		public Defines.Status Allocate(out Int32 s32MemId, bool bSetAsActiveMem)
		{
			Defines.Status s32Ret = Defines.Status.SUCCESS;

			// Size is taken from the current AOI rectangle and depth from the pixel format. For
			// example, a 1280×1024 AOI at 24 bpp requests a 1280×1024, 24-bit buffer.
			AOI aoi = new AOI(ref m_CameraHandle);
			Rectangle rect;
			aoi.Get(out rect);

			PixelFormat pixelformat = new PixelFormat(ref m_CameraHandle);
			Int32 s32BitsPerPixel = 0;
			pixelformat.GetBitsPerPixel(out s32BitsPerPixel);


			s32Ret = Allocate(rect.Width, rect.Height, s32BitsPerPixel, out s32MemId);
			if (s32Ret == Status.SUCCESS)
			{
				if (bSetAsActiveMem)
				{
					s32Ret = SetActive(s32MemId);
					// If activation fails, the new buffer is freed so it does not linger, and the
					// SetActive status is returned; s32MemId still holds the id of the freed
					// buffer.
					if (s32Ret != Status.SUCCESS)
					{
						Free(s32MemId);
					}
				}
			}

			return s32Ret;
		}


		/// <summary>
		/// Allocates at AOI size and makes the buffer active, discarding its id.
		/// </summary>
		public Defines.Status Allocate()
		{
			Int32 s32Id = 0;
			return Allocate(out s32Id, true);
		}

		public Defines.Status Allocate(bool bActive)
		{
			Int32 s32Id = 0;
			return Allocate(out s32Id, bActive);
		}
		#endregion --- function calls ---
		#region --- framestore ---

		/// <summary>
		/// Lock and Unlock pass the id straight to the native layer; this class keeps no lock state
		/// of its own.
		/// </summary>
		public Defines.Status Lock(Int32 s32MemID)
		{
			Defines.Status s32Ret = Defines.Status.SUCCESS;

			s32Ret = (Defines.Status)C.LockMemoryID(m_CameraHandle, s32MemID);

			return s32Ret;
		}

		public Defines.Status Unlock(Int32 s32MemID)
		{
			Defines.Status s32Ret = Defines.Status.SUCCESS;

			s32Ret = (Defines.Status)C.UnlockMemoryID(m_CameraHandle, s32MemID);

			return s32Ret;
		}


		public Defines.Status GetLocked(Int32 s32MemID, out bool bLocked)
		{
			Defines.Status s32Ret = Defines.Status.SUCCESS;

			// bLocked starts as false and is then overwritten by the native call.
			bLocked = false;

			s32Ret = (Defines.Status)C.IsMemoryLocked(m_CameraHandle, s32MemID, ref bLocked);

			return s32Ret;
		}

		#endregion --- framestore ---

	}
}
