using System;
using System.CodeDom;

namespace uEye
{
   /// <summary>
   /// Each method passes a scaled gain to the driver for one channel and returns the driver's reply
   /// as the factor. Like the gain values, the factor is in hundredths, so 200 means 2.0.
   /// </summary>
   public class ConvertScaledToFactor: uEye.IBaseCamera
    {
	   public ConvertScaledToFactor(ref int hCam): base(ref hCam)
		{
		}

	   public ConvertScaledToFactor()
		{
		}


     /// <summary>
     /// Get master gain factor
     /// </summary>
     /// <param name="s32Master">      [in]  Master scalar value</param>
     /// <param name="s32Factor">     [out]  Calculated factor value</param>
     /// <remarks>
     /// The values are also 1/100ths. For example, a master factor of 200 represents 2.0.
     /// </remarks>
     /// <returns>   Returns IS_SUCCESS.</returns> 

       public uEye.Defines.Status Master(int s32Master, out int s32Factor)
		{
				// The returned status is always 0. Any driver error shows up only in s32Factor.
				int ret = 0;
				// The driver's reply becomes the factor as is, with no range or error check on
				// either value.
				s32Factor = uEye.Interface.C.SetHWGainFactor(m_CameraHandle, (Int32)uEye.Defines.HWGainType.Master, s32Master);
				return (Defines.Status)ret;
		}
     /// <summary>
     /// Get red gain factor
     /// </summary>
     /// <param name="s32Red">        [in]  Red scalar value</param>    
     /// <param name="s32Factor">     [out]  Calculated factor value</param>
     /// <remarks>
     /// The values are also 1/100ths. For example, a red factor of 100 represents 1.0.
     /// </remarks>
     /// <returns>   Returns IS_SUCCESS.</returns> 

       public uEye.Defines.Status Red(int s32Red, out int s32Factor)
		{
			int ret = 0;
			// This is the same call as Master with the red channel type. The result is still in
			// hundredths, so 150 means 1.5.
			s32Factor = uEye.Interface.C.SetHWGainFactor(m_CameraHandle, (Int32)uEye.Defines.HWGainType.RedChannel, s32Red);
			return (Defines.Status)ret;
		}
     /// <summary>
     /// Get green gain factor
     /// </summary>
     /// <param name="s32Green">      [in]  Green scalar value</param>   
     /// <param name="s32Factor">     [out]  Calculated factor value</param>
     /// <remarks>
     /// The values are also 1/100ths. For example, a green factor of 100 represents 1.0.
     /// </remarks>
     /// <returns>   Returns IS_SUCCESS.</returns> 

       public uEye.Defines.Status Green(int s32Green, out int s32Factor)
		{
		int ret = 0;
		// This is the same call with the green channel type. A reply of 100 means a factor of 1.0.
		s32Factor = uEye.Interface.C.SetHWGainFactor(m_CameraHandle, (Int32)uEye.Defines.HWGainType.GreenChannel, s32Green);
		return (Defines.Status)ret;
		}
     /// <summary>
     /// Get blue gain factor
     /// </summary>
     /// <param name="s32Blue">       [in]  Blue scalar value</param>     
     /// <param name="s32Factor">     [out]  Calculated factor value</param>
     /// <remarks>
     /// The values are also 1/100ths. For example, a blue factor of 100 represents 1.0.
     /// </remarks>
     /// <returns>   Returns IS_SUCCESS.</returns> 

       public uEye.Defines.Status Blue(int s32Blue, out int s32Factor)
		{
			int ret = 0; 
			// This is the same call with the blue channel type. As with the other channels, the
			// status is always 0.
			s32Factor = uEye.Interface.C.SetHWGainFactor(m_CameraHandle, (Int32)uEye.Defines.HWGainType.BlueChannel, s32Blue);
			return (Defines.Status)ret;
		}



    }
}
