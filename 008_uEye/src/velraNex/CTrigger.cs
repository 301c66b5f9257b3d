/*
 * Sets and queries the external trigger mode through CInterface.SetExternalTrigger, and forces a
 * trigger through CInterface.ForceTrigger. It also exposes the burst size, delay, counter and
 * debounce sub-objects. The three query methods pass a GET constant to the same native setter and
 * use its return value as the answer.
 */
namespace velraNex
{
	public class CTrigger
	{
		// Attributes

		private CBurstSize m_BurstSize	= new CBurstSize();
		private CDelay m_Delay			= new CDelay();
		private CCounter m_Counter		= new CCounter();
		private CDebounce m_Debounce	= new CDebounce();

		// Constructor & Destructor

		// Operations

		public int SetMode(int s32Value)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			// s32Value is forwarded unchanged, and the method returns the native status.
			s32Ret						= CInterface.SetExternalTrigger(s32Value);
			return s32Ret;
		}

		public int GetMode(ref int s32Value)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			// The native return value is the mode itself, so it goes into s32Value, and this
			// method's own result is always IS_SUCCESS.
			s32Value					= CInterface.SetExternalTrigger(DEFINES.IS_GET_EXTERNALTRIGGER);
			return s32Ret;
		}

		public int GetStatus(ref int s32Value)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			// This uses the same pattern as GetMode with IS_GET_TRIGGER_STATUS, and again the
			// answer lands in s32Value while the method returns IS_SUCCESS.
			s32Value					= CInterface.SetExternalTrigger(DEFINES.IS_GET_TRIGGER_STATUS);
			return s32Ret;
		}

		public int GetSupportedModes(ref int s32Value)
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			// This uses the same pattern with IS_GET_SUPPORTED_TRIGGER_MODE, and the native return
			// value becomes s32Value.
			s32Value					= CInterface.SetExternalTrigger(DEFINES.IS_GET_SUPPORTED_TRIGGER_MODE);
			return s32Ret;
		}

		public int Force()
		{
			int s32Ret					= (int)DEFINES.IS_SUCCESS;

			s32Ret						= CInterface.ForceTrigger();
			return s32Ret;
		}

		// Accessors & Mutators

		public CBurstSize BurstSize
		{
			get { return m_BurstSize; }
			set { m_BurstSize = value; }
		}

		public CDelay Delay
		{
			get { return m_Delay; }
			set { m_Delay = value; }
		}

		public CCounter Counter
		{
			get { return m_Counter; }
			set { m_Counter = value; }
		}

		public CDebounce Debounce
		{
			get { return m_Debounce; }
			set { m_Debounce = value; }
		}
	}
}
