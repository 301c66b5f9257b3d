using System;
using System.CodeDom;


namespace uEye
{
    /// <summary>
    /// Every call goes through m_CameraHandle from IBaseCamera, so a Boost made with the default
    /// constructor only reaches a camera once that handle is set.
    /// </summary>
    public class Boost : uEye.IBaseCamera  
    {
/// <summary>
/// Create a Boost Object with the given camera handle
/// </summary>
/// <param name="hCam">Camera handle </param>
/// <remarks>
/// This overload exists for consistency. There is no need to construct an uEye::Boost() object with camera handle
/// because uEye::Boost() inherit from uEye::IBaseCamera() and all uEye::IBaseCamera() containted objects inherit its
/// camera handle (if initialized)
/// </remarks>
        public Boost(ref int hCam): base(ref hCam)
        {}

/// <summary>
/// Create a default Boost Object
/// </summary>
        public Boost(){}



/// <summary>
///  Enable or disable Gain Boost
/// </summary>
/// <param name="bEnable">TRUE   - Enabled
///                       FALSE  - Disabled</param>
/// <returns>For error code see uEye.Defines.Status</returns>
/// <remarks>
/// You can set the value of a Boolean variable with this method or with the Enabled property.
/// Use the Enabled property of uEye::Boost to set values programmatically. 
///Use uEye::Boost.GetEnable to retrieve the value of Gain Boost.
///Use uEye::Boost.Supported to determine whether Gain Boost is supported by the camera.
/// </remarks>
        public Defines.Status  SetEnable(bool bEnable)
        {
            // This starting value is always overwritten by the driver's reply before returning.
            int ret = (Int32)Defines.Status.TARGET_SYSTEM_ERROR;
            int flags = 0;

            // The flag is always either ON or OFF, so this method never sends GET or TEST to the
            // driver.
            if ( bEnable == true)
            {
                flags = (Int32)Defines.GainBoostMode.ON;
            }
            else
            {
                flags = (Int32)Defines.GainBoostMode.OFF;
            }

            // The driver's return code is passed back unchanged as the Status.
            ret = uEye.Interface.C.SetGainBoost(m_CameraHandle, flags);

            return (Defines.Status)ret;
        }

/// <summary>
///  Get status (enabled/disabled) of Gain Boost 
/// </summary>
/// <param name="bEnable">TRUE   - Enabled
///                       FALSE  - Disabled</param>
/// <returns>For error code see uEye.Defines.Status</returns>
/// <remarks>
/// You can retrieve the value of a Boolean variable with this method or with the Enabled property.
/// Use the Enabled property of uEye::Boost to get bEnabled programmatically. 
/// </remarks>
        public Defines.Status GetEnable(out bool bEnable)
        {
            int ret = 0;
            int status = 0;

            bEnable = false;

            // The same driver call with GET reads the current mode instead of changing it, so this
            // has no effect on the camera.
            status = uEye.Interface.C.SetGainBoost(m_CameraHandle, (Int32)Defines.GainBoostMode.GET);
            // Only an exact ON reply counts as enabled. An error code or any other value leaves
            // bEnable false.
            if (status == (Int32)Defines.GainBoostMode.ON)
            {
                bEnable = true;
            }

            // This is always status 0, whatever the driver replied, so the result cannot tell
            // disabled apart from a failed query.
            return (Defines.Status)ret;
        }

/// <summary>
///  Gets or sets a boolean specifying whether Gain Boost is Enabled 
/// </summary>
/// <returns>TRUE  Enabled
///          FALSE Disabled
/// </returns>
/// <remarks>
/// You can get and set the value of a Boolean variable with this property or with the SetEnable() and GetEnable() methods.
/// </remarks>
        public bool Enabled 
        {
            get
            {
                bool enabled;
                // The returned status is dropped, so a failed query reads as false here.
                this.GetEnable(out enabled);
                return enabled; 
            }
             
            set
            {
                // The returned status is dropped, so a rejected set is not visible through this
                // property.
                this.SetEnable(value); 
            }
            

        }
         



/// <summary>
///  Get supported status of Gain Boost 
/// </summary>
/// <param name="bSupported">TRUE   - Supported
///                          FALSE  - Not Supported</param>
/// <returns>For error code see uEye.Defines.Status</returns>
/// <remarks>
/// Not all camera models support Gain Boost. Get supported status
/// before trying to switch Gain Boost on or off.
/// </remarks>
        public Defines.Status GetSupported(out bool bSupported)
        {
            int ret = 0;
            int status = 0; 

            // TEST asks whether the mode is available. Any nonzero reply becomes true.
            status = uEye.Interface.C.SetGainBoost(m_CameraHandle, (Int32)Defines.GainBoostMode.TEST);
            bSupported = System.Convert.ToBoolean(status);

            // This is always status 0. Only bSupported carries the driver's answer.
            return (Defines.Status)ret;
        }

/// <summary>
///  Gets a boolean specifying whether Gain Boost is supported 
/// </summary>
/// <returns>TRUE  Supported
///          FALSE Not Supported
/// </returns>
/// <remarks>
/// You can get the value of a Boolean variable with this property or with the GetSupported() method.
/// Do not call this property before the camera is initialized.
/// Not all camera models support Gain Boost. Get supported status
/// before trying to switch Gain Boost on or off.
/// </remarks>
        public bool Supported
        {
            get
            {
                bool supported;
                this.GetSupported(out supported);
                return supported;  
            }

        }

    }
}
