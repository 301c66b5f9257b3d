/*
 * Controls the software-side automatic loops for brightness, white balance and frame rate through
 * CInterface.SetAutoParameter. It uses the same double-pointer convention as CSensor, but with its
 * own command numbers. Most methods send one value in the first pointer and a zeroed dummy in the
 * second. Range and offset methods use both pointers for a pair of values. Several range and
 * default getters make no native call and return constants with a return code of 0. Getters that
 * use a temporary copy it out only when the call returns 0, while GetAutoShutterMax lets the
 * native call write into the caller's double directly.
 */
using System.Runtime.InteropServices; // for marshalling

namespace velraNex
{
	public class CSoftware
	{
		public CSoftware()
		{
		}

		/// <summary>
		/// The flag is encoded as 1.0 or 0.0 in the first pointer.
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

			nRet = CInterface.SetAutoParameter(34816, &dbEnable, &dbDummy);

			return nRet;
		}

		/// <summary>
		/// Only exactly 1.0 reads back as true; bEnable is left as it was when the call fails.
		/// </summary>
		public unsafe int GetEnableAutoGain(ref bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(34817, &dbEnable, &dbDummy);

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

			nRet = CInterface.SetAutoParameter(34818, &dbEnable, &dbDummy);
	
			return nRet;
		}

		public unsafe int GetEnableAutoShutter(ref bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(34819, &dbEnable, &dbDummy);
			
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

			nRet = CInterface.SetAutoParameter(34820, &dbEnable, &dbDummy);
	
			return nRet;
		}

		public unsafe int GetEnableAutoWhiteBalance(ref bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(34821, &dbEnable, &dbDummy);
			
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

			nRet = CInterface.SetAutoParameter(34822, &dbEnable, &dbDummy);
	
			return nRet;
		}

		public unsafe int GetEnableAutoFramerate(ref bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(34823, &dbEnable, &dbDummy);
			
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
		/// The int reference is widened to double for the call; GetAutoReference truncates it back
		/// to int.
		/// </summary>
		public unsafe int SetAutoReference(int s32Value)
		{
			int nRet = 0;
			double dbValue = s32Value;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32768, &dbValue, &dbDummy);
	
			return nRet;
		}

		public unsafe int GetAutoReference(ref int s32Value)
		{
			int nRet = 0;
			double dbValue = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32769, &dbValue, &dbDummy);
			
			if(nRet == 0)
			{
				s32Value = (int)dbValue;
			}

