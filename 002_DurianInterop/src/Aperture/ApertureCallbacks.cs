/*
 * Callback signatures passed to the aperture Start call: one reports progress with sample counts,
 * the other reports which sliding directions apply.
 */
using System.Runtime.InteropServices;

namespace Durian.Interop.Aperture
{
	public delegate void ApertureProgressCallback(uint deviceId, ApertureState apertureState, uint sampleLimit, uint sampleCount);

	public delegate void ApertureSlidingDirectionCallback(uint deviceId, ApertureState p_eApertureState, [MarshalAs(UnmanagedType.U1)] bool p_bMoveLeft, [MarshalAs(UnmanagedType.U1)] bool p_bMoveRight);
}
