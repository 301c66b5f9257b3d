using System.Runtime.InteropServices;
using Durian.Interop.TouchScreen;

namespace Durian.Interop.DrawTest
{
    /// <summary>
    /// Callback to result of drawtest completion
    /// </summary>
    /// <param name="deviceId">Id of the device which initiated the drawtest operation</param>
    /// <param name="eError">DurianParam describing why the test could have failed</param>
    /// <param name="errorBuffer">DurianParams describing why the checks that were not performed could have failed, if available</param>
    /// <param name="errorBufferSize">Size of the errorbuffer (number of DurianParams)</param>
    public delegate void DrawTestCompleteCallback(uint deviceId, uint eError, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 3)] DurianParam[] errorBuffer, uint errorBufferSize);
}
