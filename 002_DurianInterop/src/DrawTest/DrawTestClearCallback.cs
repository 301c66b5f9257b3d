namespace Durian.Interop.DrawTest
{
    /// <summary>
    /// Callback which indicates the client application to clear their data lines.
    /// </summary>
    /// <param name="deviceId">Id of the device running the active operation.</param>
    public delegate void DrawTestClearCallback(uint deviceId);
}
