namespace Durian.Interop.DrawTest
{
	/// <summary>
	/// Callback for updates to the mode of a running DrawTest instance.
	/// </summary>
	/// <param name="deviceId">Id of the device running the operation.</param>
	/// <param name="p_eMode">The new mode</param>
	public delegate void DrawTestModeCallback(uint deviceId, DrawTestMode p_eMode);
}
