/*
 * Drives the camera lookup table through CInterface.SetCameraLUT and CInterface.GetCameraLUT. A
 * numeric command code selects the operation, and the red, green and blue tables are passed as
 * double pointers. The array-based methods pin all three arrays with nested fixed blocks for the
 * duration of the native call.
 */
namespace velraNex
{
	public class CLUT
	{
		// Attributes

		private CPreset m_Preset			= new CPreset();

		// Constructor & Destructor

		// Operations

		public unsafe int SetEnable(bool bEnable)
		{
			int s32Ret						= (int)DEFINES.IS_SUCCESS;
			uint u32Command					= 0;
			uint NumberOfEntries			= 0;
			double f64Value					= 0;

			// SetEnable sends command 1 or 0 with an entry count of 0. It passes the address of
			// one local double for all three channels.
			if(bEnable)
				u32Command					= 1;
			else
				u32Command					= 0;

			s32Ret							= CInterface.SetCameraLUT(u32Command, NumberOfEntries, &f64Value, &f64Value, &f64Value);
			return s32Ret;
		}

		public unsafe int SetValuesUser(uint u32NumOfEntries, double[] f64Red, double[] f64Green, double[] f64Blue)
		{
			int s32Ret							= (int)DEFINES.IS_SUCCESS;

			// fixed pins each array so the garbage collector cannot move it during the call, and a
			// null or empty array yields a null pointer. The entry count is passed separately and
			// is not compared with the array lengths here.
			fixed(double* pf64Red = f64Red)
			{
				fixed(double* pf64Green = f64Green)
				{
					fixed(double* pf64Blue = f64Blue)
					{
						s32Ret					= velraNex.CInterface.SetCameraLUT(2, u32NumOfEntries, pf64Red, pf64Green, pf64Blue);
					}
				}
			}
			return s32Ret;
		}

		public unsafe int GetValuesUser(ref uint u32NumOfEntries, ref double[] f64Red, ref double[] f64Green, ref double[] f64Blue)
		{
			int s32Ret							= (int)DEFINES.IS_SUCCESS;

			fixed(double* pf64Red = f64Red)
			{
				fixed(double* pf64Green = f64Green)
				{
					fixed(double* pf64Blue = f64Blue)
					{
						// This uses command code 8. u32NumOfEntries is handed over by value, so
						// this call leaves the caller's count as it was.
						s32Ret					= velraNex.CInterface.GetCameraLUT(8, u32NumOfEntries, pf64Red, pf64Green, pf64Blue);
					}
				}
			}
			return s32Ret;
		}

		public unsafe int GetValuesComplete(ref uint u32NumOfEntries, ref double[] f64Red, ref double[] f64Green, ref double[] f64Blue)
		{
			int s32Ret							= (int)DEFINES.IS_SUCCESS;

			fixed(double* pf64Red = f64Red)
			{
				fixed(double* pf64Green = f64Green)
				{
					fixed(double* pf64Blue = f64Blue)
					{
						// This works like GetValuesUser but uses command code 16.
						s32Ret					= velraNex.CInterface.GetCameraLUT(16, u32NumOfEntries, pf64Red, pf64Green, pf64Blue);
					}
				}
			}
			return s32Ret;
		}

		public int GetEnable(ref bool bEnable)
		{
			int s32Ret							= (int)DEFINES.IS_NOT_SUPPORTED;
			return s32Ret;
		}

		// Accessors & Mutators

		public CPreset Preset
		{
			get { return m_Preset; }
			set { m_Preset = value; }
		}
	}
}
