/*
 * Wraps the camera's hardware gain in two classes. Scaled drives C.SetHardwareGain with master,
 * red, green and blue slots, and Factor drives C.SetHWGainFactor with a command code and a factor.
 * Both classes carry the native outcome in the value rather than in a status, and every method
 * returns SUCCESS because s32Return is never assigned after its initial 0.
 */
using System;
using uEye.Defines;
using uEye.Interface;

namespace uEye
{
	public class Scaled : IBaseCamera
	{
		#region --- initializations ---
		public Scaled(ref Int32 hCam) : base(ref hCam)
		{
		}

		public Scaled() : base()
		{
		}
		#endregion --- initializations ---

		#region --- function calls ---

		public Defines.Status SetMaster(Int32 s32Value)
		{
			Int32 s32Return = 0;

			// -1 fills each slot that is not being set, so only the master slot carries a value
			// here; the color setters move s32Value into their own slot.
			s32Return = C.SetHardwareGain(m_CameraHandle, s32Value, -1, -1, -1);

			return (Status)s32Return;
		}

		public Defines.Status SetRed(Int32 s32Value)
		{
			Int32 s32Return = 0;

			s32Return = C.SetHardwareGain(m_CameraHandle, -1, s32Value, -1, -1);

			return (Status)s32Return;
		}

		public Defines.Status SetGreen(Int32 s32Value)
		{
			Int32 s32Return = 0;

			s32Return = C.SetHardwareGain(m_CameraHandle, -1, -1, s32Value, -1);

			return (Status)s32Return;
		}

		public Defines.Status SetBlue(Int32 s32Value)
		{
			Int32 s32Return = 0;

			s32Return = C.SetHardwareGain(m_CameraHandle, -1, -1, -1, s32Value);

			return (Status)s32Return;
		}

		public Defines.Status GetMaster(out Int32 s32Value)
		{

			Int32 s32Return = 0;

			// Getters pass a code in the master slot with -1 elsewhere and take the function's
			// return as the gain value; the returned status stays SUCCESS whatever the native call
			// produced.
			s32Value = C.SetHardwareGain(m_CameraHandle, 32768, -1, -1, -1);

			return (Status)s32Return;
		}

		public Defines.Status GetRed(out Int32 s32Value)
		{

			Int32 s32Return = 0;

			s32Value = C.SetHardwareGain(m_CameraHandle, 32769, -1, -1, -1);

			return (Status)s32Return;
		}

		public Defines.Status GetGreen(out Int32 s32Value)
		{

			Int32 s32Return = 0;

			s32Value = C.SetHardwareGain(m_CameraHandle, 32770, -1, -1, -1);

			return (Status)s32Return;
		}

		public Defines.Status GetBlue(out Int32 s32Value)
		{

			Int32 s32Return = 0;

			s32Value = C.SetHardwareGain(m_CameraHandle, 32771, -1, -1, -1);

			return (Status)s32Return;
		}

		public Defines.Status GetDefaultMaster(out Int32 s32Value)
		{

			Int32 s32Return = 0;

			// Default getters follow the same pattern, with codes 32772 to 32775 in the master
			// slot.
			s32Value = C.SetHardwareGain(m_CameraHandle, 32772, -1, -1, -1);

			return (Status)s32Return;
		}

		public Defines.Status GetDefaultRed(out Int32 s32Value)
		{

			Int32 s32Return = 0;

			s32Value = C.SetHardwareGain(m_CameraHandle, 32773, -1, -1, -1);

			return (Status)s32Return;
		}

		public Defines.Status GetDefaultGreen(out Int32 s32Value)
		{

			Int32 s32Return = 0;

			s32Value = C.SetHardwareGain(m_CameraHandle, 32774, -1, -1, -1);

			return (Status)s32Return;
		}

		public Defines.Status GetDefaultBlue(out Int32 s32Value)
		{

			Int32 s32Return = 0;

			s32Value = C.SetHardwareGain(m_CameraHandle, 32775, -1, -1, -1);

			return (Status)s32Return;
		}
		#endregion --- function calls ---
	}

