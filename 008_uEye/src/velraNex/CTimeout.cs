/*
 * Sets a timeout for a given mode through CInterface.SetTimeout and reads one back through
 * CInterface.GetTimeout, which writes into the caller's pinned variable.
 */
using System;
using System.Runtime.InteropServices; // for marshalling

namespace velraNex
{
	public class CTimeout
	{
		public CTimeout()
		{
		}

		public int Set(System.UInt32 u32Mode, System.UInt32 u32Timeout)
		{
			int nRet = 0;

			nRet = CInterface.SetTimeout(u32Mode, u32Timeout);

			return nRet;
		}

		/// <summary>
		/// u32Mode is only read and passed by value; only u32Timeout receives the native result,
		/// written directly through the pinned pointer.
		/// </summary>
		public unsafe int Get(ref System.UInt32 u32Mode, ref System.UInt32 u32Timeout)
		{
			int nRet = 0;

			fixed (System.UInt32* pTimeout = &u32Timeout)
			{
				nRet = CInterface.GetTimeout(u32Mode, pTimeout);
			}

			return nRet;
		}


	}
}
