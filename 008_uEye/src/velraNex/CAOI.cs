/*
 * Wraps the native AOI call for the image area and for the auto-brightness and auto-white-balance
 * measurement areas. Each method fills or reads a small struct on the stack, then passes its
 * address, a command constant and a byte length to CInterface.AOI, and returns that call's status.
 * Getters copy results into their ref arguments only when the call returns IS_SUCCESS, so on
 * failure the caller's variables keep their prior values. Apart from these stateless wrappers, the
 * class only carries the Multi and Sequences sub-objects.
 */
using System.Runtime.InteropServices;

namespace velraNex
{
	public class CAOI
	{
		// Attributes

		private CMulti m_Multi				= new CMulti();
		/// <summary>
		/// Both sub-objects are built together with the CAOI instance, so Multi and Sequences are
		/// non-null until a caller assigns null through a setter, which does no checking.
		/// </summary>
		private CSequences m_Sequences		= new CSequences();
		
		// Constructor & Destructor

		// Operations

		public unsafe int Set(int s32PosX, int s32PosY, int s32Width, int s32Height)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;
			// stAoi is a local of unmanaged struct type, so taking its address needs no fixed
			// block. The pointer is valid only until this method returns.
			DEFINES.IS_RECT stAoi		= new DEFINES.IS_RECT();

			stAoi.s32X					= s32PosX;
			stAoi.s32Y					= s32PosY;
			stAoi.s32Width				= s32Width;
			stAoi.s32Height				= s32Height;

			// Marshal.SizeOf gives the marshaled size of IS_RECT, which is passed as the buffer
			// length next to the pointer. The IS_SUCCESS initializer above is always overwritten
			// here.
			s32Ret						= CInterface.AOI((uint)DEFINES.IS_AOI_IMAGE_SET_AOI, (void*)&stAoi, (uint)Marshal.SizeOf(stAoi));
			return s32Ret;
		}

		public unsafe int SetPosFast(int s32PosX, int s32PosY)
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;
			// This method sends a 2D point instead of a rectangle, so the length passed is the
			// size of IS_POINT_2D.
			DEFINES.IS_POINT_2D stAOIPos	= new DEFINES.IS_POINT_2D();

			stAOIPos.s32X					= s32PosX;
			stAOIPos.s32Y					= s32PosY;

