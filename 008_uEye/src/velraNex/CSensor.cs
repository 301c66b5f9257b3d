/*
 * Reads and writes sensor-side automatic controls through CInterface.SetAutoParameter, which takes
 * a command number and two double pointers. Every value, including flags and integer modes,
 * travels as a double: flags as 1 or 0, modes converted from int. In each method here the second
 * pointer is a zeroed dummy. Setters and getters use separate command numbers. Getters copy the
 * result out only when the call returns 0, except the contrast-correction getters, which pin the
 * caller's double and let the native call write into it directly.
 */
using System.Runtime.InteropServices; // for marshalling

namespace velraNex
{
	public class CSensor
	{
		public CSensor()
		{
		}

		/// <summary>
		/// true becomes 1.0 and false becomes 0.0 before the call; the same encoding is used by
		/// every flag setter in this class.
		/// </summary>
		public unsafe int SetEnableAutoGain(bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;

			if(bEnable)
			{
				dbEnable = 1;
			}
			else
			{
				dbEnable = 0;
			}

			nRet = CInterface.SetAutoParameter(34824, &dbEnable, &dbDummy);

			return nRet;
		}

		/// <summary>
		/// Only a returned value of exactly 1.0 maps to true, and any other value, such as 2.0,
		/// maps to false; on a non-zero return bEnable keeps its previous value.
		/// </summary>
		public unsafe int GetEnableAutoGain(ref bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(34825, &dbEnable, &dbDummy);

			if(nRet == 0)
			{
				if(dbEnable == 1)
				{
					bEnable = true;
				}
				else
				{
					bEnable = false;
				}
			}

			return nRet;
		}

		public unsafe int SetEnableAutoShutter(bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;
			
			if(bEnable)
			{
				dbEnable = 1;
			}
			else
			{
				dbEnable = 0;
			}

			nRet = CInterface.SetAutoParameter(34832, &dbEnable, &dbDummy);
	
			return nRet;
		}

		public unsafe int GetEnableAutoShutter(ref bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(34833, &dbEnable, &dbDummy);
			
			if(nRet == 0)
			{
				if(dbEnable == 1)
				{
					bEnable = true;
				}
				else
				{
					bEnable = false;
				}
			}

			return nRet;
		}

		public unsafe int SetEnableAutoWhiteBalance(bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;
			
			if(bEnable)
			{
				dbEnable = 1;
			}
			else
			{
				dbEnable = 0;
			}

			nRet = CInterface.SetAutoParameter(34838, &dbEnable, &dbDummy);
	
			return nRet;
		}

		public unsafe int GetEnableAutoWhiteBalance(ref bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(34839, &dbEnable, &dbDummy);
			
			if(nRet == 0)
			{
				if(dbEnable == 1)
				{
					bEnable = true;
				}
				else
				{
					bEnable = false;
				}
			}

			return nRet;
		}


		public unsafe int SetEnableAutoFramerate(bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;
			
			if(bEnable)
			{
				dbEnable = 1;
			}
			else
			{
				dbEnable = 0;
			}

			nRet = CInterface.SetAutoParameter(34836, &dbEnable, &dbDummy);
	
			return nRet;
		}

		public unsafe int GetEnableAutoFramerate(ref bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(34837, &dbEnable, &dbDummy);
			
			if(nRet == 0)
			{
				if(dbEnable == 1)
				{
					bEnable = true;
				}
				else
				{
					bEnable = false;
				}
			}

			return nRet;
		}

		/// <summary>
		/// The double is passed by address as it is, with no conversion, unlike the flag and mode
		/// setters.
		/// </summary>
		public unsafe int SetAutoContrastCorrection(double f64Value)
		{
			int nRet = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32804, &f64Value, &dbDummy);
	
			return nRet;
		}

		/// <summary>
		/// Pins f64Value so the native call writes straight into the caller's variable, even if the
		/// call then returns an error.
		/// </summary>
		public unsafe int GetAutoContrastCorrection(ref double f64Value)
		{
			int nRet = 0;
			double dbDummy = 0;

			fixed (double* pValue = &f64Value)
			{
				nRet = CInterface.SetAutoParameter(32805, pValue, &dbDummy);
			}

			return nRet;
		}

		/// <summary>
		/// Fetches the default through its own command, so the current setting is neither read nor
		/// changed.
		/// </summary>
		public unsafe int GetDefaultAutoContrastCorrection(ref double f64Value)
		{
			int nRet = 0;
			double dbDummy = 0;

			fixed (double* pValue = &f64Value)
			{
				nRet = CInterface.SetAutoParameter(32808, pValue, &dbDummy);
			}

			return nRet;
		}

