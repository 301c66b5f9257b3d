using System;
using System.Runtime.InteropServices;

namespace Durian.Interop.Linearise
{
    /// <summary>
    /// Settings for the Linearise Operation, the fields it shares with its sibling
    /// DoubleArcLineariseSettings.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct LineariseSettings
    {
        /// <summary>
        /// Range is 2 to 255. Zero disables the function. Can be edited by the linearise function.
        /// </summary>
        public byte nFramesToFilter;
        /// <summary>
        /// Range is 3 to 7, is not editable and updated from the machine type.
        /// </summary>
        public byte nNumOfCoeffsToUse;
        /// <summary>
        /// Range is 0 to 127. For a valid peak. Can be edited by the linearise function.
        /// </summary>
        public float fMinPeak;
        /// <summary>
        /// Range is 128 to 400. Can be edited by the linearise function.
        /// </summary>
        public float fMaxPeak;
    }
}
