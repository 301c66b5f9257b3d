/*
 * Wraps the multi-AOI axis commands: each method pins or addresses a managed value and passes it
 * to the single native AOI entry point, together with its byte size and a command code.
 */
using System;
using uEye.Interface;
using System.Runtime.InteropServices;
using uEye.Defines;

namespace uEye
{

    public class Multi : IBaseCamera
    {
        /// <summary>
        /// Command codes for the native AOI call; set, get and disable each use their own code.
        /// </summary>
        private const UInt32 AoiMultiSetAxes = 0x0201;
        private const UInt32 AoiMultiGetAxes = 0x0401;
        private const UInt32 AoiMultiDisableAxes = 0x0801;

		#region Initialisierung
        /// <summary>
		/// Initializes a new instance of the Multi class using the default
		/// </summary>
		/// <param name="hCam">Device ID or Driver instance</param>
        public Multi(ref Int32 hCam) : 
            base(ref hCam) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Multi" /> class.
        /// </summary>
        public Multi(): base() {}
		#endregion

        #region Public Functions
        public unsafe Status SetAxes(UInt32[] u32Axes)
        {
            Int32 s32ret = 0;
            // Always 8 × 4 = 32 bytes, whatever the array length, so the array passed should hold
            // at least eight values.
            UInt32 u32NumberOfAoiAxes = 8 * sizeof(UInt32);

            // Call native DLL method.
            fixed(UInt32* pU32Axes = u32Axes)
            {
                s32ret = Interface.C.AOI(this.m_CameraHandle, AoiMultiSetAxes, pU32Axes, u32NumberOfAoiAxes);
            }

            return ((Status)s32ret);
        }

        public unsafe Status GetAxes(out UInt32[] u32Axes)
        {
            Int32 s32ret = 0;
            UInt32 u32NumberOfAoiAxes = 8 * sizeof(UInt32);
            // Allocated here with exactly eight slots to match the 32 bytes reported to the
            // driver.
            u32Axes = new UInt32[8];

            // Call native DLL method.
            fixed (UInt32* pU32Axes = u32Axes)
            {
                s32ret = Interface.C.AOI(this.m_CameraHandle, AoiMultiGetAxes, pU32Axes, u32NumberOfAoiAxes);
            }

            return ((Status)s32ret);
        }
        public unsafe Status GetSupported(out UInt32 u32Mode)
        {
            Int32 s32ret = 0;

            // Call native DLL method.
            fixed (UInt32* pU32Mode = &u32Mode)
            {
                // The size sent is that of one UInt32, 4 bytes.
                s32ret = Interface.C.AOI(this.m_CameraHandle, DEFINES.IS_AOI_MULTI_GET_SUPPORTED_MODES, pU32Mode, (UInt32)Marshal.SizeOf(u32Mode));
            }

            return ((Status)s32ret);
        }

        public Status GetSupported(out AOIMultiMode mode)
        {
            Status ret = Status.SUCCESS;

            UInt32 u32Mode = 0;

            // Left as 0 when the query fails.
            mode = 0;

            ret = this.GetSupported(out u32Mode);
            if (ret == Status.SUCCESS)
            {
                mode = (AOIMultiMode)u32Mode;
            }
            return ret;
        }

        public unsafe Status Disable()
        {
            Int32 s32ret = 0;

            // A zero Int32 is sent as the payload; the local lives on the stack, so its address
            // needs no fixed block.
            Int32 s32Disable = 0;

            Int32* pS32Disable = &s32Disable;

            // Call native DLL method.
            s32ret = Interface.C.AOI(this.m_CameraHandle, AoiMultiDisableAxes, pS32Disable, (UInt32)Marshal.SizeOf(s32Disable));


            return ((Status)s32ret);
        }
        #endregion

    }
}
