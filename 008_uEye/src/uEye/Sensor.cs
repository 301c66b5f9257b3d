namespace uEye
{
    /// <summary>
    /// uEye hooks on hardware specific features 
    /// </summary>
    public class Sensor : IBaseCamera
    {
        /// <summary>
        /// Each Set command is paired with a Get command one higher; both travel through the same
        /// SetAutoParameter call, so the code alone decides whether a value is written or read.
        /// </summary>
        private const int CmdSetEnableAutoSensorGain = 0x8808;
        private const int CmdGetEnableAutoSensorGain = 0x8809;
        private const int CmdSetEnableAutoSensorShutter = 0x8810;
        private const int CmdGetEnableAutoSensorShutter = 0x8811;
        private const int CmdSetEnableAutoSensorFramerate = 0x8814;
        private const int CmdGetEnableAutoSensorFramerate = 0x8815;
        private const int CmdSetEnableAutoSensorWhitebalance = 0x8816;
        private const int CmdGetEnableAutoSensorWhitebalance = 0x8817;
        /// <summary>
        /// The photometry, color correction, contrast AOI, backlight and anti-flicker commands use
        /// a separate numeric range from the enable commands above.
        /// </summary>
        private const int CmdSetAutoShutterPhotom = 0x801E;
        private const int CmdSetAutoGainPhotom = 0x801F;
        private const int CmdGetAutoShutterPhotom = 0x8020;
        private const int CmdGetAutoGainPhotom = 0x8021;
        private const int CmdGetDefaultAutoShutterPhotom = 0x8022;
        private const int CmdGetDefaultAutoGainPhotom = 0x8023;
        private const int CmdSetAutoColorCorrection = 0x8024;
        private const int CmdGetAutoColorCorrection = 0x8025;
        private const int CmdGetDefaultAutoColorCorrection = 0x8028;
        private const int CmdSetAutoContrastFdtAoiEnable = 0x8029;
        private const int CmdGetAutoContrastFdtAoiEnable = 0x8030;
        private const int CmdSetAutoBacklightCompEnable = 0x8031;
        private const int CmdGetAutoBacklightCompEnable = 0x8032;
        private const int CmdSetAntiFlickerMode = 0x8036;
        private const int CmdGetAntiFlickerMode = 0x8037;
        private const int CmdGetDefaultAntiFlickerMode = 0x8038;

        /// <summary>
        ///  Constructs a new <T>Camera</T> object
        /// </summary>
        /// <param name="hCam">Unique device ID to open the device</param>
        public Sensor(ref int hCam)
            : base(ref hCam)
        {
        }
        /// <summary>
        ///  Constructs a new <T>Camera</T> object
        /// </summary>
        public Sensor()
            : base()
        {
        }

        /// <summary>
        ///  Enable the automatic gain control
        /// </summary>
        /// <param name="bEnable">Enables/disables the automatic gain control</param>
        public Defines.Status SetEnableAutoGain(bool bEnable)
        {
            // Every enable setter follows the same pattern: the flag is sent as a double, 1.0 for
            // on and 0 for off, and the second pointer is a zero scratch value.
            int nRet = 0;
            double dblEnable = 0;
            double dbl = 0;

            // The flag is converted to a double because SetAutoParameter takes only double
            // pointers, even for on/off switches.
            if (bEnable == true)
            {
                dblEnable = 1.0;
            }
            else
            {
                dblEnable = 0;
            }

            unsafe
            {
                // The second double exists only to fill the second pointer argument; its value
                // after the call is never read.
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdSetEnableAutoSensorGain, &dblEnable, &dbl);
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Determines the current state of the automatic gain function
        /// </summary>
        /// <param name="bEnable">returns whether the automatic gain control is enabled</param>
        public Defines.Status GetEnableAutoGain(out bool bEnable)
        {
            int nRet = 0;
            double dblEnable = 0;
            double dbl = 0;

            // The out flag is set to false before the call, so a failed call reports the feature
            // as disabled rather than leaving the value unset.
            bEnable = false;

            unsafe
            {
                // A Get command is passed to SetAutoParameter, and the driver writes the current
                // state into dblEnable.
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdGetEnableAutoSensorGain, &dblEnable, &dbl);
                if (nRet == (int)Defines.Status.SUCCESS)
                {
                    // Only an exact 1.0 counts as enabled; any other value the driver returns,
                    // including 2.0 or 0.5, reads as disabled.
                    if (dblEnable == 1.0)
                    {
                        bEnable = true;
                    }
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Enables the automatic shutter control
        /// </summary>
        /// <param name="bEnable">Enables/disables the automatic shutter control</param>
        public Defines.Status SetEnableAutoShutter(bool bEnable)
        {
            int nRet = 0;
            double dblEnable = 0;
            double dbl = 0;

            if (bEnable == true)
            {
                dblEnable = 1.0;
            }
            else
            {
                dblEnable = 0;
            }

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdSetEnableAutoSensorShutter, &dblEnable, &dbl);
            }

            return (Defines.Status)nRet;

        }

        /// <summary>
        ///  Determines the current status of the automatic shutter function
        /// </summary>
        /// <param name="bEnable">returns whether the automatic shutter control is enabled</param>
        public Defines.Status GetEnableAutoShutter(out bool bEnable)
        {
            int nRet = 0;
            double dblEnable = 0;
            double dbl = 0;

            // As with gain, false is the result on any non-success status.
            bEnable = false;

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdGetEnableAutoSensorShutter, &dblEnable, &dbl);
                if (nRet == (int)Defines.Status.SUCCESS)
                {
                    if (dblEnable == 1.0)
                    {
                        bEnable = true;
                    }
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Enables the automatic white balance control
        /// </summary>
        /// <param name="bEnable">Enables/disables the automatic white balance control</param>
        public Defines.Status SetEnableAutoWhiteBalance(bool bEnable)
        {
            int nRet = 0;
            double dblEnable = 0;
            double dbl = 0;

            if (bEnable == true)
            {
                dblEnable = 1.0;
            }
            else
            {
                dblEnable = 0;
            }

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdSetEnableAutoSensorWhitebalance, &dblEnable, &dbl);
            }

            return (Defines.Status)nRet;

        }

        /// <summary>
        ///  Determines the current status of the automatic white balance function
        /// </summary>
        /// <param name="bEnable">returns whether the automatic white balance control is enabled</param>
        public Defines.Status GetEnableAutoWhiteBalance(out bool bEnable)
        {
            int nRet = 0;
            double dblEnable = 0;
            double dbl = 0;

            // Initialized so the out parameter has a value on every path, including failure.
            bEnable = false;

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdGetEnableAutoSensorWhitebalance, &dblEnable, &dbl);
                if (nRet == (int)Defines.Status.SUCCESS)
                {
                    if (dblEnable == 1.0)
                    {
                        bEnable = true;
                    }
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Enables the automatic frame rate control
        /// </summary>
        /// <param name="bEnable">Enables/disables the automatic frame rate control</param>
        public Defines.Status SetEnableAutoFramerate(bool bEnable)
        {
            int nRet = 0;
            double dblEnable = 0;
            double dbl = 0;

            if (bEnable == true)
            {
                dblEnable = 1.0;
            }
            else
            {
                dblEnable = 0;
            }

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdSetEnableAutoSensorFramerate, &dblEnable, &dbl);
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Determines the current status of the automatic frame rate function
        /// </summary>
        /// <param name="bEnable">returns whether the automatic frame rate control is enabled</param>
        public Defines.Status GetEnableAutoFramerate(out bool bEnable)
        {
            int nRet = 0;
            double dblEnable = 0;
            double dbl = 0;

            // A failed query leaves this false, so callers must check the status before trusting
            // the flag.
            bEnable = false;

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdGetEnableAutoSensorFramerate, &dblEnable, &dbl);
                if (nRet == (int)Defines.Status.SUCCESS)
                {
                    if (dblEnable == 1.0)
                    {
                        bEnable = true;
                    }
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Sets the automatic color contrast correction
        /// </summary>
        /// <param name="f64Value">the requested color correction factor</param>
        public Defines.Status SetAutoContrastCorrection(double f64Value)
        {
            int nRet = 0;
            double dbl = 0;

            unsafe
            {
                // The caller's value is passed by address, because a by-value parameter is a local
                // copy that can be pinned directly without fixed.
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdSetAutoColorCorrection, &f64Value, &dbl);
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Indicates which color correction factor is currently set.
        /// </summary>
        /// <param name="f64Value">Returns the current color correction factor</param>
        public Defines.Status GetAutoContrastCorrection(out double f64Value)
        {
            int nRet = 0;
            double dbl = 0;

            unsafe
            {
                // An out parameter may live on the heap, so it is pinned before its address goes
                // to native code. Its value on failure is whatever the driver left there, since
                // this method never assigns it.
                fixed (double* pdbl = &f64Value)
                {
                    nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdGetAutoColorCorrection, pdbl, &dbl);
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Indicates the default color correction factor
        /// </summary>
        /// <param name="f64Value">Returns the default color correction factor</param>
        public Defines.Status GetDefaultAutoContrastCorrection(out double f64Value)
        {
            int nRet = 0;
            double dbl = 0;

            unsafe
            {
                // Same pinning as the current-value getter; the driver writes the default straight
                // into the caller's variable.
                fixed (double* pdbl = &f64Value)
                {
                    nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdGetDefaultAutoColorCorrection, pdbl, &dbl);
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Sets the automatic sensor FDT-AOI for the sensors
        /// </summary>
        /// <param name="bEnable">enable/disable the automatic sensor FDT-AOI</param>
        public Defines.Status SetEnableAutoContrastFDTAOI(bool bEnable)
        {
            int nRet = 0;
            double dblEnable = 0;
            double dbl = 0;

            if (bEnable == true)
            {
                dblEnable = 1.0;
            }
            else
            {
                dblEnable = 0;
            }

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdSetAutoContrastFdtAoiEnable, &dblEnable, &dbl);
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Determines the current status of the automatic sensor FDT-AOI function
        /// </summary>
        /// <param name="bEnable">returns whether the automatic sensor FDT-AOI is enabled</param>
        public Defines.Status GetEnableAutoContrastFDTAOI(out bool bEnable)
        {
            int nRet = 0;
            double dblEnable = 0;
            double dbl = 0;

            // Defaults to false so a failed read reports the FDT-AOI as off.
            bEnable = false;

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdGetAutoContrastFdtAoiEnable, &dblEnable, &dbl);
                if (nRet == (int)Defines.Status.SUCCESS)
                {
                    if (dblEnable == 1.0)
                    {
                        bEnable = true;
                    }
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Enables the automatic backlight compensation for the sensors
        /// </summary>
        /// <param name="bEnable">enable/disable the automatic backlight compensation</param>
        public Defines.Status SetEnableAutoBlacklightCompensation(bool bEnable)
        {
            int nRet = 0;
            double dblEnable = 0;
            double dbl = 0;

            if (bEnable == true)
            {
                dblEnable = 1.0;
            }
            else
            {
                dblEnable = 0;
            }

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdSetAutoBacklightCompEnable, &dblEnable, &dbl);
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Determines the current status of the automatic backlight compensation
        /// </summary>
        /// <param name="bEnable">returns whether the automatic backlight compensation is enabled</param>
        public Defines.Status GetEnableAutoBlacklightCompensation(out bool bEnable)
        {
            int nRet = 0;
            double dblEnable = 0;
            double dbl = 0;

            // Defaults to false, so a failed read looks the same as a disabled compensation.
            bEnable = false;

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdGetAutoBacklightCompEnable, &dblEnable, &dbl);
                if (nRet == (int)Defines.Status.SUCCESS)
                {
                    if (dblEnable == 1.0)
                    {
                        bEnable = true;
                    }
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Sets the shutter photometry mode
        /// </summary>
        /// <param name="s32Mode">is the requested shutter photometry mode</param>
        public Defines.Status SetAutoShutterPhotom(int s32Mode)
        {
            int nRet = 0;
            // The int mode is widened to a double for the driver; every int fits a double exactly,
            // so no mode value is lost.
            double dblMode = (double)s32Mode;
            double dbl = 0;

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdSetAutoShutterPhotom, &dblMode, &dbl);
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Sets the shutter photometry mode
        /// </summary>
        /// <param name="mode">is the requested shutter photometry mode</param>
        public Defines.Status SetAutoShutterPhotom(Defines.Whitebalance.ShutterPhotomMode mode)
        {
            // The enum value is cast to its integer and routed through the int overload, so both
            // overloads send the same command.
            return SetAutoShutterPhotom((int)mode);
        }

        /// <summary>
        ///  Gets the current shutter photometry mode
        /// </summary>
        /// <param name="s32Mode">returns the current shutter photometry mode</param>
        public Defines.Status GetAutoShutterPhotom(out int s32Mode)
        {
            int nRet = 0;
            double dblMode = 0;
            double dbl = 0;

            // Zero is returned when the read fails.
            s32Mode = 0;

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdGetAutoShutterPhotom, &dblMode, &dbl);
                if (nRet == (int)Defines.Status.SUCCESS)
                {
                    // The driver's double is cast back to int, which truncates: for example, 2.9
                    // would become 2.
                    s32Mode = (int)dblMode;
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Gets the current shutter photometry mode
        /// </summary>
        /// <param name="mode">returns the current shutter photometry mode</param>
        public Defines.Status GetAutoShutterPhotom(out Defines.Whitebalance.ShutterPhotomMode mode)
        {
            Defines.Status result = Defines.Status.SUCCESS;
            int iMode = 0;
            // None is the fallback when the read fails; on success the raw integer is cast without
            // checking that it names a defined member.
            mode = Defines.Whitebalance.ShutterPhotomMode.None;

            result = GetAutoShutterPhotom(out iMode);
            if (result == Defines.Status.SUCCESS)
            {
                mode = (Defines.Whitebalance.ShutterPhotomMode)iMode;
            }

            return result;
        }

        /// <summary>
        ///  Gets the default shutter photometry mode
        /// </summary>
        /// <param name="s32Mode">returns the default shutter photometry mode</param>
        public Defines.Status GetDefaultAutoShutterPhotom(out int s32Mode)
        {
            int nRet = 0;
            double dblMode = 0;
            double dbl = 0;

            s32Mode = 0;

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdGetDefaultAutoShutterPhotom, &dblMode, &dbl);
                if (nRet == (int)Defines.Status.SUCCESS)
                {
                    s32Mode = (int)dblMode;
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Gets the default shutter photometry mode
        /// </summary>
        /// <param name="mode">returns the default shutter photometry mode</param>
        public Defines.Status GetDefaultAutoShutterPhotom(out Defines.Whitebalance.ShutterPhotomMode mode)
        {
            Defines.Status result = Defines.Status.SUCCESS;
            int iMode = 0;
            // None stays in place unless the default query succeeds.
            mode = Defines.Whitebalance.ShutterPhotomMode.None;

            result = GetDefaultAutoShutterPhotom(out iMode);
            if (result == Defines.Status.SUCCESS)
            {
                mode = (Defines.Whitebalance.ShutterPhotomMode)iMode;
            }

            return result;
        }

        /// <summary>
        ///  Sets the gain photometry mode
        /// </summary>
        /// <param name="s32Mode">is the requested gain photometry mode</param>
        public Defines.Status SetAutoGainPhotom(int s32Mode)
        {
            int nRet = 0;
            double dblMode = (double)s32Mode;
            double dbl = 0;

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdSetAutoGainPhotom, &dblMode, &dbl);
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Sets the gain photometry mode
        /// </summary>
        /// <param name="mode">is the requested gain photometry mode</param>
        public Defines.Status SetAutoGainPhotom(Defines.Whitebalance.GainPhotomMode mode)
        {
            return SetAutoGainPhotom((int)mode);
        }

        /// <summary>
        ///  Gets the current gain photometry mode
        /// </summary>
        /// <param name="s32Mode">returns the current gain photometry mode</param>
        public Defines.Status GetAutoGainPhotom(out int s32Mode)
        {
            int nRet = 0;
            double dblMode = 0;
            double dbl = 0;

            s32Mode = 0;

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdGetAutoGainPhotom, &dblMode, &dbl);
                if (nRet == (int)Defines.Status.SUCCESS)
                {
                    s32Mode = (int)dblMode;
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Gets the current gain photometry mode
        /// </summary>
        /// <param name="mode">returns the current gain photometry mode</param>
        public Defines.Status GetAutoGainPhotom(out Defines.Whitebalance.GainPhotomMode mode)
        {
            Defines.Status result = Defines.Status.SUCCESS;
            int iMode = 0;
            // None is reported on failure; on success any integer, defined or not, becomes the
            // enum value.
            mode = Defines.Whitebalance.GainPhotomMode.None;

            result = GetAutoGainPhotom(out iMode);
            if (result == Defines.Status.SUCCESS)
            {
                mode = (Defines.Whitebalance.GainPhotomMode)iMode;
            }

            return result;
        }

        /// <summary>
        ///  Gets the default gain photometry mode
        /// </summary>
        /// <param name="s32Mode">returns the default gain photometry mode</param>
        public Defines.Status GetDefaultAutoGainPhotom(out int s32Mode)
        {
            int nRet = 0;
            double dblMode = 0;
            double dbl = 0;

            s32Mode = 0;

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdGetDefaultAutoGainPhotom, &dblMode, &dbl);
                if (nRet == (int)Defines.Status.SUCCESS)
                {
                    s32Mode = (int)dblMode;
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Gets the default gain photometry mode
        /// </summary>
        /// <param name="mode">returns the default gain photometry mode</param>
        public Defines.Status GetDefaultAutoGainPhotom(out Defines.Whitebalance.GainPhotomMode mode)
        {
            Defines.Status result = Defines.Status.SUCCESS;
            int iMode = 0;
            // None is returned when the default query fails.
            mode = Defines.Whitebalance.GainPhotomMode.None;

            result = GetDefaultAutoGainPhotom(out iMode);
            if (result == Defines.Status.SUCCESS)
            {
                mode = (Defines.Whitebalance.GainPhotomMode)iMode;
            }

            return result;
        }

        /// <summary>
        ///  Sets the anti-flicker mode
        /// </summary>
        /// <param name="s32Mode">is the requested mode for the anti-flicker control</param>
        public Defines.Status SetAntiFlickerMode(int s32Mode)
        {
            int nRet = 0;
            double dblMode = (double)s32Mode;
            double dbl = 0;

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdSetAntiFlickerMode, &dblMode, &dbl);
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Sets the anti-flicker mode
        /// </summary>
        /// <param name="mode">is the requested mode for the anti-flicker control</param>
        public Defines.Status SetAntiFlickerMode(Defines.Whitebalance.AntiFlickerMode mode)
        {
            return SetAntiFlickerMode((int)mode);
        }

        /// <summary>
        ///  Gets the current mode of the anti-flicker control
        /// </summary>
        /// <param name="s32Mode">returns the current anti-flicker mode</param>
        public Defines.Status GetAntiFlickerMode(out int s32Mode)
        {
            int nRet = 0;
            double dblMode = 0;
            double dbl = 0;

            s32Mode = 0;

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdGetAntiFlickerMode, &dblMode, &dbl);
                if (nRet == (int)Defines.Status.SUCCESS)
                {
                    s32Mode = (int)dblMode;
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Gets the current mode of the anti-flicker control
        /// </summary>
        /// <param name="mode">returns the current anti-flicker mode</param>
        public Defines.Status GetAntiFlickerMode(out Defines.Whitebalance.AntiFlickerMode mode)
        {
            Defines.Status result = Defines.Status.SUCCESS;
            int iMode = 0;
            // Disable is the fallback on failure, so a failed read looks like anti-flicker being
            // switched off.
            mode = Defines.Whitebalance.AntiFlickerMode.Disable;

            result = GetAntiFlickerMode(out iMode);
            if (result == Defines.Status.SUCCESS)
            {
                mode = (Defines.Whitebalance.AntiFlickerMode)iMode;
            }

            return result;
        }

        /// <summary>
        ///  Gets the default mode of the anti-flicker control
        /// </summary>
        /// <param name="s32Mode">returns the default anti-flicker mode</param>
        public Defines.Status GetDefaultAntiFlickerMode(out int s32Mode)
        {
            int nRet = 0;
            double dblMode = 0;
            double dbl = 0;

            s32Mode = 0;

            unsafe
            {
                nRet = Interface.C.SetAutoParameter(m_CameraHandle, CmdGetDefaultAntiFlickerMode, &dblMode, &dbl);
                if (nRet == (int)Defines.Status.SUCCESS)
                {
                    s32Mode = (int)dblMode;
                }
            }

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Gets the default mode of the anti-flicker control
        /// </summary>
        /// <param name="mode">returns the default anti-flicker mode</param>
        public Defines.Status GetDefaultAntiFlickerMode(out Defines.Whitebalance.AntiFlickerMode mode)
        {
            Defines.Status result = Defines.Status.SUCCESS;
            int iMode = 0;
            // Disable is reported if the default cannot be read.
            mode = Defines.Whitebalance.AntiFlickerMode.Disable;

            result = GetDefaultAntiFlickerMode(out iMode);
            if (result == Defines.Status.SUCCESS)
            {
                mode = (Defines.Whitebalance.AntiFlickerMode)iMode;
            }

            return result;
        }
    }
}
