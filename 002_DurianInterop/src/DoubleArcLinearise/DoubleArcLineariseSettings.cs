using System;
using System.Runtime.InteropServices;

namespace Durian.Interop.DoubleArcLinearise
{
    /// <summary>
    /// Settings for the Double Arc Linearise Operation
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct DoubleArcLineariseSettings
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
        /// Max step between arcs. Range is -/+ 5, is not editable and updated from the machine type
        /// </summary>
        public float fMaxOffset;
        /// <summary>
        /// Range is 0.1 to 1.0. Can be edited by the linearise function.
        /// </summary>
        public float fMaxOuterArcResidual;
        /// <summary>
        /// Range is 0.1 to 1.0. Can be edited by the linearise function.
        /// </summary>
        public float fMaxInnerArcResidual;
        /// <summary>
        /// Range is 0 to 127. For a valid peak. Can be edited by the linearise function.
        /// </summary>
        public float fMinPeak;
        /// <summary>
        /// Range is 128 to 400. Can be edited by the linearise function.
        /// </summary>
        public float fMaxPeak;
        /// <summary>
        /// Range is 0.5 to 1.0. Can be edited by the linearise function.
        /// </summary>
        public float fCoeff0Min;
        /// <summary>
        /// Range is 2 to 10. Can be edited by the linearise function.
        /// </summary>
        public float fCoeff0Max;
        /// <summary>
        /// Range is 5 to 20, is not editable and updated from the machine type.
        /// </summary>
        public byte nInnerArcNumberOfAngles;
        /// <summary>
        /// Range is 50 to 500, is not editable and updated from the machine type.
        /// </summary>
        public float fInnerArcRadiusMM;
        /// <summary>
        /// Range is -2 to -10, is not editable and updated from the machine type.
        /// </summary>
        public float fInnerArcFirstAngleDeg;
        /// <summary>
        /// Range is 0.1 to 1.5, is not editable and updated from the machine type.
        /// </summary>
        public float fInnerArcAngleStepDeg;
        /// <summary>
        /// Range is 5 to 20, is not editable and updated from the machine type.
        /// </summary>
        public byte fOuterArcNumberOfAngles;
        /// <summary>
        /// Range is 50 to 500, is not editable and updated from the machine type.
        /// </summary>
        public float nOuterArcRadiusMM;
        /// <summary>
        /// Range is -2 to -10, is not editable and updated from the machine type.
        /// </summary>
        public float fOuterArcFirstAngleDeg;
        /// <summary>
        /// Range is 0.1 to 1.5, is not editable and updated from the machine type.
        /// </summary>
        public float fOuterArcAngleStepDeg;
    }
}
