/*
 * Settings block passed by reference to the NW_SecondarySpecular settings calls, with fields in
 * declaration order under default packing.
 */
using System;
using System.Runtime.InteropServices;

namespace Durian.Interop.SecondarySpecular
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct SecondarySpecularSettings
    {
        public uint nScopesToAverage;           //!< [in]
        public Byte nMaxNumSpecular;            //!< [in]
        public Byte nDeadzoneStartIndex;        //!< [in]
        /// <summary>
        /// U1 keeps each bool one byte, placing the fields after nScopesToAverage at offsets 4
        /// through 11 for a total of 12 bytes. As 4-byte BOOLs they would shift every later offset.
        /// </summary>
        [MarshalAs(UnmanagedType.U1)]
        public bool bBasicSearch;               //!< [in]
        public Byte nThresholdOffset;           //!< [in]
        [MarshalAs(UnmanagedType.U1)]
        public bool bAdjustAperture;            //!< [in]
        public Byte nPeakOffset;                //!< [in]
        public Byte nApertureOffset;            //!< [in]
        [MarshalAs(UnmanagedType.U1)]
        public bool bApertureOnly;              //!< [in]
    }
}
