using System;

namespace velraNex
{
	/// <summary>
	/// Summary description for CColorConverter.
	/// </summary>
	public class CColorConverter
	{
		public CColorConverter()
		{
		}

        /// <summary>
        /// Changes the setting for the conversion mode on Bayer algorithms. 
        /// <para><b>Note:</b></para> 
        /// <para>Change the conversion setting with this function before you copy the images or before you change the 
        /// display mode.</para> 
		/// <param name="s32ColorMode">
		/// Specifies input color mode, e.g. IS_CM_BGR8_PACKED
		/// </param>
		/// <param name="s32ConvertMode">
		/// Specifies the conversion mode, see list below
		/// </param> 
        /// <para><b>Valid conversion modes:</b></para>
        /// 
        /// <list type="table">
        /// <listheader>
        /// <term>Constant</term>
        /// <description>Description</description>
        /// </listheader>
        /// <item>
        /// <term>IS_CONV_MODE_NONE</term>
        /// <description>no conversion</description>
        /// </item>
        /// <item>
        /// <term>IS_CONV_MODE_SOFTWARE</term>
        /// <description>Software conversion, eye protection deactivated, interpolation algorithm: fast. </description>
        /// </item>
        /// <item>
        /// <term>IS_CONV_MODE_SOFTWARE_3x3</term>
        /// <description>Software conversion, eye protection deactivated, interpolation algorithm: normal. </description>
        /// </item>
        /// <item>
        /// <term>IS_CONV_MODE_SOFTWARE_5x5</term>
        /// <description>Software conversion, eye protection deactivated, interpolation algorithm: best. </description>
        /// </item>
        /// <item>
        /// <term>IS_CONV_MODE_SKIPPING</term>
        /// <description>Pixel skipping, image has greeen, red, blue tints</description>
        /// </item>
        /// <item>
        /// <term>IS_CONV_MODE_HARDWARE_3x3</term>
        /// <description>Hardware conversion, involving ASIC hardware</description>
        /// </item>
        /// </list>
		///											
		public int Set(Int32 s32ColorMode , Int32 s32ConvertMode)
		{
			int result = DEFINES.IS_SUCCESS;

			// Set this before copying images or changing the display mode, so that the new
			// conversion takes effect.
			result = CInterface.SetColorConverter( s32ColorMode, s32ConvertMode );

			return result; 
		}

        /// <summary>
        /// Returns the current setting for the color converter.
        /// </summary>
        ///	<param name="s32ColorMode">Color mode of source image</param> 
        ///	<param name="s32CurrentConverterMode">Returns current converter mode</param> 

		unsafe public int GetMode( Int32 s32ColorMode, ref Int32 s32CurrentConverterMode )
		{
			int result = DEFINES.IS_SUCCESS;  
            Int32 s32DefaultConverterMode = 0;
            Int32 s32SupportedConverterModesMask = 0;

			fixed( Int32* lpCurrentMode = &s32CurrentConverterMode )
			{  
				// All three values are fetched in one call; only the current mode is passed back
				// to the caller.
				result = CInterface.GetColorConverter( s32ColorMode, 
                                        lpCurrentMode, 
                                        &s32DefaultConverterMode, 
                                        &s32SupportedConverterModesMask );
			}

			return result;		 
		}

        /// <summary>
        /// Returns the default setting for the color converter.
        /// </summary>
        ///	<param name="s32ColorMode">Color mode of source image</param> 
        ///	<param name="s32DefaultConverterMode">Returns default converter mode</param> 
 
		unsafe public int GetDefaultMode( Int32 s32ColorMode, ref Int32 s32DefaultConverterMode )
		{
			int result = DEFINES.IS_SUCCESS;  
            Int32 s32CurrentConverterMode = 0;
            Int32 s32SupportedConverterModesMask = 0;

			fixed( Int32* lpDefaultMode = &s32DefaultConverterMode )
			{  
				// The current mode and the mask go into locals and are discarded.
				result = CInterface.GetColorConverter( s32ColorMode, 
                                        &s32CurrentConverterMode, 
                                        lpDefaultMode, 
                                        &s32SupportedConverterModesMask );
			}

			return result;		 
		}

        /// <summary>
        /// Returns the supported conversion modes.
        /// </summary>
        ///	<param name="s32ColorMode">Color mode of source image</param> 
        ///	<param name="s32SupportedConvertModes">Returns supported conversion modes as bitmask</param> 

		unsafe public int GetSupportedMode( Int32 s32ColorMode, ref Int32 s32SupportedConvertModes )
		{
			int result = DEFINES.IS_SUCCESS;  
            Int32 s32DefaultConverterMode = 0;
            Int32 s32CurrentConverterMode = 0;

			fixed( Int32* lpSupportedModes = &s32SupportedConvertModes )
			{  
				// The mask is returned as reported by the driver, with each bit standing for one
				// supported mode.
				result = CInterface.GetColorConverter( s32ColorMode, 
                                        &s32CurrentConverterMode, 
                                        &s32DefaultConverterMode, 
                                        lpSupportedModes );
			}

			return result;		 
		}
	}
}
