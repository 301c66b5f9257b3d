/*
 * Passes an X and Y position straight to CInterface.SetDisplayPos and returns its code unchanged.
 */
using System;
using System.Runtime.InteropServices; // for marshalling

namespace velraNex
{
	public class CPosition
	{
		public CPosition()
		{
		}

		public int Set(System.Int32 s32X, System.Int32 s32Y)
		{
			int nRet = 0;

			nRet = CInterface.SetDisplayPos(s32X, s32Y);

			return nRet;
		}

	}
}
