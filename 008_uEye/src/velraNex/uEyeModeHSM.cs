/*
 * Holds two small stateless wrappers. CXSHSMode reads and writes a device mode through
 * CInterface.DeviceFeature, using a command number, a pointer and a 4-byte size. CGlobalShutter
 * switches and queries a shutter setting through CInterface.SetGlobalShutter, which takes one int
 * argument and returns an int.
 */
using System;
using System.Runtime.InteropServices; // for marshalling

namespace velraNex
{
	public class CXSHSMode
	{
		public CXSHSMode()
		{
		}

		/// <summary>
		/// The mode is passed through the address of the parameter, with a size of 4 bytes.
		/// </summary>
		public unsafe int Set(System.UInt32 u32Mode)
		{
			int nRet = 0;
			nRet = CInterface.DeviceFeature(8, &u32Mode, System.Convert.ToUInt32(Marshal.SizeOf(u32Mode)));
			return nRet;
		}  


        /// <summary>
        /// The native call writes the mode straight into the caller's variable through the pinned
        /// pointer.
        /// </summary>
        public unsafe int Get(ref System.UInt32 u32Mode)
		{
			int nRet = 0;
			fixed (System.UInt32* pMode = &u32Mode)
			{
				nRet = CInterface.DeviceFeature(9, pMode, System.Convert.ToUInt32(Marshal.SizeOf(u32Mode)));
			}
			return nRet;
		}


        public unsafe int GetDefault(ref System.UInt32 u32DefMode)
        {
            int nRet = 0;
            fixed (System.UInt32* pDefMode = &u32DefMode)
            {
                nRet = CInterface.DeviceFeature(10, pDefMode, System.Convert.ToUInt32(Marshal.SizeOf(u32DefMode)));
            }
            return nRet;
        }


        /// <summary>
        /// Queries a capability word into a local variable, so u32Supported changes only when the
        /// call returns 0.
        /// </summary>
        public unsafe int GetSupported(ref System.UInt32 u32Supported)
		{
			int nRet = 0;
			System.UInt32 u32Capabilities = 0;
			nRet = CInterface.DeviceFeature(1, &u32Capabilities, System.Convert.ToUInt32(Marshal.SizeOf(u32Capabilities)));
			if (nRet == 0)
			{				
				// A capability with flag 16 set is reported as 16; every other successful result
				// maps to 125.
				if ((u32Capabilities & 16) != 0)
				{
					u32Supported = 16;
				}
				else
				{
					u32Supported = 125;
				}
			}
			return nRet;
		}

	}

	public class CGlobalShutter
	{
		public CGlobalShutter()
		{
		}

		public int SetGlobalShutter_On()
		{
			int nRet = 0;

			nRet = CInterface.SetGlobalShutter(1);

			return nRet;
		}

		public int SetGlobalShutter_Off()
		{
			int nRet = 0;

			nRet = CInterface.SetGlobalShutter(0);

			return nRet;
		}

		/// <summary>
		/// The value that SetGlobalShutter gives for argument 16 is what the method returns.
		/// </summary>
		public int GetMode(int s32Mode)
		{
			int nRet = 0;

			s32Mode = nRet = CInterface.SetGlobalShutter(16);

			return nRet;
		}

		/// <summary>
		/// bSupported is true only when SetGlobalShutter(32) returns exactly 1; the method itself
		/// always returns 0.
		/// </summary>
		public int GetSupported(ref bool bSupported)
		{
			int nRet = 0;

			int curMode = 0;

			curMode = CInterface.SetGlobalShutter(32);
			if (curMode == 1)
			{
				bSupported = true;
			}
			else
			{
				bSupported = false;
			}

			return nRet;
		}


	}
}
