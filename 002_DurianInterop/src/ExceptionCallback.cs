/*
 * Message and origin arrive as raw pointers with their sizes; the handler reads them itself.
 */
using System;
using System.Runtime.InteropServices;

namespace Durian.Interop
{
	public delegate void ExceptionCallback(IntPtr exceptionMessage, int exceptionMessageSize, IntPtr exceptionOrigin, int exceptionOriginSize, [MarshalAs(UnmanagedType.I1)] bool shouldTerminate);
}