			return nRet;
		}

		/// <summary>
		/// Makes no native call, so it returns the same range on every call with a return code of
		/// 0; the default of 128 from GetDefaultAutoBrightnessReference lies inside it.
		/// </summary>
		public int GetAutoBrightnessReferenceRange(ref int s32Min, ref int s32Max, ref int s32Inc)
		{
			int ret = 0;
			// fester Bereich
			s32Min = 0;
			s32Max = 255;
			s32Inc = 1;

			return ret;
		}

		public int GetDefaultAutoBrightnessReference(ref int s32Value)
		{
			int ret = 0;
			// fest auf 128 gesetzt
			s32Value = 128;

			return ret;
		}

		/// <summary>
		/// Makes no native call and reports the same 0 to 255 range as the brightness reference.
		/// </summary>
		public int GetAutoWhitebalanceReferenceRange(ref int s32Min, ref int s32Max, ref int s32Inc)
		{
			int ret = 0;
			// fester Bereich
			s32Min = 0;
			s32Max = 255;
			s32Inc = 1;

			return ret;
		}

		/// <summary>
		/// The int limit is sent as a double; the getter truncates the returned double back to int.
		/// </summary>
		public unsafe int SetAutoGainMax(int s32Value)
		{
			int nRet = 0;
			double dbValue = s32Value;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32770, &dbValue, &dbDummy);
	
			return nRet;
		}

		public unsafe int GetAutoGainMax(ref int s32Value)
		{
			int nRet = 0;
			double dbValue = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32771, &dbValue, &dbDummy);
			
			if(nRet == 0)
			{
				s32Value = (int)dbValue;
			}

			return nRet;
		}

		/// <summary>
		/// The maximum is sent as a double unchanged, so fractional values survive, unlike the
		/// int-based setters.
		/// </summary>
		public unsafe int SetAutoShutterMax(double f64Value)
		{
			int nRet = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32772, &f64Value, &dbDummy);
	
			return nRet;
		}

		/// <summary>
		/// The pinned pointer lets the native call write the maximum straight into the caller's
		/// variable, even on a non-zero return.
		/// </summary>
		public unsafe int GetAutoShutterMax(ref double f64Value)
		{
			int nRet = 0;
			double dbDummy = 0;

			fixed (double* pValue = &f64Value)
			{
				nRet = CInterface.SetAutoParameter(32773, pValue, &dbDummy);
			}
			
			return nRet;
		}

		/// <summary>
		/// Sends a single-run flag as 1.0 or 0.0 with its own command number.
		/// </summary>
		public unsafe int SetEnableAutoBrightnessOnce(bool bEnable)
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

			nRet = CInterface.SetAutoParameter(32784, &dbEnable, &dbDummy);

			return nRet;
		}

		/// <summary>
		/// Reads the single-run flag back; only 1.0 counts as true.
		/// </summary>
		public unsafe int GetEnableAutoBrightnessOnce(ref bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32785, &dbEnable, &dbDummy);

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
		/// The speed is widened to double; no range check is made here before the native call.
		/// </summary>
		public unsafe int SetAutoSpeed(int s32Value)
		{
			int nRet = 0;
			double dbValue = s32Value;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32774, &dbValue, &dbDummy);
	
			return nRet;
		}

		public unsafe int GetAutoSpeed(ref int s32Value)
		{
			int nRet = 0;
			double dbValue = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32775, &dbValue, &dbDummy);
			
			if(nRet == 0)
			{
				s32Value = (int)dbValue;
			}

			return nRet;
		}

		/// <summary>
		/// Makes no native call; the default of 50 from GetDefaultAutoSpeed is the midpoint of this
		/// 0 to 100 range.
		/// </summary>
		public int GetAutoSpeedRange(ref int s32Min, ref int s32Max, ref int s32Inc)
		{
			int nRet = 0;
			// fester Bereich
			s32Min = 0;
			s32Max = 100;
			s32Inc = 1;

			return nRet;
		}

		public int GetDefaultAutoSpeed(ref int s32Value)
		{
			int nRet = 0;
			// fest auf 50 gesetzt
			s32Value = 50;

			return nRet;
		}

		/// <summary>
		/// The frame count is widened to double for the call.
		/// </summary>
		public unsafe int SetAutoSkipframes(int s32Value)
		{
			int nRet = 0;
			double dbValue = s32Value;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32792, &dbValue, &dbDummy);
	
			return nRet;
		}

		public unsafe int GetAutoSkipframes(ref int s32Value)
		{
			int nRet = 0;
			double dbValue = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32793, &dbValue, &dbDummy);
			
			if(nRet == 0)
			{
				s32Value = (int)dbValue;
			}

			return nRet;
		}

		/// <summary>
		/// Range getters pass both pointers to the native call: the first receives the minimum and
		/// the second the maximum. The increment is never queried; dbInc starts at 1 and is copied
		/// out as 1. All three outputs change only when the call returns 0.
		/// </summary>
		public unsafe int GetAutoSkipframeRange(ref int s32Min, ref int s32Max, ref int s32Inc)
		{
			int nRet = 0;
			double dbMin = 0;
			double dbMax = 0;
			double dbInc = 1;

			nRet = CInterface.SetAutoParameter(32794, &dbMin, &dbMax);

			if (nRet == 0)
			{
				s32Min = (int)dbMin;
				s32Max = (int)dbMax;
				s32Inc = (int)dbInc;
			}

			return nRet;
		}

		/// <summary>
		/// The hysteresis value is widened to double and sent with a dummy second pointer.
		/// </summary>
		public unsafe int SetAutoHysteresis(int s32Value)
		{
			int nRet = 0;
			double dbValue = s32Value;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32786, &dbValue, &dbDummy);
	
			return nRet;
		}

		public unsafe int GetAutoHysteresis(ref int s32Value)
		{
			int nRet = 0;
			double dbValue = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32787, &dbValue, &dbDummy);
			
			if(nRet == 0)
			{
				s32Value = (int)dbValue;
			}

			return nRet;
		}

		/// <summary>
		/// Uses the same min/max pairing as GetAutoSkipframeRange, with the increment again taken
		/// from the local dbInc of 1.
		/// </summary>
		public unsafe int GetAutoHysteresisRange(ref int s32Min, ref int s32Max, ref int s32Inc)
		{
			int nRet = 0;
			double dbMin = 0;
			double dbMax = 0;
			double dbInc = 1;

			nRet = CInterface.SetAutoParameter(32788, &dbMin, &dbMax);

			if (nRet == 0)
			{
				s32Min = (int)dbMin;
				s32Max = (int)dbMax;
				s32Inc = (int)dbInc;
			}

			return nRet;
		}

		/// <summary>
		/// Both offsets travel in the two pointers, red in the first and blue in the second,
		/// instead of a value and a dummy.
		/// </summary>
		public unsafe int SetAutoWhitebalanceOffset(int s32RedOffset, int s32BlueOffset)
		{
			int nRet = 0;
			double dbRedOffset = s32RedOffset;
			double dbBlueOffset = s32BlueOffset;

			nRet = CInterface.SetAutoParameter(32776, &dbRedOffset, &dbBlueOffset);
	
			return nRet;
		}

		/// <summary>
		/// Reads the red and blue offsets from the two pointers; fractional parts are truncated
		/// toward zero, so -3.7 becomes -3.
		/// </summary>
		public unsafe int GetAutoWhitebalanceOffset(ref int s32RedOffset, ref int s32BlueOffset)
		{
			int nRet = 0;			
			double dbRedOffset = 0;
			double dbBlueOffset = 0;

			nRet = CInterface.SetAutoParameter(32777, &dbRedOffset, &dbBlueOffset);
			
			if(nRet == 0)
			{
				s32RedOffset = (int)dbRedOffset;
				s32BlueOffset = (int)dbBlueOffset;
			}

			return nRet;
		}

		/// <summary>
		/// Makes no native call; the range is symmetric, from -50 to 50, and the default of 0 from
		/// GetDefaultAutoWhitebalanceOffset is its midpoint.
		/// </summary>
		public int GetAutoWhitebalanceOffsetRange(ref int s32Min, ref int s32Max, ref int s32Inc)
		{
			int nRet = 0;
			// fester Bereich
			s32Min = -50;
			s32Max = 50;
			s32Inc = 1;

			return nRet;
		}

		public int GetDefaultAutoWhitebalanceOffset(ref int s32Value)
		{
			int nRet = 0;
			// fest auf 0 gesetzt
			s32Value = 0;

			return nRet;
		}

		/// <summary>
		/// The minimum goes in the first pointer and the maximum in the second.
		/// </summary>
		public unsafe int SetAutoWhitebalanceGainRange(int s32Min, int s32Max, int s32Inc)
		{
			int nRet = 0;
			double dbMin = s32Min;
			double dbMax = s32Max;

			nRet = CInterface.SetAutoParameter(32778, &dbMin, &dbMax);
	
			return nRet;
		}

		/// <summary>
		/// Reads the pair back in the same order; the increment output is always 1, copied from the
		/// local dbInc.
		/// </summary>
		public unsafe int GetAutoWhitebalanceGainRange(ref int s32Min, ref int s32Max, ref int s32Inc)
		{
			int nRet = 0;
			double dbMin = 0;
			double dbMax = 0;
			double dbInc = 1;

			nRet = CInterface.SetAutoParameter(32779, &dbMin, &dbMax);

			if (nRet == 0)
			{
				s32Min = (int)dbMin;
				s32Max = (int)dbMax;
				s32Inc = (int)dbInc;
			}

			return nRet;
		}

		/// <summary>
		/// Sends the white-balance single-run flag as 1.0 or 0.0.
		/// </summary>
		public unsafe int SetEnableAutoWhitebalanceOnce(bool bEnable)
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

			nRet = CInterface.SetAutoParameter(32782, &dbEnable, &dbDummy);

			return nRet;
		}

		/// <summary>
		/// Only exactly 1.0 reads back as true, and only on a zero return.
		/// </summary>
		public unsafe int GetEnableAutoWhitebalanceOnce(ref bool bEnable)
		{
			int nRet = 0;
			double dbEnable = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32783, &dbEnable, &dbDummy);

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
		/// The speed is widened to double for the call; GetAutoWhitebalanceSpeed truncates it back.
		/// </summary>
		public unsafe int SetAutoWhitebalanceSpeed(int s32Value)
		{
			int nRet = 0;
			double dbValue = s32Value;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32780, &dbValue, &dbDummy);
	
			return nRet;
		}

		public unsafe int GetAutoWhitebalanceSpeed(ref int s32Value)
		{
			int nRet = 0;
			double dbValue = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32781, &dbValue, &dbDummy);
			
			if(nRet == 0)
			{
				s32Value = (int)dbValue;
			}

			return nRet;
		}

		/// <summary>
		/// Makes no native call; it gives 0 to 100 in steps of 1, the same as GetAutoSpeedRange,
		/// and GetDefaultAutoWhitebalanceSpeed's 50 is the midpoint.
		/// </summary>
		public int GetAutoWhitebalanceSpeedRange(ref int s32Min, ref int s32Max, ref int s32Inc)
		{
			int nRet = 0;
			// fester Bereich
			s32Min = 0;
			s32Max = 100;
			s32Inc = 1;

			return nRet;
		}

		public int GetDefaultAutoWhitebalanceSpeed(ref int s32Value)
		{
			int nRet = 0;
			// fest auf 50 gesetzt
			s32Value = 50;

			return nRet;
		}

		/// <summary>
		/// The hysteresis value is sent as a double with a dummy second pointer.
		/// </summary>
		public unsafe int SetAutoWhitebalanceHysteresis(int s32Value)
		{
			int nRet = 0;
			double dbValue = s32Value;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32789, &dbValue, &dbDummy);
	
			return nRet;
		}

		public unsafe int GetAutoWhitebalanceHysteresis(ref int s32Value)
		{
			int nRet = 0;
			double dbValue = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32790, &dbValue, &dbDummy);
			
			if(nRet == 0)
			{
				s32Value = (int)dbValue;
			}

			return nRet;
		}

		/// <summary>
		/// The minimum comes from the first pointer and the maximum from the second; the increment
		/// is fixed at 1.
		/// </summary>
		public unsafe int GetAutoWhitebalanceHysteresisRange(ref int s32Min, ref int s32Max, ref int s32Inc)
		{
			int nRet = 0;
			double dbMin = 0;
			double dbMax = 0;
			double dbInc = 1;

			nRet = CInterface.SetAutoParameter(32791, &dbMin, &dbMax);

			if (nRet == 0)
			{
				s32Min = (int)dbMin;
				s32Max = (int)dbMax;
				s32Inc = (int)dbInc;
			}

			return nRet;
		}

		/// <summary>
		/// The frame count is widened to double for the call.
		/// </summary>
		public unsafe int SetAutoWhitebalanceSkipframes(int s32Value)
		{
			int nRet = 0;
			double dbValue = s32Value;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32795, &dbValue, &dbDummy);
	
			return nRet;
		}

		public unsafe int GetAutoWhitebalanceSkipframes(ref int s32Value)
		{
			int nRet = 0;
			double dbValue = 0;
			double dbDummy = 0;

			nRet = CInterface.SetAutoParameter(32796, &dbValue, &dbDummy);
			
			if(nRet == 0)
			{
				s32Value = (int)dbValue;
			}

			return nRet;
		}

		/// <summary>
		/// Follows the same min/max pattern as the other range getters; outputs change only on
		/// success.
		/// </summary>
		public unsafe int GetAutoWhitebalanceSkipframeRange(ref int s32Min, ref int s32Max, ref int s32Inc)
		{
			int nRet = 0;
			double dbMin = 0;
			double dbMax = 0;
			double dbInc = 1;

			nRet = CInterface.SetAutoParameter(32797, &dbMin, &dbMax);

			if (nRet == 0)
			{
				s32Min = (int)dbMin;
				s32Max = (int)dbMax;
				s32Inc = (int)dbInc;
			}

			return nRet;
		}
	}
}