		public unsafe int SetEnableAutoContrastFDTAOI(bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;

			if (bEnable)
			{
				dbEnable = 1;
			}
			else
			{
				dbEnable = 0;
			}

			nRet = CInterface.SetAutoParameter(32809, &dbEnable, &dbDummy);

			return nRet;
		}

		/// <summary>
		/// Reads with command 32816, not with the number right after the setter's 32809; each
		/// getter here has its own command.
		/// </summary>
		public unsafe int GetEnableAutoContrastFDTAOI(ref bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32816, &dbEnable, &dbDummy);

			if (nRet == 0)
			{
				if (dbEnable == 1)
				{
					bEnable = true;
				}
				else
				{
					bEnable = false;
				}
			}

			return nRet;
		}

		public unsafe int SetEnableAutoBlacklightCompensation(bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;

			if (bEnable)
			{
				dbEnable = 1;
			}
			else
			{
				dbEnable = 0;
			}

			nRet = CInterface.SetAutoParameter(32817, &dbEnable, &dbDummy);

			return nRet;
		}

		public unsafe int GetEnableAutoBlacklightCompensation(ref bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32818, &dbEnable, &dbDummy);

			if (nRet == 0)
			{
				if (dbEnable == 1)
				{
					bEnable = true;
				}
				else
				{
					bEnable = false;
				}
			}

			return nRet;
		}


		/// <summary>
		/// The int mode is widened to double without loss, because every Int32 fits exactly in a
		/// double.
		/// </summary>
		public unsafe int SetAutoShutterPhotom(int s32Mode)
		{
			int nRet = 0;
			double dbMode  = s32Mode;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32798, &dbMode, &dbDummy);
	
			return nRet;
		}

		/// <summary>
		/// The returned double is cast back to int, truncating toward zero, so 2.9 becomes 2;
		/// s32Mode changes only on success.
		/// </summary>
		public unsafe int GetAutoShutterPhotom(ref int s32Mode)
		{
			int nRet = 0;
			double dbMode = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32800, &dbMode, &dbDummy);
			
			if(nRet == 0)
			{
				s32Mode = (int)dbMode;
			}

			return nRet;
		}

		/// <summary>
		/// Fetches the default mode rather than the current one, with the same cast back to int and
		/// the same success-only update.
		/// </summary>
		public unsafe int GetDefaultAutoShutterPhotom(ref int s32Mode)
		{
			int nRet = 0;
			double dbMode = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32802, &dbMode, &dbDummy);
			
			if(nRet == 0)
			{
				s32Mode = (int)dbMode;
			}

			return nRet;
		}

		public unsafe int SetAutoGainPhotom(int s32Mode)
		{
			int nRet = 0;
			double dbMode  = s32Mode;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32799, &dbMode, &dbDummy);
	
			return nRet;
		}

		public unsafe int GetAutoGainPhotom(ref int s32Mode)
		{
			int nRet = 0;
			double dbMode = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32801, &dbMode, &dbDummy);
			
			if(nRet == 0)
			{
				s32Mode = (int)dbMode;
			}

			return nRet;
		}

		public unsafe int GetDefaultAutoGainPhotom(ref int s32Mode)
		{
			int nRet = 0;
			double dbMode = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32803, &dbMode, &dbDummy);
			
			if(nRet == 0)
			{
				s32Mode = (int)dbMode;
			}

			return nRet;
		}


		/// <summary>
		/// Uses the same int-through-double encoding as the photometry setters.
		/// </summary>
		public unsafe int SetAntiFlickerMode(int s32Mode)
		{
			int nRet = 0;
			double dbMode = s32Mode;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32822, &dbMode, &dbDummy);

			return nRet;
		}

		/// <summary>
		/// Truncates the returned double to int and leaves s32Mode untouched when the call fails.
		/// </summary>
		public unsafe int GetAntiFlickerMode(ref int s32Mode)
		{
			int nRet = 0;
			double dbMode = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32823, &dbMode, &dbDummy);

			if (nRet == 0)
			{
				s32Mode = (int)dbMode;
			}

			return nRet;
		}

		public unsafe int GetDefaultAntiFlickerMode(ref int s32Mode)
		{
			int nRet = 0;
			double dbMode = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32824, &dbMode, &dbDummy);

			if (nRet == 0)
			{
				s32Mode = (int)dbMode;
			}

			return nRet;
		}

	}
}
