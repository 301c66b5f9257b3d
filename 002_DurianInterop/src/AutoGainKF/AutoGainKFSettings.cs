using System.Runtime.InteropServices;

namespace Durian.Interop.AutoGainKF
{
	/// <summary>
	/// Settings of the Kalman-filtered auto gain, laid out as its sibling AutoGainSettings: field
	/// order and types must match the native struct exactly, since Sequential layout is copied
	/// field by field.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct AutoGainKFSettings
	{
		public uint nMaxShutter;
		[MarshalAs(UnmanagedType.U1)]
		public bool bSaveScope;
		[MarshalAs(UnmanagedType.U1)]
		public bool bFailOnAperture;
		public uint nApertureAttempts;
		public uint nADCHeadroom;
	}
}
