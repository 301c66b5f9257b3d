namespace Durian.Interop.DrawTest
{
    /// <summary>
    /// Callback to result of drawtest completion, with the error buffer left as a pointer to its
    /// DurianParams (Mono cannot marshal an array of them into a callback).
    /// </summary>
    /// <param name="deviceId">Id of the device which initiated the drawtest operation</param>
    /// <param name="eError">DurianParam describing why the test could have failed</param>
    /// <param name="errorBuffer">Pointer to errorBufferSize DurianParams, if available</param>
    /// <param name="errorBufferSize">Size of the errorbuffer (number of DurianParams)</param>
    public delegate void DrawTestCompletePointerCallback(uint deviceId, uint eError, System.IntPtr errorBuffer, uint errorBufferSize);
}
