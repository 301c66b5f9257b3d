/*
 * Groups the hardware gain sub-objects (scaled, factor, scaled-to-factor conversion and boost). It
 * also reports which gain channels the sensor supports by reading sensor information through a
 * CInformation instance.
 */
namespace velraNex
{
	public class CHardware
	{
		// Attributes

		private CScaled m_Scaled							= new CScaled();
		private CFactor m_Factor							= new CFactor();
		private CConvertScaledToFactor m_ConvertScaledToFactor	= new CConvertScaledToFactor();
		private CBoost m_Boost								= new CBoost();
		/// <summary>
		/// This is kept as a field, so each GetSupported call overwrites the same SENSORINFO and
		/// the last result stays on the object.
		/// </summary>
		private DEFINES.SENSORINFO pSensorInfo				= new DEFINES.SENSORINFO();

		// Constructor & Destructor

		// Operations

		public int GetSupported(ref bool bMasterGain, ref bool bRed, ref bool bGreen, ref bool bBlue)
		{
			int s32Ret				= (int)DEFINES.IS_SUCCESS;

			CInformation information = new CInformation();
			// A new CInformation is built on each call. The four flags below are copied from
			// whatever GetSensorInfo left in pSensorInfo.
			information.GetSensorInfo(ref pSensorInfo);
			bMasterGain				= pSensorInfo.bMasterGain;
			bRed					= pSensorInfo.bRGain;
			bGreen					= pSensorInfo.bGGain;
			bBlue					= pSensorInfo.bBGain;
			return s32Ret;
		}

		// Accessors & Mutators

		public velraNex.CScaled Scaled
		{
			get { return m_Scaled; }
			set { m_Scaled = value; }
		}

		public CFactor Factor
		{
			get { return m_Factor; }
			set { m_Factor = value; }
		}

		public CConvertScaledToFactor ConvertScaledToFactor
		{
			get { return m_ConvertScaledToFactor; }
			set { m_ConvertScaledToFactor = value; }
		}

		public CBoost Boost
		{
			get { return m_Boost; }
			set { m_Boost = value; }
		}
	}
}
