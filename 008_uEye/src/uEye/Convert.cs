using System;
using uEye.Interface;
using uEye.Defines;

namespace uEye
{
	/// <summary>
	/// Runs one driver conversion from a source memory ID to a destination memory ID, using the
	/// settings in a ConversionParameter.
	/// </summary>
	public class Convert : IBaseCamera
    {
		#region Initialisierung
        /// <summary>
		/// Initializes a new instance of the Convert class using the default
		/// </summary>
		/// <param name="hCam">Device ID or Driver instance</param>
        public Convert(ref Int32 hCam) : 
            base(ref hCam) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Convert" /> class.
        /// </summary>
        public Convert(): base() {}
		#endregion

        #region Public Functions
        public Status ApplyParamsAndConvertBuffer(Types.ConversionParameter ConversionParam)
        {
            Int32 s32Ret = 0;

            UInt32 u32Mode = DEFINES.IS_CONVERT_CMD_APPLY_PARAMS_AND_CONVERT_BUFFER;

            // The pixel format, converter and colour-correction enums are cast to Int32 because
            // the native call takes plain integers.
            s32Ret = Interface.C.Convert(this.m_CameraHandle, u32Mode, ConversionParam.SrcMemID, ConversionParam.DstMemID, 
                (Int32)ConversionParam.DstPixelFormat, (Int32)ConversionParam.DstPixelConverter, (Int32)ConversionParam.DstColorCorrectionMode,
                ConversionParam.DstGamma, ConversionParam.DstSaturationU, ConversionParam.DstSaturationV, ConversionParam.DstEdgeEnhancement);

            return ((Status) s32Ret);
        }
        #endregion

    }
}
