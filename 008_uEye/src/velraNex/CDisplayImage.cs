/*
 * Forwards a memory ID, a window handle and a mode to CInterface.RenderBitmap and returns its
 * result unchanged.
 */
using System;
using System.Runtime.InteropServices; // for marshalling

namespace velraNex
{
	public class CDisplayImage
	{
		public CDisplayImage()
		{
		}

		public int Set(System.Int32 s32MemID, System.Int32 hWnd, System.Int32 s32Mode)
		{
			int nRet = 0;

			nRet = CInterface.RenderBitmap(s32MemID, hWnd, s32Mode);

			return nRet;
		}
	}
}
