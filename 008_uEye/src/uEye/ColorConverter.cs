using System;
using uEye.Interface;
using uEye.Defines;

namespace uEye
{
	/// <summary>
	/// The Get, GetDefault and GetSupported methods all call GetColorConverter and read only one of
	/// its three output pointers.
	/// </summary>
	public class ColorConverter : IBaseCamera
    {
		#region Initialisierung
        /// <summary>
		/// Initializes a new instance of the ColorConverter class using the default
		/// </summary>
		/// <param name="hCam">Device ID or Driver instance</param>
        public ColorConverter(ref Int32 hCam) : 
            base(ref hCam) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="ColorConverter" /> class.
        /// </summary>
        public ColorConverter(): base() {}
		#endregion
        #region Public
        /// <summary>
        /// The is_SetColorConverter() is used to set the color conversion mode. Color conversion the conversion of the Bayer data into a target color format.
        /// </summary>
        /// <param name="colorMode">mode of color conversion (color mode)</param>
        /// <param name="convertMode">mode of color conversion</param>
        /// <returns></returns>
        public Status Set(ColorMode colorMode, ColorConvertMode convertMode)
        {
            // Both enums are passed on as their integer values.
            return Set(System.Convert.ToInt32(colorMode), System.Convert.ToInt32(convertMode));
        }

        /// <summary>
        /// The is_SetColorConverter() is used to set the color conversion mode. Color conversion the conversion of the Bayer data into a target color format.
        /// </summary>
        /// <param name="s32ColorMode">mode of color conversion (color mode)</param>
        /// <param name="s32ConvertMode">mode of color conversion </param>
        /// <returns></returns>
        public Status Set(Int32 s32ColorMode, Int32 s32ConvertMode)
        {
            Int32 s32Ret = 0; 

            s32Ret = Interface.C.SetColorConverter(this.m_CameraHandle, s32ColorMode, s32ConvertMode);

            return ((Status) s32Ret);
        }

        /// <summary>
        /// The is_GetColorConverter() is used to read out the color conversion mode
        /// </summary>
        /// <param name="colorMode">mode of color conversion (color mode)</param>
        /// <param name="convertMode">current mode of color conversion </param>
        /// <returns></returns>
        public Status Get(ColorMode colorMode, out ColorConvertMode convertMode)
        {
            Status ret = Status.SUCCESS;

            Int32 currentConvertMode = 0;

            // The output is set to None first, so callers get a known value when the driver fails.
            convertMode = ColorConvertMode.None;

            ret = this.Get(System.Convert.ToInt32(colorMode), out currentConvertMode);
            if (ret == Status.SUCCESS)
            {
                // The cast is only made on SUCCESS, and any integer the driver returns is accepted
                // as the enum.
                convertMode = (ColorConvertMode)currentConvertMode;
            }
            return ret;
        }

        /// <summary>
        /// The is_GetColorConverter() is used to read out the color conversion mode
        /// </summary>
        /// <param name="s32ColorMode">mode of color conversion (color mode)</param>
        /// <param name="s32CurrentConverterMode">current mode of color conversion </param>
        /// <returns></returns>
        public unsafe Status Get(Int32 s32ColorMode, out Int32 s32CurrentConverterMode)
        {
            Int32 s32Ret = 0;
            // The same scratch integer receives both unused outputs, because the native call needs
            // a valid pointer in every slot.
            Int32 u32Reserved = 0;
            
            fixed (Int32* ps32CurrentConverterMode = &s32CurrentConverterMode)
            {
                // Only the second argument (current mode) goes to the caller. The default and
                // supported slots write into the scratch integer.
                s32Ret = Interface.C.GetColorConverter(this.m_CameraHandle, s32ColorMode, ps32CurrentConverterMode, &u32Reserved, &u32Reserved);
            }
            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_GetColorConverter() is used to read out the default color conversion mode
        /// </summary>
        /// <param name="colorMode">mode of color conversion (color mode)</param>
        /// <param name="convertMode">default mode of color conversion </param>
        /// <returns></returns>
        public Status GetDefault(ColorMode colorMode, out ColorConvertMode convertMode)
        {
            Status ret = Status.SUCCESS;

            Int32 defaultConvertMode = 0;

            convertMode = ColorConvertMode.None;

            ret = this.GetDefault(System.Convert.ToInt32(colorMode), out defaultConvertMode);
            if (ret == Status.SUCCESS)
            {
                convertMode = (ColorConvertMode)defaultConvertMode;
            }
            return ret;
        }

        /// <summary>
        /// The is_GetColorConverter() is used to read out the default color conversion mode
        /// </summary>
        /// <param name="s32ColorMode">mode of color conversion (color mode)</param>
        /// <param name="s32DefaultConverterMode">default mode of color conversion </param>
        /// <returns></returns>
        public unsafe Status GetDefault(Int32 s32ColorMode, out Int32 s32DefaultConverterMode)
        {
            Int32 s32Ret = 0;
            Int32 u32Reserved = 0;

            fixed (Int32* ps32DefaultConverterMode = &s32DefaultConverterMode)
            {
                // Only the third slot (default mode) is kept here.
                s32Ret = Interface.C.GetColorConverter(this.m_CameraHandle, s32ColorMode, &u32Reserved, ps32DefaultConverterMode, &u32Reserved);
            }
            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_GetColorConverter() is used to read out the supported color conversion modes
        /// </summary>
        /// <param name="colorMode">mode of color conversion (color mode)</param>
        /// <param name="convertMode">supported modes of color conversion </param>
        /// <returns></returns>
        public Status GetSupported(ColorMode colorMode, out ColorConvertMode convertMode)
        {
            Status ret = Status.SUCCESS;

            Int32 supportedConvertModes = 0;

            convertMode = ColorConvertMode.None;

            ret = this.GetSupported(System.Convert.ToInt32(colorMode), out supportedConvertModes);
            if (ret == Status.SUCCESS)
            {
                // The supported value can hold several modes together, so the enum may combine
                // flags rather than name a single member.
                convertMode = (ColorConvertMode)supportedConvertModes;
            }
            return ret;
        }
        /// <summary>
        /// The is_GetColorConverter() is used to read out the supported color conversion modes
        /// </summary>
        /// <param name="s32ColorMode">mode of color conversion (color mode)</param>
        /// <param name="s32SupportedConvertModes">supported modes of color conversion </param>
        /// <returns></returns>
        public unsafe Status GetSupported(Int32 s32ColorMode, out Int32 s32SupportedConvertModes)
        {
            Int32 s32Ret = 0;
            Int32 u32Reserved = 0;

            fixed (Int32* ps32SupportedConvertModes = &s32SupportedConvertModes)
            {
                // Only the fourth slot (supported modes) is kept here.
                s32Ret = Interface.C.GetColorConverter(this.m_CameraHandle, s32ColorMode, &u32Reserved, &u32Reserved, ps32SupportedConvertModes);
            }
            return ((Status)s32Ret);
        }
        #endregion
    }
}
