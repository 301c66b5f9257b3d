using System;
using uEye.Interface;
using uEye.Defines;

namespace uEye
{
	public class Binning : IBaseCamera
    {
        /// <summary>
        /// GetBinning and GetSupportedBinning have different values, so each getter sends its own
        /// query to SetBinning.
        /// </summary>
        private const Int32 GetBinning = 0x8000;
        private const Int32 GetSupportedBinning = 0x8001;
        private const Int32 GetBinningType = 0x8002;
        private const Int32 GetHorizontalBinningFactor = 0x8004;
        private const Int32 GetVerticalBinningFactor = 0x8008;

		#region Initialisierung
        /// <summary>
		/// Initializes a new instance of the Binning class using the default
		/// </summary>
		/// <param name="hCam">Device ID or Driver instance</param>
        public Binning(ref Int32 hCam) : 
            base(ref hCam) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Binning" /> class.
        /// </summary>
        public Binning(): base() {}
		#endregion
        #region Public Functions
        /// <summary>
        /// The is_SetBinning() function is used for setting the binning and resampling settings for the uEye camera. Binning and resampling are available for black/white and color cameramodels.
        /// </summary>
        /// <param name="s32Mode">binning mode</param>
        /// <returns></returns>
        public Status Set(Int32 s32Mode)
        {
            Int32 s32Ret = 0;

            // Call native DLL method.
            s32Ret = Interface.C.SetBinning(this.m_CameraHandle, s32Mode);

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_SetBinning() function is used for setting the binning and resampling settings for the uEye camera. Binning and resampling are available for black/white and color cameramodels.
        /// </summary>
        /// <param name="mode">binning mode</param>
        /// <returns></returns>
        public Status Set(BinningMode mode)
        {
            return Set(System.Convert.ToInt32(mode));
        }

        /// <summary>
        /// The is_SetBinning() function is used for setting the binning and resampling settings for the uEye camera. Binning and resampling are available for black/white and color cameramodels.
        /// </summary>
        /// <param name="s32Mode">binning mode</param>
        /// <returns></returns>
        public Status Get(out Int32 s32Mode)
        {
            // s32Ret is never assigned after this, so the returned status is always SUCCESS. The
            // driver's answer comes back as the value itself.
            Int32 s32Ret = 0;

            // Call native DLL method.
            s32Mode = Interface.C.SetBinning(this.m_CameraHandle, GetBinning);

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_SetBinning() function is used for setting the binning and resampling settings for the uEye camera. Binning and resampling are available for black/white and color cameramodels.
        /// </summary>
        /// <param name="mode">binning mode</param>
        /// <returns></returns>
        public Status Get(out BinningMode mode)
        {
            Status ret = Status.SUCCESS;
            Int32 s32Mode = 0;

            mode = BinningMode.Disable;

            ret = this.Get(out s32Mode);

            if (ret == Status.SUCCESS)
            {
                // The mode is taken from the value returned by Get, which always reports SUCCESS.
                mode = (BinningMode)s32Mode;
            }
            return ret;
        }

        /// <summary>
        /// The is_SetBinning() function is used for setting the binning and resampling settings for the uEye camera. Binning and resampling are available for black/white and color cameramodels.
        /// </summary>
        /// <param name="s32Factor">binning factor</param>
        /// <returns></returns>
        public Status GetFactorVertical( out Int32 s32Factor )
        {
            Int32 s32Ret = 0;

            // Call native DLL method.
            s32Factor = Interface.C.SetBinning(this.m_CameraHandle, GetVerticalBinningFactor);

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_SetBinning() function is used for setting the binning and resampling settings for the uEye camera. Binning and resampling are available for black/white and color cameramodels.
        /// </summary>
        /// <param name="s32Factor">binning factor</param>
        /// <returns></returns>
        public Status GetFactorHorizontal( out Int32 s32Factor )
        {
            Int32 s32Ret = 0;

            // Call native DLL method.
            s32Factor = Interface.C.SetBinning(this.m_CameraHandle, GetHorizontalBinningFactor);

            return ((Status)s32Ret);
        }
        
        /// <summary>
        /// The is_SetBinning() function is used for setting the binning and resampling settings for the uEye camera. Binning and resampling are available for black/white and color cameramodels.
        /// </summary>
        /// <param name="s32Modes">supported binning modes</param>
        /// <returns></returns>
        public Status GetSupported(out Int32 s32Modes)
        {
            Int32 s32Ret = 0;

            // Call native DLL method.
            s32Modes = Interface.C.SetBinning(this.m_CameraHandle, GetSupportedBinning);

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_SetBinning() function is used for setting the binning and resampling settings for the uEye camera. Binning and resampling are available for black/white and color cameramodels.
        /// </summary>
        /// <param name="mode">supported binning modes</param>
        /// <returns></returns>
        public Status GetSupported(out BinningMode mode)
        {
            Status ret = Status.SUCCESS;

            Int32 modes = 0;

            mode = BinningMode.Disable;

            ret = this.GetSupported(out modes);
            if (ret == Status.SUCCESS)
            {
                mode = (BinningMode)modes;
            }

            return ret;
        }

        /// <summary>
        /// The is_SetBinning() function is used for setting the binning and resampling settings for the uEye camera. Binning and resampling are available for black/white and color cameramodels.
        /// </summary>
        /// <param name="mode">binning mode</param>
        /// <returns></returns>
        public bool IsSupported(BinningMode mode)
        {
            Status ret = Status.SUCCESS;

            Boolean isSupported = false;

            BinningMode supportedBinningModes = BinningMode.Disable;

            ret = this.GetSupported(out supportedBinningModes);
            if (ret == Status.SUCCESS)
            {
                // Every bit of mode must be in the supported mask. For example, a mask of 0b0110
                // and a mode of 0b0010 give true. Disable (0) always tests true.
                isSupported = (supportedBinningModes & mode) == mode;
            }

            return isSupported;
        }

        /// <summary>
        /// The is_SetBinning() function is used for setting the binning and resampling settings for the uEye camera. Binning and resampling are available for black/white and color cameramodels.
        /// </summary>
        /// <param name="s32Type"></param>
        /// <returns></returns>
        public Status GetType(out Int32 s32Type)
        {
            Int32 s32Ret = 0;
            
            // The type is the raw return of SetBinning, and the status stays SUCCESS.
            s32Type = Interface.C.SetBinning(this.m_CameraHandle, GetBinningType);

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_SetBinning() function is used for setting the binning and resampling settings for the uEye camera. Binning and resampling are available for black/white and color cameramodels.
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public Status GetType(out BinningMode mode)
        {
            Status ret = Status.SUCCESS;
            Int32 s32Type = 0;

            mode = BinningMode.Disable;

            ret = this.GetType(out s32Type);
            if (ret == Status.SUCCESS)
            {
                mode = (BinningMode)s32Type;
            }
            return ret;
        }
        #endregion
    }
}
