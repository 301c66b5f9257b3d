/*
 * SizeParamIndex 3 sizes the error array from p_nErrorBufferSize, so a size of 2 yields two
 * DurianParam entries.
 */
using System.Runtime.InteropServices;
using Durian.Interop.TouchScreen;

namespace Durian.Interop
{
	public delegate void CompleteCallback(uint deviceId, uint p_eError, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] DurianParam[] p_pErrorBuffer, uint p_nErrorBufferSize);
}
