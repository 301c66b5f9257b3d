/*
 * Passes the fields of one Types.ConversionParameter, in a fixed order and with a mode value of 1,
 * to the native CInterface.Convert call, and returns its status code as is.
 */
using System;

namespace velraNex
{
	/// <summary>
	/// Summary description for CConvert.
	/// </summary>
	public class CConvert
	{
		public CConvert()
		{
		}


        public int ApplyParamsAndConvertBuffer(Types.ConversionParameter ConversionParam)
		{
			UInt32 u32Mode = 1;
			int result = DEFINES.IS_SUCCESS;
            
			result = CInterface.Convert(
				u32Mode,
				ConversionParam.s32SourceMemID,
				ConversionParam.s32DestMemID,
				ConversionParam.s32DestPixelFormat,
				ConversionParam.s32DestPixelFormat,
				ConversionParam.s32DestColorCorrectionMode,
				ConversionParam.s32DestGamma,
				ConversionParam.s32DestSaturationU,
				ConversionParam.s32DestSaturationV,
				ConversionParam.s32DestEdgeEnhancement);

			return result;
		}
	}
}
