namespace Durian.Interop.DrawTest
{
	/// <summary>
	/// Callback for updates to the active status of a given corner.
	/// </summary>
	/// <param name="deviceId">Id of the device operating the operation.</param>
	/// <param name="p_eCorner">The corner to report the status of.</param>
	/// <param name="p_eState">The new state the corner was set to.</param>
	public delegate void DrawTestCornerStatusCallback(uint deviceId, DrawTestCorner p_eCorner, DrawTestState p_eState);
}