			s32Ret							= CInterface.AOI((uint)DEFINES.IS_AOI_IMAGE_SET_POS_FAST, (void*)&stAOIPos, (uint)Marshal.SizeOf(stAOIPos));
			return s32Ret;
		}

		public unsafe int SetAutoBrightness(int s32PosX, int s32PosY, int s32Width, int s32Height)
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;
			// The rectangle layout is the same as in Set, but the command selects the
			// auto-brightness measurement area instead of the image AOI.
			DEFINES.IS_RECT stAutoBright	= new DEFINES.IS_RECT();

			stAutoBright.s32X				= s32PosX;
			stAutoBright.s32Y				= s32PosY;
			stAutoBright.s32Width			= s32Width;
			stAutoBright.s32Height			= s32Height;

			s32Ret							= CInterface.AOI((uint)DEFINES.IS_AOI_AUTO_BRIGHTNESS_SET_AOI, (void*)&stAutoBright, (uint)Marshal.SizeOf(stAutoBright));
			return s32Ret;
		}

		public unsafe int SetWhiteBalance(int s32PosX, int s32PosY, int s32Width, int s32Height)
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;
			// The rectangle layout is the same as in Set, but the command selects the
			// auto-white-balance measurement area.
			DEFINES.IS_RECT stWhiteBalance	= new DEFINES.IS_RECT();

			stWhiteBalance.s32X				= s32PosX;
			stWhiteBalance.s32Y				= s32PosY;
			stWhiteBalance.s32Width			= s32Width;
			stWhiteBalance.s32Height		= s32Height;

			s32Ret							= CInterface.AOI((uint)DEFINES.IS_AOI_AUTO_WHITEBALANCE_SET_AOI, (void*)&stWhiteBalance, (uint)Marshal.SizeOf(stWhiteBalance));
			return s32Ret;
		}

		public unsafe int GetSizeRange(ref int s32MinWidth, ref int s32MinHeight, ref int s32MaxWidth, ref int s32MaxHeight, ref int s32IncWidth, ref int s32IncHeight)
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;
			// The method runs three queries that reuse one IS_SIZE_2D buffer: minimum, then
			// maximum, then increment. Each ref pair is written only if its own query succeeds.
			// The returned status is that of the increment query alone. For example, if the
			// minimum query fails and the next two succeed, the method returns IS_SUCCESS and
			// s32MinWidth and s32MinHeight stay as the caller passed them.
			DEFINES.IS_SIZE_2D stAOISize	= new DEFINES.IS_SIZE_2D();

			s32Ret							= CInterface.AOI((uint)DEFINES.IS_AOI_IMAGE_GET_SIZE_MIN, (void*)&stAOISize, (uint)Marshal.SizeOf(stAOISize));
			if(s32Ret == (int)DEFINES.IS_SUCCESS)
			{
				s32MinWidth					= stAOISize.s32Width;
				s32MinHeight				= stAOISize.s32Height;
			}

			s32Ret							= CInterface.AOI((uint)DEFINES.IS_AOI_IMAGE_GET_SIZE_MAX, (void*)&stAOISize, (uint)Marshal.SizeOf(stAOISize));
			if(s32Ret == (int)DEFINES.IS_SUCCESS)
			{
				s32MaxWidth					= stAOISize.s32Width;
				s32MaxHeight				= stAOISize.s32Height;
			}

			s32Ret							= CInterface.AOI((uint)DEFINES.IS_AOI_IMAGE_GET_SIZE_INC, (void*)&stAOISize, (uint)Marshal.SizeOf(stAOISize));
			if(s32Ret == (int)DEFINES.IS_SUCCESS)
			{
				s32IncWidth					= stAOISize.s32Width;
				s32IncHeight				= stAOISize.s32Height;
			}
			return s32Ret;
		}

		public unsafe int Get(ref int s32PosX, ref int s32PosY, ref int s32Width, ref int s32Height)
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;
			// All four refs are assigned from one query, so they are either all updated or all
			// left as passed in.
			DEFINES.IS_RECT stAoi			= new DEFINES.IS_RECT();

			s32Ret							= CInterface.AOI((uint)DEFINES.IS_AOI_IMAGE_GET_AOI, (void*)&stAoi, (uint)Marshal.SizeOf(stAoi));
			if(s32Ret == (int)DEFINES.IS_SUCCESS)
			{
				s32PosX						= stAoi.s32X;
				s32PosY						= stAoi.s32Y;
				s32Width					= stAoi.s32Width;
				s32Height					= stAoi.s32Height;
			}
			return s32Ret;
		}

		public unsafe int GetPosRange(ref int s32MinPosX, ref int s32MinPosY, ref int s32MaxPosX, ref int s32MaxPosY, ref int s32IncPosX, ref int s32IncPosY)
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;
			// This follows the same minimum, maximum, increment pattern as GetSizeRange, and
			// likewise returns only the last query's status. An IS_RECT serves as the buffer, but
			// only its s32X and s32Y fields are read back.
			DEFINES.IS_RECT stAoiPos		= new DEFINES.IS_RECT();
			// The length passed to each of the three queries is a fixed 8 bytes, which is the size
			// of two 32-bit ints.
			uint u32Size					= System.Convert.ToUInt32(8);

			s32Ret							= CInterface.AOI((uint)DEFINES.IS_AOI_IMAGE_GET_POS_MIN, (void*)&stAoiPos, u32Size);
			if(s32Ret == (int)DEFINES.IS_SUCCESS)
			{
				s32MinPosX					= stAoiPos.s32X;
				s32MinPosY					= stAoiPos.s32Y;
			}

			s32Ret							= CInterface.AOI((uint)DEFINES.IS_AOI_IMAGE_GET_POS_MAX, (void*)&stAoiPos, u32Size);
			if(s32Ret == (int)DEFINES.IS_SUCCESS)
			{
				s32MaxPosX					= stAoiPos.s32X;
				s32MaxPosY					= stAoiPos.s32Y;
			}

			s32Ret							= CInterface.AOI((uint)DEFINES.IS_AOI_IMAGE_GET_POS_INC, (void*)&stAoiPos, u32Size);
			if(s32Ret == (int)DEFINES.IS_SUCCESS)
			{
				s32IncPosX					= stAoiPos.s32X;
				s32IncPosY					= stAoiPos.s32Y;
			}
			return s32Ret;
		}

		public unsafe int GetPosFastSupported(ref bool bSupported)
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;
			int s32Value					= 0;
			// The query result is read into a 4-byte int, and its size is passed as the buffer
			// length.
			uint u32Size					= (uint)Marshal.SizeOf(s32Value);

			s32Ret							= CInterface.AOI((uint)DEFINES.IS_AOI_IMAGE_SET_POS_FAST_SUPPORTED, &s32Value, u32Size);
			if(s32Ret == (int)DEFINES.IS_SUCCESS)
			{
				// Only a value exactly equal to TRUE_1 gives true. Any other value, including
				// other nonzero values, gives false.
				if(s32Value == DEFINES.TRUE_1)
					bSupported				= true;
				else
					bSupported				= false;
			}
			return s32Ret;
		}

		public unsafe int GetAbsX(ref bool bAbsPosX)
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;
			uint u32Value					= 0;

			s32Ret							= CInterface.AOI((uint)DEFINES.IS_AOI_IMAGE_GET_POS_X_ABS, (void*)&u32Value, (uint)Marshal.SizeOf(u32Value));
			if(s32Ret == (int)DEFINES.IS_SUCCESS)
			{
				// The test is exact equality, not a bit mask, so a returned word that holds
				// IS_AOI_IMAGE_POS_ABSOLUTE together with other bits reads as false.
				if(u32Value == (uint)DEFINES.IS_AOI_IMAGE_POS_ABSOLUTE)
					bAbsPosX				= true;
				else
					bAbsPosX				= false;
			}
			return s32Ret;
		}

		public unsafe int GetAbsY(ref bool bAbsPosY)
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;
			uint u32Value					= 0;

			s32Ret							= CInterface.AOI((uint)DEFINES.IS_AOI_IMAGE_GET_POS_Y_ABS, (void*)&u32Value, (uint)Marshal.SizeOf(u32Value));
			if(s32Ret == (int)DEFINES.IS_SUCCESS)
			{
				// This is the Y-axis mirror of GetAbsX and uses the same exact-equality test
				// against IS_AOI_IMAGE_POS_ABSOLUTE.
				if(u32Value == (uint)DEFINES.IS_AOI_IMAGE_POS_ABSOLUTE)
					bAbsPosY				= true;
				else
					bAbsPosY				= false;
			}
			return s32Ret;
		}

		public unsafe int GetOriginal(ref int s32PosX, ref int s32PosY, ref int s32Width, ref int s32Height)
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;
			DEFINES.IS_RECT stAoi			= new DEFINES.IS_RECT();
			
			// This queries the original AOI command instead of the current one. The
			// copy-on-success rule is the same as in Get.
			s32Ret							= CInterface.AOI((uint)DEFINES.IS_AOI_IMAGE_GET_ORIGINAL_AOI, (void*)&stAoi, (uint)Marshal.SizeOf(stAoi));
			if(s32Ret == (int)DEFINES.IS_SUCCESS)
			{
				s32PosX						= stAoi.s32X;
				s32PosY						= stAoi.s32Y;
				s32Width					= stAoi.s32Width;
				s32Height					= stAoi.s32Height;
			}
			return s32Ret;
		}

		public unsafe int GetAutoBrightness(ref int s32PosX, ref int s32PosY, ref int s32Width, ref int s32Height)
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;
			DEFINES.IS_RECT stAutobright		= new DEFINES.IS_RECT();

			// This is the read counterpart of SetAutoBrightness and uses the GET form of the
			// auto-brightness AOI command.
			s32Ret							= CInterface.AOI((uint)DEFINES.IS_AOI_AUTO_BRIGHTNESS_GET_AOI, (void*)&stAutobright, (uint)Marshal.SizeOf(stAutobright));
			if(s32Ret == (int)DEFINES.IS_SUCCESS)
			{
				s32PosX						= stAutobright.s32X;
				s32PosY						= stAutobright.s32Y;
				s32Width					= stAutobright.s32Width;
				s32Height					= stAutobright.s32Height;
			}
			return s32Ret;
		}

		public unsafe int GetWhiteBalance(ref int s32PosX, ref int s32PosY, ref int s32Width, ref int s32Height)
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;
			DEFINES.IS_RECT stWhiteBalance	= new DEFINES.IS_RECT();

			// This is the read counterpart of SetWhiteBalance and uses the GET form of the
			// auto-white-balance AOI command.
			s32Ret							= CInterface.AOI((uint)DEFINES.IS_AOI_AUTO_WHITEBALANCE_GET_AOI, (void*)&stWhiteBalance, (uint)Marshal.SizeOf(stWhiteBalance));
			if(s32Ret == (int)DEFINES.IS_SUCCESS)
			{
				s32PosX						= stWhiteBalance.s32X;
				s32PosY						= stWhiteBalance.s32Y;
				s32Width					= stWhiteBalance.s32Width;
				s32Height					= stWhiteBalance.s32Height;
			}
			return s32Ret;
		}
		// Accessors & Mutators

		public CMulti Multi
		{
			get { return m_Multi; }
			set { m_Multi = value; }
		}

		public CSequences Sequences
		{
			get { return m_Sequences; }
			set { m_Sequences = value; }
		}
	}
}
