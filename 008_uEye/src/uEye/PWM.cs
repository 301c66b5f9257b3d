/*
 * Controls a camera's PWM output through the native C.IO call. Each method passes a hard-coded
 * command code, a pointer to its data and that data's marshaled size. Mode and supported-GPIO
 * values travel as a single UInt32, while frequency and duty cycle share the IO_PWM_PARAMS
 * structure. The range getters issue three reads in sequence and stop at the first failure.
 */
using System;
using System.Runtime.InteropServices;
using uEye.Defines;
using uEye.Interface;

namespace uEye
{
	public  class PWM : IBaseCamera
	{
		#region --- initializations ---
		public PWM(ref Int32 hCam): base(ref hCam)
		{
		}
		public PWM() : base()
		{
		}
		#endregion --- initializations ---

		#region --- function calls ---
		public Defines.Status SetMode(UInt32 u32Value)
		{
			Int32 s32Ret = 0;
			UInt32 tmp = 0;

			unsafe
			{
				// The current mode is read first with the same code GetMode uses; if that read
				// fails, its status is returned and nothing is written.
				s32Ret = C.IO(m_CameraHandle, (UInt32)27, &tmp, (UInt32)Marshal.SizeOf(tmp));
			}

			if(s32Ret == (int)Defines.Status.SUCCESS)
			{
				// Each of the low four bits of tmp is set or cleared to match u32Value, and any
				// higher bits keep the value that was read.
				if((u32Value & (UInt32)1) == (UInt32)1)
				{
					tmp |= (UInt32)1;
				}
				else
				{
					tmp &= ~(UInt32)1;
				}

				if ((u32Value & (UInt32)2) == (UInt32)2)
				{
					tmp |= (UInt32)2;
				}
				else
				{
					tmp &= ~(UInt32)2;
				}

				if ((u32Value & (UInt32)4) == (UInt32)4)
				{
					tmp |= (UInt32)4;
				}
				else
				{
					tmp &= ~(UInt32)4;
				}

				if ((u32Value & (UInt32)8) == (UInt32)8)
				{
					tmp |= (UInt32)8;
				}
				else
				{
					tmp &= ~(UInt32)8;
				}

			}
			else
			{
				return (Defines.Status)s32Ret;
			}
				

			unsafe
			{
				// The value written is u32Value as passed in, with the same marshaled size as the
				// read.
				s32Ret = C.IO(m_CameraHandle, (UInt32)28, &u32Value, (UInt32)Marshal.SizeOf(u32Value));
			}

			return (Defines.Status)s32Ret;
		}

		public Defines.Status GetMode(out UInt32 u32Value)
		{
			Int32 s32Ret = 0;
			unsafe
			{
				fixed (UInt32 *pMode = &u32Value)
				{
					s32Ret = C.IO(m_CameraHandle, (UInt32)27, pMode, (UInt32)Marshal.SizeOf(u32Value));
				}
			}

			return (Defines.Status)s32Ret;
		}

		public Defines.Status SetParams(double f64Frequency,double f64DutyCycle)
		{
			Int32 s32Ret = 0;
			// Both fields are filled before the structure's address and marshaled size are handed
			// to the native call.
			DEFINES.IO_PWM_PARAMS IOParm;

			IOParm.f64Frequency_Hz = f64Frequency;
			IOParm.f64DutyCycle	= f64DutyCycle;
			
			unsafe
			{
				s32Ret = C.IO(m_CameraHandle, (UInt32)26, &IOParm, (UInt32)Marshal.SizeOf(IOParm));
			}
			return (Defines.Status)s32Ret;
		}

		public Defines.Status GetParams(out double f64Frequency, out double f64DutyCycle)
		{
			Int32 s32Ret = 0;
			// Outputs are zeroed up front and overwritten only when the read succeeds.
			f64Frequency = f64DutyCycle = 0;

			DEFINES.IO_PWM_PARAMS IOParm;

			unsafe
			{
				s32Ret = C.IO(m_CameraHandle, (UInt32)25, &IOParm, (UInt32)Marshal.SizeOf(IOParm));
			}

			if (s32Ret == (int)Defines.Status.SUCCESS)
			{
				f64Frequency = IOParm.f64Frequency_Hz;
				f64DutyCycle = IOParm.f64DutyCycle;
			}
			return (Defines.Status)s32Ret;
		}

