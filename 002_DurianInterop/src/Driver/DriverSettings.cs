using System.Runtime.InteropServices;

namespace Durian.Interop.Driver
{
    /// <summary>
    /// Settings block of NW_Driver, passed whole by reference with its size; no managed code reads
    /// a field of it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct DriverSettings
    {
    }
}
