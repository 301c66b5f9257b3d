/*
 * Switches high-dynamic-range mode through CInterface.EnableHdr and reads it back through
 * CInterface.GetHdrMode, translating between bool and the TRUE_1/FALSE_0 integers. It also exposes
 * the kneepoints sub-object.
 */
namespace velraNex
{
	public class CHdr
	{
		// Attributes

		private CKneepoints m_Kneepoints					= new CKneepoints();

		// Constructor & Destructor

		// Operations

		public int SetEnable(bool bEnable)
		{
			int s32Ret				= (int)DEFINES.IS_SUCCESS;

			int s32Value			= 0;

			// true becomes TRUE_1 and false becomes FALSE_0, so no other value reaches the native
			// call.
			if(bEnable)
				s32Value			= (int)DEFINES.TRUE_1;
			else
				s32Value			= (int)DEFINES.FALSE_0;

			s32Ret					= CInterface.EnableHdr(s32Value);
			return s32Ret;
		}

		public unsafe int GetEnable(ref bool bEnable)
		{
			int s32Ret				= (int)DEFINES.IS_SUCCESS;

			int s32Value			= 0;

			s32Ret					= CInterface.GetHdrMode(&s32Value);
			if(s32Ret == (int)DEFINES.IS_SUCCESS)
			{
				// Only an exact TRUE_1 reads as enabled, and any other returned value, such as 0
				// or 2, gives false. bEnable is left unchanged when the query fails.
				if(s32Value == (int)DEFINES.TRUE_1)
					bEnable			= true;
				else
					bEnable			= false;
			}
			return s32Ret;
		}

		public unsafe int GetSupported(ref bool bSupported)
		{
			int s32Ret				= (int)DEFINES.IS_SUCCESS;

			int s32Value			= 0;

			s32Ret					= CInterface.GetHdrMode(&s32Value);
			if(s32Ret == (int)DEFINES.IS_SUCCESS)
			{
				if(s32Value == (int)DEFINES.TRUE_1)
					bSupported		= true;
				else
					bSupported		= false;
			}
			return s32Ret;
		}

		// Accessors & Mutators

		public CKneepoints Kneepoints
		{
			get { return m_Kneepoints; }
			set { m_Kneepoints = value; }
		}
	}
}
