/*
 * Declares the P/Invoke entry points for event handling and raw image memory access. All nine are
 * bound by name to the one native library named in DotNETSDK_CPP_DLL. The event functions take
 * plain ints and a handle. The memory functions take raw pointers, so they can only be called from
 * unsafe code.
 */
using System;
using System.Runtime.InteropServices;

namespace velraNex
{
	public class CInterfaceUnsafe
	{
		// Global constants

		public const string DotNETSDK_CPP_DLL = "uEyeDotNetApiLayer_64.dll";
		
		// Global functions

		[DllImport(DotNETSDK_CPP_DLL, EntryPoint = "InitEvent")]
		public static extern int InitEvent(IntPtr hEvent, int s32Which);	
		/// <summary>
		/// The library is loaded on the first call to any of these imports. If it cannot be found,
		/// that call throws DllNotFoundException.
		/// </summary>
		[DllImport(DotNETSDK_CPP_DLL, EntryPoint = "ExitEvent")]
		public static extern int ExitEvent(int s32Which);
		[DllImport(DotNETSDK_CPP_DLL, EntryPoint = "EnableEvent")]
		public static extern int EnableEvent(int s32Which);
		[DllImport(DotNETSDK_CPP_DLL, EntryPoint = "DisableEvent")]
		public static extern int DisableEvent(int s32Which);
		[DllImport(DotNETSDK_CPP_DLL, EntryPoint = "GetImageMemPitch")]
		public static unsafe extern int GetImageMemPitch(int* ps32Pitch);
		[DllImport(DotNETSDK_CPP_DLL, EntryPoint = "GetImageMem")]
		public static unsafe extern int GetImageMem(int* ps32Mem);
		/// <summary>
		/// A C# char is a 2-byte UTF-16 unit, so pointer arithmetic on these char pointers advances
		/// two bytes per step.
		/// </summary>
		[DllImport(DotNETSDK_CPP_DLL, EntryPoint = "CopyImageMem")]
		public static unsafe extern int CopyImageMem(char* ps8Source, int s32Id, char* ps8Dest);
		[DllImport(DotNETSDK_CPP_DLL, EntryPoint = "CopyImageMemLines")]
		public static unsafe extern int CopyImageMemLines(char* ps8Source, int s32Id, int s32Lines, char* ps8Dest);
		/// <summary>
		/// The double pointer gives the native side a pointer variable of the caller's to write a
		/// pointer value into.
		/// </summary>
		[DllImport(DotNETSDK_CPP_DLL, EntryPoint = "GetMemPointer")]
		public static unsafe extern int GetMemPointer(char** ps8Mem, int s32Id);
	}
}
