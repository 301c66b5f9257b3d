/*
 * Sets the display mode through CInterface.SetDisplayMode and reads it back by passing 32768 to
 * the same call.
 */
using System;
using System.Runtime.InteropServices; // for marshalling

namespace velraNex
{
	public class CMode
	{
		public CMode()
		{
		}

		public int Set(System.Int32 s32Mode)
		{
			int nRet = 0;

			nRet = CInterface.SetDisplayMode(s32Mode);

			return nRet;
		}

		public int Get(ref System.Int32 s32Mode)
		{
			int nRet = 0;

			// The native result goes into s32Mode, not into the return value, which is always 0.
			s32Mode = CInterface.SetDisplayMode(32768);

			return nRet;
		}


	}
}