	/// <summary>
	/// Each setter and getter hands SetHWGainFactor a code chosen per channel: current values use
	/// 32768 to 32771 and defaults 32776 to 32779, while setters use 32772 to 32775.
	/// </summary>
	public class Factor : IBaseCamera
	{
		#region --- initializations ---
		public Factor(ref Int32 hCam)
			: base(ref hCam)
		{


		}

		public Factor() : base()
		{


		}
		#endregion --- initializations ---

		#region --- function calls ---
		public Defines.Status SetMaster(Int32 s32Factor)
		{
			Int32 s32Return = 0;

			// The native result lands in the by-value parameter and is not passed back, so the
			// caller receives only SUCCESS.
			s32Factor = C.SetHWGainFactor(m_CameraHandle, 32772, s32Factor);

			return (Status)s32Return;
		}

		public Defines.Status SetRed(Int32 s32Factor)
		{
			Int32 s32Return = 0;

			s32Factor = C.SetHWGainFactor(m_CameraHandle, 32773, s32Factor);

			return (Status)s32Return;
		}

		public Defines.Status SetGreen(Int32 s32Factor)
		{
			Int32 s32Return = 0;

			s32Factor = C.SetHWGainFactor(m_CameraHandle, 32774, s32Factor);

			return (Status)s32Return;
		}

		public Defines.Status SetBlue(Int32 s32Factor)
		{
			Int32 s32Return = 0;

			s32Factor = C.SetHWGainFactor(m_CameraHandle, 32775, s32Factor);

			return (Status)s32Return;
		}

		public Defines.Status GetMaster(out Int32 s32Factor)
		{
			Int32 s32Return = 0;

			// As an out parameter, s32Factor must be assigned before it can be passed as the
			// factor argument; it then receives the native return.
			s32Factor = 0;
			s32Factor = C.SetHWGainFactor(m_CameraHandle, 32768, s32Factor);

			return (Status)s32Return;
		}

		public Defines.Status GetRed(out Int32 s32Factor)
		{
			Int32 s32Return = 0;

			s32Factor = 0;
			s32Factor = C.SetHWGainFactor(m_CameraHandle, 32769, s32Factor);

			return (Status)s32Return;
		}

		public Defines.Status GetGreen(out Int32 s32Factor)
		{
			Int32 s32Return = 0;

			s32Factor = 0;
			s32Factor = C.SetHWGainFactor(m_CameraHandle, 32770, s32Factor);

			return (Status)s32Return;
		}

		public Defines.Status GetBlue(out Int32 s32Factor)
		{
			Int32 s32Return = 0;

			s32Factor = 0;
			s32Factor = C.SetHWGainFactor(m_CameraHandle, 32771, s32Factor);

			return (Status)s32Return;
		}

		public Defines.Status GetDefaultMaster(out Int32 s32Factor)
		{
			Int32 s32Return = 0;

			s32Factor = 0;
			s32Factor = C.SetHWGainFactor(m_CameraHandle, 32776, s32Factor);

			return (Status)s32Return;
		}

		public Defines.Status GetDefaultRed(out Int32 s32Factor)
		{
			Int32 s32Return = 0;

			s32Factor = 0;
			s32Factor = C.SetHWGainFactor(m_CameraHandle, 32777, s32Factor);

			return (Status)s32Return;
		}

		public Defines.Status GetDefaultGreen(out Int32 s32Factor)
		{
			Int32 s32Return = 0;

			s32Factor = 0;
			s32Factor = C.SetHWGainFactor(m_CameraHandle, 32778, s32Factor);

			return (Status)s32Return;
		}

		public Defines.Status GetDefaultBlue(out Int32 s32Factor)
		{
			Int32 s32Return = 0;

			s32Factor = 0;
			s32Factor = C.SetHWGainFactor(m_CameraHandle, 32779, s32Factor);

			return (Status)s32Return;
		}
		#endregion --- function calls ---
	}

}
