namespace Durian.Interop.DrawTest
{
	/// <summary>
	/// Callback for updates to the active status of a given funnel.
	/// </summary>
	/// <param name="deviceId">Id of the device operating the operation.</param>
	/// <param name="p_nFunnel">The funnel to report the new states of.</param>
	/// <param name="p_eFunnelState">The new state of the funnel.</param>
	/// <param name="p_eCountState">The new state of the count.</param>
	public delegate void DrawTestFunnelStatusCallback(uint deviceId, uint p_nFunnel, DrawTestState p_eFunnelState, DrawTestState p_eCountState);
}