		public Defines.Status GetFrequencyRange(out double  f64Min, out double  f64Max, out double  f64Inc)
		{
			Int32 s32Ret = 0;
			f64Min = f64Max = f64Inc = 0;

			DEFINES.IO_PWM_PARAMS IOParm;

			unsafe
			{
				// Codes 22, 23 and 24 each fill the whole structure, and only its frequency field
				// is kept. GetDutyCycleRange issues the same three codes and keeps the duty-cycle
				// field instead.
				s32Ret = C.IO(m_CameraHandle, (UInt32)22, &IOParm, (UInt32)Marshal.SizeOf(IOParm));
			}

			if (s32Ret == (int)Defines.Status.SUCCESS)
			{
				f64Min = IOParm.f64Frequency_Hz;
			}
			else
			{
				// A failure returns at once, so later outputs stay 0. For example, if the second
				// read fails, f64Min is set but f64Max and f64Inc remain 0.
				return (Defines.Status)s32Ret;
			}


			unsafe
			{
				s32Ret = C.IO(m_CameraHandle, (UInt32)23, &IOParm, (UInt32)Marshal.SizeOf(IOParm));
			}

			if (s32Ret == (int)Defines.Status.SUCCESS)
			{
				f64Max = IOParm.f64Frequency_Hz;
			}
			else
			{
				return (Defines.Status)s32Ret;
			}

			unsafe
			{
				s32Ret = C.IO(m_CameraHandle, (UInt32)24, &IOParm, (UInt32)Marshal.SizeOf(IOParm));
			}

			if (s32Ret == (int)Defines.Status.SUCCESS)
			{
				f64Inc = IOParm.f64Frequency_Hz;
			}
			else
			{
				return (Defines.Status)s32Ret;
			}
			

			return (Defines.Status)s32Ret;
		}

		public Defines.Status GetDutyCycleRange(out double f64Min, out double f64Max, out double f64Inc)
		{
			Int32 s32Ret = 0;
			f64Min = f64Max = f64Inc = 0;

			DEFINES.IO_PWM_PARAMS IOParm;

			unsafe
			{
				s32Ret = C.IO(m_CameraHandle, (UInt32)22, &IOParm, (UInt32)Marshal.SizeOf(IOParm));
			}

			if (s32Ret == (int)Defines.Status.SUCCESS)
			{
				f64Min = IOParm.f64DutyCycle;
			}
			else
			{
				return (Defines.Status)s32Ret;
			}


			unsafe
			{
				s32Ret = C.IO(m_CameraHandle, (UInt32)23, &IOParm, (UInt32)Marshal.SizeOf(IOParm));
			}

			if (s32Ret == (int)Defines.Status.SUCCESS)
			{
				f64Max = IOParm.f64DutyCycle;
			}
			else
			{
				return (Defines.Status)s32Ret;
			}

			unsafe
			{
				s32Ret = C.IO(m_CameraHandle, (UInt32)24, &IOParm, (UInt32)Marshal.SizeOf(IOParm));
			}

			if (s32Ret == (int)Defines.Status.SUCCESS)
			{
				f64Inc = IOParm.f64DutyCycle;
			}
			else
			{
				return (Defines.Status)s32Ret;
			}

			return (Defines.Status)s32Ret;
		}

		public Defines.Status GetSupportedGPIOs(out UInt32 u32Value)
		{
			Int32 s32Ret = 0;

			unsafe
			{
				fixed (UInt32 *pSupportedMode = &u32Value)
				{
					// u32Value is pinned so the native call can write the supported-GPIO value
					// into it directly.
					s32Ret = C.IO(m_CameraHandle, (UInt32)21, pSupportedMode, (UInt32)Marshal.SizeOf(u32Value));
				}
			}

			return (Defines.Status)s32Ret;
		}

		#endregion --- function calls ---
	}
}
