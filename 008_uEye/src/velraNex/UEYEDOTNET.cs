/*
 * Exposes a native camera API, reached through the static CInterface class, as small per-feature
 * classes that callers can use without unsafe code. Each feature method picks a command code, pins
 * a managed value so native code can read or write it, passes the byte size from Marshal.SizeOf,
 * and returns the integer status it gets back. Values come out through ref parameters, so callers
 * must check both the returned status and the ref value. Setters that validate first query the
 * device's range and return IS_INVALID_PARAMETER without calling the set command when the value
 * falls outside it. CuEye gathers one instance of each feature object, while the feature classes
 * shown here keep no state of their own.
 */
using uEyeDotNetWrapper;
using System;

namespace velraNex
{
    /// <summary>
    /// Holds one instance per feature, each created by its field initializer when the CuEye is
    /// built, so every getter returns a ready object until a setter replaces it.
    /// </summary>
    public class CuEye
    {

        /// <summary>
        /// The body is empty because the field initializers, which run before it, already create
        /// every feature object.
        /// </summary>
        public CuEye()
        {


        }
        /// <summary>
        /// Forwards to the static CInterface.IsOpen, so the answer does not depend on which CuEye
        /// instance is asked.
        /// </summary>
        public bool IsOpen()
        {
            return CInterface.IsOpen();
        }
        
        /// <summary>
        /// Every feature follows this backing-field pattern: the getter returns the shared
        /// reference, so changes made through it affect the object this CuEye keeps.
        /// </summary>
        private CTiming m_Timing = new CTiming();
        public CTiming Timing
        {
            get { return m_Timing; }
            // Replacing the object changes only what this CuEye hands out later; references a
            // caller already took keep pointing at the old instance.
            set { m_Timing = value; }
        }
        private CTrigger m_Trigger = new CTrigger();
        public CTrigger Trigger
        {
            get { return m_Trigger; }
            set { m_Trigger = value; }
        }
        private CIO m_IO = new CIO();
        public CIO IO
        {
            get { return m_IO; }
            set { m_IO = value; }
        }
        private CEnableMessage m_EnableMessage = new CEnableMessage();
        public CEnableMessage EnableMessage
        {
            get { return m_EnableMessage; }
            set { m_EnableMessage = value; }
        }
        private CMemory m_Memory = new CMemory();
        public CMemory Memory
        {
            get { return m_Memory; }
            set { m_Memory = value; }
        }
        private CSequence m_Sequence = new CSequence();
        public CSequence Sequence
        {
            get { return m_Sequence; }
            set { m_Sequence = value; }
        }
        private CGain m_Gain = new CGain();
        public CGain Gain
        {
            get { return m_Gain; }
            set { m_Gain = value; }
        }
        private CInformation m_Information = new CInformation();
        public CInformation Information
        {
            get { return m_Information; }
            set { m_Information = value; }
        }
        private CDevice m_Device = new CDevice();
        public CDevice Device
        {
            get { return m_Device; }
            set { m_Device = value; }
        }
        private CAcquisition m_Acquisition = new CAcquisition();
        public CAcquisition Acquisition
        {
            get { return m_Acquisition; }
            set { m_Acquisition = value; }
        }
        private CImage m_Image = new CImage();
        public CImage Image
        {
            get { return m_Image; }
            set { m_Image = value; }
        }
        private CParameter m_Parameter = new CParameter();
        public CParameter Parameter
        {
            get { return m_Parameter; }
            set { m_Parameter = value; }
        }
        private CConfiguration m_Configuration = new CConfiguration();
        public CConfiguration Configuration
        {
            get { return m_Configuration; }
            set { m_Configuration = value; }
        }
        private CConvert m_Convert = new CConvert();
        public CConvert Convert
        {
            get { return m_Convert; }
            set { m_Convert = value; }
        }
        private CColorConverter m_ColorConverter = new CColorConverter();
        public CColorConverter ColorConverter
        {
            get { return m_ColorConverter; }
            set { m_ColorConverter = value; }
        }
        private CHdr m_Hdr = new CHdr();
        public CHdr Hdr
        {
            get { return m_Hdr; }
            set { m_Hdr = value; }
        }
        private CEEPROM m_EEPROM = new CEEPROM();
        public CEEPROM EEPROM
        {
            get { return m_EEPROM; }
            set { m_EEPROM = value; }
        }
        private CI2C m_I2C = new CI2C();
        public CI2C I2C
        {
            get { return m_I2C; }
            set { m_I2C = value; }
        }
        private CSize m_Size = new CSize();
        public CSize Size
        {
            get { return m_Size; }
            set { m_Size = value; }
        }
        private CLUT m_LUT = new CLUT();
        public CLUT LUT
        {
            get { return m_LUT; }
            set { m_LUT = value; }
        }
        private CPixelFormat m_PixelFormat = new CPixelFormat();
        public CPixelFormat PixelFormat
        {
            get { return m_PixelFormat; }
            set { m_PixelFormat = value; }
        }
        private CColorDepth m_ColorDepth = new CColorDepth();
        public CColorDepth ColorDepth
        {
            get { return m_ColorDepth; }
            set { m_ColorDepth = value; }
        }
        private CSaturation m_Saturation = new CSaturation();
        public CSaturation Saturation
        {
            get { return m_Saturation; }
            set { m_Saturation = value; }
        }
        private CColorTemperature m_ColorTemperature = new CColorTemperature();
        public CColorTemperature ColorTemperature
        {
            get { return m_ColorTemperature; }
            set { m_ColorTemperature = value; }
        }
        private CColorCorrection m_ColorCorrection = new CColorCorrection();
        public CColorCorrection ColorCorrection
        {
            get { return m_ColorCorrection; }
            set { m_ColorCorrection = value; }
        }
        private CSoftwareGamma m_SoftwareGamma = new CSoftwareGamma();
        public CSoftwareGamma SoftwareGamma
        {
            get { return m_SoftwareGamma; }
            set { m_SoftwareGamma = value; }
        }
        private CHardwareGamma m_HardwareGamma = new CHardwareGamma();
        public CHardwareGamma HardwareGamma
        {
            get { return m_HardwareGamma; }
            set { m_HardwareGamma = value; }
        }
        private CDeviceFeature m_DeviceFeature = new CDeviceFeature();
        public CDeviceFeature DeviceFeature
        {
            get { return m_DeviceFeature; }
            set { m_DeviceFeature = value; }
        }
        private CTimeout m_Timeout = new CTimeout();
        public CTimeout Timeout
        {
            get { return m_Timeout; }
            set { m_Timeout = value; }
        }
        private CDisplay m_Display = new CDisplay();
        public CDisplay Display
        {
            get { return m_Display; }
            set { m_Display = value; }
        }
        private CDirectRenderer m_DirectRenderer = new CDirectRenderer();
        public CDirectRenderer DirectRenderer
        {
            get { return m_DirectRenderer; }
            set { m_DirectRenderer = value; }
        }
        private CAutoFeatures m_AutoFeatures = new CAutoFeatures();
        public CAutoFeatures AutoFeatures
        {
            get { return m_AutoFeatures; }
            set { m_AutoFeatures = value; }
        }
        private CTestImage m_TestImage = new CTestImage();
        public CTestImage TestImage
        {
            get { return m_TestImage; }
            set { m_TestImage = value; }
        }
        private CGigE m_GigE = new CGigE();
        public CGigE GigE
        {
            get { return m_GigE; }
            set { m_GigE = value; }
        }
        private CHotpixel m_Hotpixel = new CHotpixel();
        public CHotpixel Hotpixel
        {
            get { return m_Hotpixel; }
            set { m_Hotpixel = value; }
        }
        private CEdgeEnhancement m_EdgeEnhancement = new CEdgeEnhancement();
        public CEdgeEnhancement EdgeEnhancement
        {
            get { return m_EdgeEnhancement; }
            set { m_EdgeEnhancement = value; }
        }
        private CRopEffect m_RopEffect = new CRopEffect();
        public CRopEffect RopEffect
        {
            get { return m_RopEffect; }
            set { m_RopEffect = value; }
        }
        private CImageStabilization m_ImageStabilization = new CImageStabilization();
        public CImageStabilization ImageStabilization
        {
            get { return m_ImageStabilization; }
            set { m_ImageStabilization = value; }
        }
        private CSharpness m_Sharpness = new CSharpness();
        public CSharpness Sharpness
        {
            get { return m_Sharpness; }
            set { m_Sharpness = value; }
        }
        private CBlackLevelCompensation m_BlackLevelCompensation = new CBlackLevelCompensation();
        public CBlackLevelCompensation BlackLevelCompensation
        {
            get { return m_BlackLevelCompensation; }
            set { m_BlackLevelCompensation = value; }
        }
        private CScenePreset m_ScenePreset = new CScenePreset();
        public CScenePreset ScenePreset
        {
            get { return m_ScenePreset; }
            set { m_ScenePreset = value; }
        }
        private CFocus m_Focus = new CFocus();
        public CFocus Focus
        {
            get { return m_Focus; }
            set { m_Focus = value; }
        }
        private CZoom m_Zoom = new CZoom();
        public CZoom Zoom
        {
            get { return m_Zoom; }
            set { m_Zoom = value; }
        }
        private CFaceDetection m_FaceDetection = new CFaceDetection();
        public CFaceDetection FaceDetection
        {
            get { return m_FaceDetection; }
            set { m_FaceDetection = value; }
        }
        private CBootBoost m_BootBoost = new CBootBoost();
        public CBootBoost BootBoost
        {
            get { return m_BootBoost; }
            set { m_BootBoost = value; }
        }
    }

    /// <summary>
    /// Wraps CInterface.Exposure. Every method sends one command with a pointer and size, except
    /// Set, which first runs two range queries.
    /// </summary>
    public class CExposure
    {

        public CExposure()
        {

		}

		/// <summary>
		/// Reads the minimum and then the maximum into the same scratch variable, validates
		/// f64Value against them, and only then sends the set command. Example: with range 0.5 to
		/// 33.3, a value of 40 returns IS_INVALID_PARAMETER and the device is never written.
		/// </summary>
		unsafe public int Set(double f64Value)
        {
            int Ret = 0;
            // f64Value is a by-value parameter that lives on the stack, so its address can be
            // taken without a fixed block.
            double* f64ValuePtr = &f64Value;
            // The two range queries share this one buffer, so each result is copied out right
            // after its call, before the next call overwrites it.
            double f64ValRange = 0;

            double f64RangeMin = 0;
            double f64RangeMax = 0;

            //Get Min
            Ret = CInterface.Exposure((UInt32)(e_exposure_cmd.IS_EXPOSURE_CMD_GET_EXPOSURE_RANGE_MIN), &f64ValRange, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(f64ValRange)));
            f64RangeMin = f64ValRange;

            //Get Max
            Ret = CInterface.Exposure((UInt32)(e_exposure_cmd.IS_EXPOSURE_CMD_GET_EXPOSURE_RANGE_MAX), &f64ValRange, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(f64ValRange)));
            f64RangeMax = f64ValRange;
            
            // At this point Ret holds the status of the maximum query, which is the last call
            // made. If that query did not succeed, the method returns that status and skips both
            // validation and the set.
            if (Ret == (int)(e_errorinfo.IS_SUCCESS)) {
                if (f64Value < f64RangeMin) {
                    return ((int)e_errorinfo.IS_INVALID_PARAMETER);
                }

                if (f64Value > f64RangeMax) {
                    return ((int)e_errorinfo.IS_INVALID_PARAMETER);
                }

                // When validation passes, the returned status is the one from the set command
                // itself.
                Ret = CInterface.Exposure((UInt32)e_exposure_cmd.IS_EXPOSURE_CMD_SET_EXPOSURE, f64ValuePtr, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(f64Value)));
            }

            return Ret;
        }

		/// <summary>
		/// Converts the bool to an int of 1 or 0, because the command's buffer is int-sized and a
		/// managed bool has no fixed native layout to pass by address.
		/// </summary>
		unsafe public int SetLongEnable(Boolean bEnable)
        {
            int Ret = 0;
            int nEnable = 0;

            if(bEnable)
            {
                nEnable = 1;
            }
            else
            {
                nEnable = 0;
            }
            
            Ret = CInterface.Exposure((UInt32)(e_exposure_cmd.IS_EXPOSURE_CMD_SET_LONG_EXPOSURE_ENABLE), &nEnable, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(nEnable)));

            return Ret;
        }

        /// <summary>
        /// The fixed block pins the ref target, which may live inside a heap object, for as long as
        /// native code writes the exposure into it.
        /// </summary>
        unsafe public int Get(ref double f64Value)
        {
            int Ret = 0;
            fixed(double* f64ValuePtr = &f64Value)
            {
                Ret = CInterface.Exposure((UInt32)(e_exposure_cmd.IS_EXPOSURE_CMD_GET_EXPOSURE), f64ValuePtr, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(f64Value)));
            }
            return Ret;
        }

        /// <summary>
        /// Follows the same pattern as Get, but uses the default-value command, so the result is
        /// the device default rather than the current setting.
        /// </summary>
        unsafe public int GetDefault(ref double f64Value)
        {
            int Ret = 0;
            fixed(double* f64ValuePtr = &f64Value)
            {
                Ret = CInterface.Exposure((UInt32)(e_exposure_cmd.IS_EXPOSURE_CMD_GET_DEFAULT), f64ValuePtr, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(f64Value)));
            }
            return Ret;
        }

        /// <summary>
        /// Reads the capability bitmask and tests the IS_EXPOSURE_CAP_EXPOSURE bit. bSupported is
        /// written even when the call fails, so it then reflects whatever bits the word holds,
        /// which is false if the word stays 0.
        /// </summary>
        unsafe public int GetSupported(ref Boolean bSupported)
        {
            int Ret = 0;
            uint u32ExposureFuncs = 0;
            uint* u32ExposureFuncsPtr = &u32ExposureFuncs;

            Ret = CInterface.Exposure((UInt32)(e_exposure_cmd.IS_EXPOSURE_CMD_GET_CAPS), u32ExposureFuncsPtr, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32ExposureFuncs)));

            // Convert.ToBoolean on a uint is true for any nonzero value, so any result of the mask
            // test other than 0 counts as supported.
            if (System.Convert.ToBoolean(u32ExposureFuncs & (uint)e_exposure_caps.IS_EXPOSURE_CAP_EXPOSURE)) {
                bSupported = true;
            } else {
                bSupported = false;
            }

            return Ret;
        }

        /// <summary>
        /// Uses the same capability query as GetSupported but tests the fine-increment bit instead;
        /// each call queries the device again.
        /// </summary>
        unsafe public int GetFineIncrementSupported(ref Boolean bSupported)
        {
            int Ret = 0;
            uint u32ExposureFuncs = 0;
            uint* u32ExposureFuncsPtr = &u32ExposureFuncs;

            Ret = CInterface.Exposure((UInt32)(e_exposure_cmd.IS_EXPOSURE_CMD_GET_CAPS), u32ExposureFuncsPtr, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32ExposureFuncs)));

            if (System.Convert.ToBoolean(u32ExposureFuncs & (UInt32)e_exposure_caps.IS_EXPOSURE_CAP_FINE_INCREMENT)) {
                bSupported = true;
            } else {
                bSupported = false;
            }

            return Ret;
        }

        /// <summary>
        /// Uses the same capability query, this time testing the long-exposure bit.
        /// </summary>
        unsafe public int GetLongSupported(ref Boolean bSupported)
        {
            int Ret = 0;
            uint u32ExposureFuncs = 0x0;
            uint* u32ExposureFuncsPtr = &u32ExposureFuncs;

            Ret = CInterface.Exposure((UInt32)(e_exposure_cmd.IS_EXPOSURE_CMD_GET_CAPS), u32ExposureFuncsPtr, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32ExposureFuncs)));
            if(System.Convert.ToBoolean(u32ExposureFuncs & (UInt32)(e_exposure_caps.IS_EXPOSURE_CAP_LONG_EXPOSURE))) {
                bSupported = true;
            } else {
                bSupported = false;
            }

            return Ret;
        }
        
        /// <summary>
        /// Writes bEnable only when the query succeeds, so the caller's value is left unchanged on
        /// failure. Any returned value other than 1 counts as disabled.
        /// </summary>
        unsafe public int GetLongEnable(ref Boolean bEnable)
        {
            int Ret = 0;
            int nEnable = 0;

            Ret = CInterface.Exposure((UInt32)(e_exposure_cmd.IS_EXPOSURE_CMD_GET_LONG_EXPOSURE_ENABLE), &nEnable, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(nEnable)));
            if(Ret == (int)(e_errorinfo.IS_SUCCESS)) {
				if(nEnable == 1) {
					bEnable = true;
				} else {
					bEnable = false;
				}
            }
            return Ret;
        }
    }

    /// <summary>
    /// Wraps frame-rate calls. The device reports frame times, and several methods here turn them
    /// into frames per second by taking reciprocals.
    /// </summary>
    public class CFramerate
    {

        public CFramerate()
        {

		}

		/// <summary>
		/// Turns the frame-time range into an fps range by reciprocals: the longest frame time
		/// gives the lowest rate. Example: frame times from 0.01 to 0.5 give 2 to 100 fps, so a
		/// request of 120 returns IS_INVALID_PARAMETER. A valid request goes to SetFrameRate, along
		/// with a pointer to f64NewValue.
		/// </summary>
		unsafe public int Set(double f64Value, ref double f64NewValue)
        {
            int Ret = 0;

            double f64MinFrametime = 0;
            double f64MaxFrametime = 0;
            double f64IncFrametime = 0;

            double f64FPSMin = 0;
            double f64FPSMax = 0;

            Ret = CInterface.GetFrameTimeRange(&f64MinFrametime, &f64MaxFrametime, &f64IncFrametime);

            if(Ret == (int)(e_errorinfo.IS_SUCCESS)) {
                // A frame time of zero or less has no finite reciprocal, so the method rejects it
                // before dividing.
                if (f64MaxFrametime > 0) {
                    f64FPSMin = 1 / f64MaxFrametime;
                } else {
                    return ((int)(e_errorinfo.IS_INVALID_PARAMETER));
                }
                
                if (f64MinFrametime > 0) {
                    f64FPSMax = 1 / f64MinFrametime;
                } else {
                    return ((int)(e_errorinfo.IS_INVALID_PARAMETER));
                }

                if (f64Value < f64FPSMin) {
                    return ((int)(e_errorinfo.IS_INVALID_PARAMETER));
                }

                if (f64Value > f64FPSMax) {
                    return ((int)(e_errorinfo.IS_INVALID_PARAMETER));
                }
                // f64NewValue is a ref parameter that may point into the heap, so it must be
                // pinned before its address goes to native code.
                fixed(double* f64NewValuePtr = &f64NewValue)
                {
                    Ret = CInterface.SetFrameRate(f64Value, f64NewValuePtr);
                }
            }

            return Ret;
        }
                
        /// <summary>
        /// Passes the IS_GET_FRAMERATE constant in place of a rate, so the same SetFrameRate entry
        /// point reads the current rate through the pointer instead of setting one.
        /// </summary>
        unsafe public int Get(ref double f64Value)
        {
            int Ret = 0;

            fixed(double* f64ValuePtr = &f64Value)
            {
                Ret = CInterface.SetFrameRate((double)(e_frames_per_second.IS_GET_FRAMERATE), f64ValuePtr);
            }

            return Ret;
        }

        /// <summary>
        /// Uses the separate GetFramesPerSecond call, which can differ from the configured rate
        /// that Get returns.
        /// </summary>
        unsafe public int GetCurrentFps(ref double f64Value)
        {
            int Ret = 0;
            
            fixed(double* f64ValuePtr = &f64Value)
            {
                Ret = CInterface.GetFramesPerSecond(f64ValuePtr);
            }

            return Ret;
        }

		/// <summary>
		/// Pins all three refs in one fixed statement so a single native call can fill them, with
		/// no conversion applied.
		/// </summary>
		unsafe public int GetFrameTimeRange(ref double f64MinFrametime, ref double f64MaxFrametime, ref double f64IncFrametime)
        {
            int Ret = 0;
            fixed(double* f64MinFrametimePtr = &f64MinFrametime, f64MaxFrametimePtr = &f64MaxFrametime, f64IncFrametimePtr = &f64IncFrametime)
            {
                Ret = CInterface.GetFrameTimeRange(f64MinFrametimePtr, f64MaxFrametimePtr, f64IncFrametimePtr);
            }
            return Ret;
        }

		/// <summary>
		/// Derives the fps limits and step from the frame-time range. Outputs already written stay
		/// changed if a later check returns early.
		/// </summary>
		unsafe public int GetFrameRateRange(ref double f64MinFramerate, ref double f64MaxFramerate, ref double f64IncFramerate)
        {
            int Ret = 0;

            double f64MinFrametime = 0;
            double f64MaxFrametime = 0;
            double f64IncFrametime = 0;

            Ret = CInterface.GetFrameTimeRange(&f64MinFrametime, &f64MaxFrametime, &f64IncFrametime);

            if (Ret == (int)(e_errorinfo.IS_SUCCESS)) {
                if (f64MaxFrametime > 0){
                    f64MinFramerate = 1 / f64MaxFrametime;
                } else {
                    return ((int)(e_errorinfo.IS_INVALID_PARAMETER));
                }

                if (f64MinFrametime > 0){
                    f64MaxFramerate = 1 / f64MinFrametime;
                } else {
                    return ((int)(e_errorinfo.IS_INVALID_PARAMETER));
                }

                if (f64MinFrametime > 0){
                    // The step is the gap between the two highest rates. Example: a minimum of
                    // 0.01 and an increment of 0.001 give 100 − 1/0.011 ≈ 100 − 90.91 = 9.09 fps.
                    // Because it is a reciprocal, the spacing between rates shrinks at lower
                    // rates.
                    f64IncFramerate = 1 / (f64MinFrametime) - (1 / (f64MinFrametime + (f64IncFrametime)));
                } else {
                    return ((int)(e_errorinfo.IS_INVALID_PARAMETER));
                }
            } else {
                return Ret;
            }

            return Ret;
        }

        /// <summary>
        /// Passes IS_GET_DEFAULT_FRAMERATE through SetFrameRate, so the default is read rather than
        /// set.
        /// </summary>
        unsafe public int GetDefault(ref double f64Value)
        {
            int Ret = 0;
            fixed(double* f64ValuePtr = &f64Value)
            {
                Ret = CInterface.SetFrameRate((double)(e_frames_per_second.IS_GET_DEFAULT_FRAMERATE), f64ValuePtr);
            }
            return Ret;
        }
    }

    /// <summary>
    /// Wraps CInterface.PixelClock. Both range reads use a three-element UInt32 array laid out as
    /// minimum, maximum and increment.
    /// </summary>
    public class CPixelClock
    {

        public CPixelClock() 
        {

        }

        /// <summary>
        /// Queries the range, rejects a value below the minimum or above the maximum, and sends the
        /// set command only after that check.
        /// </summary>
        unsafe public int Set(int s32Value)
        {
            int Ret = 0;

            int s32PixelClockMin = 0;
            int s32PixelClockMax = 0;

            // A pointer to the by-value parameter needs no pinning, because the parameter lives on
            // the stack.
            int* s32ValuePtr = &s32Value;

            UInt32 u32Command = (UInt32)(e_pix_clock.IS_PIXELCLOCK_CMD_SET);
            UInt32 u32Size = (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(s32Value));

            // Sums three 4-byte sizes to 12 bytes, which matches the three-element UInt32 array
            // passed with the range command.
            UInt32 u32Range = (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(s32PixelClockMin) + System.Runtime.InteropServices.Marshal.SizeOf(s32PixelClockMax) + System.Runtime.InteropServices.Marshal.SizeOf(u32Size));
            UInt32[] pPixelClocksList = new UInt32[3];

            fixed(UInt32* pPixelClocksListPtr = &pPixelClocksList[0])
            {
                Ret = CInterface.PixelClock((UInt32)(e_pix_clock.IS_PIXELCLOCK_CMD_GET_RANGE), pPixelClocksListPtr, u32Range);
            }

            // The array is read before the status is checked, but these limits are used only when
            // the query succeeded.
            s32PixelClockMin = (int)pPixelClocksList[0];
            s32PixelClockMax = (int)pPixelClocksList[1];

            if (Ret == (int)(e_errorinfo.IS_SUCCESS)) {
                if (s32Value < s32PixelClockMin) {
                    return((int)(e_errorinfo.IS_INVALID_PARAMETER));
                }
                
                if (s32Value > s32PixelClockMax) {
                    return((int)(e_errorinfo.IS_INVALID_PARAMETER));
                }

                Ret = CInterface.PixelClock(u32Command, s32ValuePtr, u32Size);
            }

            return Ret;
        }
        
        /// <summary>
        /// Pins the ref target while native code writes the current clock into it.
        /// </summary>
        unsafe public int Get(ref int s32Value)
        {
            int Ret = 0;

            fixed(int* s32ValuePtr = &s32Value)
            {
                Ret = CInterface.PixelClock((UInt32)e_pix_clock.IS_PIXELCLOCK_CMD_GET, s32ValuePtr, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(s32Value));
            }

            return Ret;
        }

        /// <summary>
        /// Writes all three outputs whatever the status is. A fresh array starts at zero, so after
        /// a failed query the outputs are zero unless native code wrote to the array. The unchecked
        /// uint-to-int casts turn values above int.MaxValue negative.
        /// </summary>
        unsafe public int GetRange(ref int s32Min, ref int s32Max, ref int s32Inc)
        {
            int Ret = 0;
            UInt32 u32Range = (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(s32Min) + System.Runtime.InteropServices.Marshal.SizeOf(s32Max) + System.Runtime.InteropServices.Marshal.SizeOf(s32Inc));
            UInt32[] pPixelClocksList = new UInt32[3];

            fixed(UInt32* pPixelClocksListPtr = &pPixelClocksList[0])
            {
                Ret = CInterface.PixelClock((UInt32)e_pix_clock.IS_PIXELCLOCK_CMD_GET_RANGE, pPixelClocksListPtr, u32Range);
            }

            s32Min = (int)pPixelClocksList[0];
            s32Max = (int)pPixelClocksList[1];
            s32Inc = (int)pPixelClocksList[2];

            return Ret;
        }

        /// <summary>
        /// Uses the default command with the same pinned-pointer pattern as Get.
        /// </summary>
        unsafe public int GetDefault(ref int s32Value)
        {
            int Ret = 0;

            fixed(int* s32ValuePtr = &s32Value)
            {
                Ret = CInterface.PixelClock((UInt32)e_pix_clock.IS_PIXELCLOCK_CMD_GET_DEFAULT, s32ValuePtr, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(s32Value));
            }

            return Ret;
        }
    }

    public class COptCameraTiming
    {

        public COptCameraTiming()
        {

        }

        /// <summary>
        /// Pins both outputs with nested fixed blocks and passes mode and timeout through
        /// unchanged. The native call fills the maximum pixel clock and frame rate, and its status
        /// is returned.
        /// </summary>
        unsafe public int OptimalCameraTiming(int s32Mode, int s32Timeout, ref int s32MaxPclk, ref double f64MaxFramerate)
        {
            int Ret = 0;
            fixed(Int32* s32MaxPclkPtr = &s32MaxPclk)
            {
                fixed(double* f64MaxFramerate2Ptr = &f64MaxFramerate)
                {
                    Ret = CInterface.SetOptimalCameraTiming(s32Mode, s32Timeout, s32MaxPclkPtr, f64MaxFramerate2Ptr);
                }
            }
            return Ret;
        }
    }

    public class CVsyncCount
    {

        public CVsyncCount()
        {

        }

        /// <summary>
        /// Pins both ref counters for the duration of the single GetVsyncCount call and returns
        /// that call's status.
        /// </summary>
        unsafe public int Get(ref int s32Vsync, ref int s32Fsync)
        {
            int Ret = 0;
            fixed(Int32* s32VsyncPtr = &s32Vsync)
            {
                fixed(Int32* s32FsyncPtr = &s32Fsync)
                {
                    Ret = CInterface.GetVsyncCount((long*)s32VsyncPtr, (long*)s32FsyncPtr);
                }
            }
            return Ret;
        }
    }

    /// <summary>
    /// Wraps the burst-size commands of CInterface.Trigger.
    /// </summary>
    public class CBurstSize
    {

        public CBurstSize()
        {

        }

        /// <summary>
        /// Sends the value as given, without the range check that other setters in this code make
        /// first.
        /// </summary>
        unsafe public int Set(UInt32 u32BurstSize)
        {
            int Ret = 0;
            Ret = CInterface.Trigger((UInt32)(e_trigger_cmd.IS_TRIGGER_CMD_SET_BURST_SIZE), &u32BurstSize, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32BurstSize)));
            return Ret;
        }

        unsafe public int Get(ref UInt32 u32BurstSize)
        {
            int Ret = 0;
            fixed(UInt32* u32BurstSizePtr = &u32BurstSize)
            {
                Ret = CInterface.Trigger((UInt32)(e_trigger_cmd.IS_TRIGGER_CMD_GET_BURST_SIZE), u32BurstSizePtr, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32BurstSize));
            }
            return Ret;
        }

        /// <summary>
        /// Native code fills a DEFINES.RANGE_OF_VALUES_U32 struct. Its fields are copied to the
        /// outputs only on success, so the caller's values survive a failed query.
        /// </summary>
        unsafe public int GetRange(ref UInt32 u32Min, ref UInt32 u32Max, ref UInt32 u32Inc)
        {
            int Ret = 0;
            DEFINES.RANGE_OF_VALUES_U32 sRange = new DEFINES.RANGE_OF_VALUES_U32();
            Ret = CInterface.Trigger((UInt32)(e_trigger_cmd.IS_TRIGGER_CMD_GET_BURST_SIZE_RANGE), &sRange, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(sRange));
            if (Ret == (int)(e_errorinfo.IS_SUCCESS)){
                u32Min = sRange.u32Minimum;
                u32Max = sRange.u32Maximum;
                u32Inc = sRange.u32Increment;
            }
            return Ret;
        }

        /// <summary>
        /// Only a returned value of exactly 1 counts as supported, and bSupported is left untouched
        /// when the query fails.
        /// </summary>
        unsafe public int GetSupported(ref Boolean bSupported)
        {
            int Ret = 0;
            UInt32 u32Supported = 0;
            Ret = CInterface.Trigger((UInt32)(e_trigger_cmd.IS_TRIGGER_CMD_GET_BURST_SIZE_SUPPORTED), &u32Supported, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32Supported)));
            if(Ret == (int)(e_errorinfo.IS_SUCCESS)) {
                if (u32Supported == 1) {
                    bSupported = true;
                } else {
                    bSupported = false;
                }
            }
            return Ret;
        }

        /// <summary>
        /// Runs the same range query as GetRange and takes the struct's u32Default field, so one
        /// call yields the default.
        /// </summary>
        unsafe public int GetDefault(ref UInt32 u32Value)
        {
            int Ret = 0;
            DEFINES.RANGE_OF_VALUES_U32 sRange = new DEFINES.RANGE_OF_VALUES_U32();
            Ret = CInterface.Trigger((UInt32)(e_trigger_cmd.IS_TRIGGER_CMD_GET_BURST_SIZE_RANGE), &sRange, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(sRange));
            if (Ret == (int)(e_errorinfo.IS_SUCCESS)){
                u32Value = sRange.u32Default;
            }
            return Ret;
        }
    }

    /// <summary>
    /// Uses SetTriggerDelay both to set and to query. When a query constant is passed, the returned
    /// int is the value itself rather than a status.
    /// </summary>
    public class CDelay
    {

        public CDelay()
        {

        }

        /// <summary>
        /// Gets the limits from two query calls whose return values are the numbers themselves,
        /// then validates. Example: with limits 0 and 4000, a value of -1 returns
        /// IS_INVALID_PARAMETER. Otherwise the set call's return becomes the status.
        /// </summary>
        public int Set(int s32Value)
        {
            int Ret = 0;

            int s32DelayMin = 0;
            int s32DelayMax = 0;

            s32DelayMin = CInterface.SetTriggerDelay((int)(e_trg_delay.IS_GET_TRIGGER_DELAY_MIN));
            s32DelayMax = CInterface.SetTriggerDelay((int)(e_trg_delay.IS_GET_TRIGGER_DELAY_MAX));

            if(s32Value < s32DelayMin) {
                return (int)(e_errorinfo.IS_INVALID_PARAMETER);
            }

            if(s32Value > s32DelayMax) {
                return (int)(e_errorinfo.IS_INVALID_PARAMETER);
            }

            Ret = CInterface.SetTriggerDelay(s32Value);

            return Ret;
        }

        /// <summary>
        /// The delay comes back as SetTriggerDelay's return value, so Ret stays 0 and the method
        /// always returns 0.
        /// </summary>
        public int Get(ref int s32Value)
        {
            int Ret = 0;
            s32Value = CInterface.SetTriggerDelay((int)(e_trg_delay.IS_GET_TRIGGER_DELAY));
            return Ret;
        }

        /// <summary>
        /// Makes three separate query calls, one each for minimum, maximum and increment, and
        /// always returns 0 because none of them reports a status.
        /// </summary>
        public int GetRange(ref int s32Min, ref int s32Max, ref int s32Inc)
        {
            int Ret = 0;
            s32Min = CInterface.SetTriggerDelay((int)(e_trg_delay.IS_GET_TRIGGER_DELAY_MIN));
            s32Max = CInterface.SetTriggerDelay((int)(e_trg_delay.IS_GET_TRIGGER_DELAY_MAX));
            s32Inc = CInterface.SetTriggerDelay((int)(e_trg_delay.IS_GET_TRIGGER_DELAY_INCREMENT));
            return Ret;
        }
    }

    public class CCounter
    {

        public CCounter()
        {

        }

        /// <summary>
        /// Passes the clear constant and returns whatever SetTriggerCounter returns.
        /// </summary>
        public int Reset()
        {
            int Ret = 0;
            int s32Clear = (int)(e_trg_counter.IS_CLEAR_TRIGGER_COUNTER);
            Ret = CInterface.SetTriggerCounter(s32Clear);
            return Ret;
        }

        /// <summary>
        /// The counter comes back as SetTriggerCounter's return value, so this method always
        /// returns 0.
        /// </summary>
        public int Get(ref int s32Value)
        {
            int Ret = 0;
            s32Value = CInterface.SetTriggerCounter((int)(e_trg_counter.IS_GET_TRIGGER_COUNTER));
            return Ret;
        }
    }

    /// <summary>
    /// Wraps CInterface.TriggerDebounce, sending one command per call except in SetDelayTime.
    /// </summary>
    public class CDebounce
    {

        public CDebounce()
        {

        }

        /// <summary>
        /// Passes the mode through as given, without checking it against GetSupportedModes.
        /// </summary>
        unsafe public int SetMode(UInt32 u32Value)
        {
            int Ret = 0;
            UInt32 u32Cmd = (UInt32)(e_trigger_debounce_cmd.IS_TRIGGER_DEBOUNCE_CMD_SET_MODE);
            UInt32 u32Size = (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32Value));
            Ret = CInterface.TriggerDebounce(u32Cmd, &u32Value, u32Size);
            return Ret;
        }

        unsafe public int GetMode(ref UInt32 u32Value)
        {
            int Ret = 0;
            fixed(UInt32* u32ValuePtr = &u32Value)
            {
                Ret = CInterface.TriggerDebounce((UInt32)(e_trigger_debounce_cmd.IS_TRIGGER_DEBOUNCE_CMD_GET_MODE), u32ValuePtr, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32Value));
            }
            return Ret;
        }

        /// <summary>
        /// Reads the minimum and maximum into separate locals, then validates. The status tested is
        /// the one from the maximum query, the last call made. Example: with limits 1 and 1000, a
        /// value of 0 returns IS_INVALID_PARAMETER and nothing is set.
        /// </summary>
        unsafe public int SetDelayTime(UInt32 u32Value)
        {
            int Ret = 0;

            UInt32 u32Min = 0;
            UInt32 u32Max = 0;

            Ret = CInterface.TriggerDebounce((UInt32)(e_trigger_debounce_cmd.IS_TRIGGER_DEBOUNCE_CMD_GET_DELAY_TIME_MIN), &u32Min, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32Min));
            Ret = CInterface.TriggerDebounce((UInt32)(e_trigger_debounce_cmd.IS_TRIGGER_DEBOUNCE_CMD_GET_DELAY_TIME_MAX), &u32Max, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32Max));

            if (Ret == (int)(e_errorinfo.IS_SUCCESS)) {
                if (u32Value < u32Min) {
                    return (int)(e_errorinfo.IS_INVALID_PARAMETER);
                }

                if (u32Value > u32Max) {
                    return (int)(e_errorinfo.IS_INVALID_PARAMETER);
                }

                Ret = CInterface.TriggerDebounce((UInt32)(e_trigger_debounce_cmd.IS_TRIGGER_DEBOUNCE_CMD_SET_DELAY_TIME), &u32Value, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32Value));
            }
            return Ret;
        }

        unsafe public int GetDelayTime(ref UInt32 u32Value)
        {
            int Ret = 0;
            fixed(UInt32* u32ValuePtr = &u32Value)
            {
                Ret = CInterface.TriggerDebounce((UInt32)(e_trigger_debounce_cmd.IS_TRIGGER_DEBOUNCE_CMD_GET_DELAY_TIME), u32ValuePtr, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32Value));
            }
            return Ret;
        }

        /// <summary>
        /// Makes three separate queries, each into its own pinned ref. The returned status is the
        /// one from the increment query, so a failure in an earlier query does not show in the
        /// result.
        /// </summary>
        unsafe public int GetDelayTimeRange(ref UInt32 u32Min, ref UInt32 u32Max, ref UInt32 u32Inc)
        {
            int Ret = 0;
            fixed(UInt32* u32MinPtr = &u32Min, u32MaxPtr = &u32Max, u32IncPtr = &u32Inc)
            {
                Ret = CInterface.TriggerDebounce((UInt32)(e_trigger_debounce_cmd.IS_TRIGGER_DEBOUNCE_CMD_GET_DELAY_TIME_MIN), u32MinPtr, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32Min));
                Ret = CInterface.TriggerDebounce((UInt32)(e_trigger_debounce_cmd.IS_TRIGGER_DEBOUNCE_CMD_GET_DELAY_TIME_MAX), u32MaxPtr, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32Max));
                Ret = CInterface.TriggerDebounce((UInt32)(e_trigger_debounce_cmd.IS_TRIGGER_DEBOUNCE_CMD_GET_DELAY_TIME_INCREMENT), u32IncPtr, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32Inc));
            }
            return Ret;
        }
        /// <summary>
        /// Reads the default delay time with the same pinned-pointer pattern.
        /// </summary>
        unsafe public int GetDelayTimeDefault(ref UInt32 u32Value)
        {
            int Ret = 0;
            fixed(UInt32* u32ValuePtr = &u32Value)
            {
                Ret = CInterface.TriggerDebounce((UInt32)(e_trigger_debounce_cmd.IS_TRIGGER_DEBOUNCE_CMD_GET_DELAY_TIME_DEFAULT), u32ValuePtr, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32Value));
            }
            return Ret;
        }

        /// <summary>
        /// Returns the raw supported-modes word from the device unchanged, leaving interpretation
        /// to the caller.
        /// </summary>
        unsafe public int GetSupportedModes(ref UInt32 u32Value)
        {
            int Ret = 0;
            fixed(UInt32* u32ValuePtr = &u32Value)
            {
                Ret = CInterface.TriggerDebounce((UInt32)(e_trigger_debounce_cmd.IS_TRIGGER_DEBOUNCE_CMD_GET_SUPPORTED_MODES), u32ValuePtr, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32Value));
            }
            return Ret;
        }

        /// <summary>
        /// Reads the default mode with the same pinned-pointer pattern.
        /// </summary>
        unsafe public int GetDefaultMode(ref UInt32 u32Value)
        {
            int Ret = 0;
            fixed(UInt32* u32ValuePtr = &u32Value)
            {
                Ret = CInterface.TriggerDebounce((UInt32)e_trigger_debounce_cmd.IS_TRIGGER_DEBOUNCE_CMD_GET_MODE_DEFAULT, u32ValuePtr, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32Value));
            }
            return Ret;
        }

    }

    /// <summary>
    /// Handles the GPIO state and direction words with read-modify-write steps for each selected
    /// pin.
    /// </summary>
    public class CGPIO
    {

        public CGPIO()
        {

        }

        /// <summary>
        /// For each of the four pin masks selected in u32Gpio, reads the state word, sets or clears
        /// that pin's bit to match the same bit in u32State, and writes the word back. Example:
        /// with u32Gpio = IS_GPIO_1|IS_GPIO_3 and u32State = IS_GPIO_1, pin 1 is set, pin 3 is
        /// cleared, and the other bits keep the values just read. Bits outside the four masks are
        /// ignored.
        /// </summary>
        unsafe public int SetState(UInt32 u32Gpio, UInt32 u32State)
        {
            int Ret = 0;

            UInt32 u32CurState = 0;

            if ((u32Gpio & (uint)(e_gpio_bitmask.IS_GPIO_1)) == (uint)(e_gpio_bitmask.IS_GPIO_1)) {
                // Re-reading before each pin keeps the other bits as the device reports them. Ret
                // ends up as the last call's status, so an earlier failure does not show in the
                // result.
                Ret = CInterface.IO((uint)(e_io_cmd.IS_IO_CMD_GPIOS_GET_STATE), &u32CurState, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32CurState)));
                if ((u32State & (UInt32)(e_gpio_bitmask.IS_GPIO_1)) == (UInt32)(e_gpio_bitmask.IS_GPIO_1)) {
                    u32CurState |= (UInt32)(e_gpio_bitmask.IS_GPIO_1);
                } else {
                    // The clear branch uses a fixed literal that clears bit 0, rather than the
                    // enum constant the set branch uses.
                    u32CurState &= 0xfffffffe;
                }
                Ret = CInterface.IO((UInt32)(e_io_cmd.IS_IO_CMD_GPIOS_SET_STATE), &u32CurState, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32CurState)));
            }

            if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_2)) == (UInt32)(e_gpio_bitmask.IS_GPIO_2)) {
                Ret = CInterface.IO((UInt32)(e_io_cmd.IS_IO_CMD_GPIOS_GET_STATE), &u32CurState, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32CurState)));
                if ((u32State & (UInt32)(e_gpio_bitmask.IS_GPIO_2)) == (UInt32)(e_gpio_bitmask.IS_GPIO_2)) {
                    u32CurState |= (UInt32)(e_gpio_bitmask.IS_GPIO_2);
                } else {
                    u32CurState &= 0xfffffffd;
                }
                Ret = CInterface.IO((UInt32)(e_io_cmd.IS_IO_CMD_GPIOS_SET_STATE), &u32CurState, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32CurState)));
            }

            if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_3)) == (UInt32)(e_gpio_bitmask.IS_GPIO_3)) {
                Ret = CInterface.IO((UInt32)(e_io_cmd.IS_IO_CMD_GPIOS_GET_STATE), &u32CurState, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32CurState)));
                if ((u32State & (UInt32)(e_gpio_bitmask.IS_GPIO_3)) == (UInt32)(e_gpio_bitmask.IS_GPIO_3)) {
                    u32CurState |= (UInt32)(e_gpio_bitmask.IS_GPIO_3);
                } else {
                    u32CurState &= 0xfffffffb;
                }
                Ret = CInterface.IO((UInt32)(e_io_cmd.IS_IO_CMD_GPIOS_SET_STATE), &u32CurState, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32CurState)));
            }

            if ((u32Gpio & (UInt32)e_gpio_bitmask.IS_GPIO_4) == (UInt32)(e_gpio_bitmask.IS_GPIO_4)) {
                Ret = CInterface.IO((UInt32)e_io_cmd.IS_IO_CMD_GPIOS_GET_STATE, &u32CurState, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32CurState));
                if((u32State & (UInt32)e_gpio_bitmask.IS_GPIO_4) == (UInt32)e_gpio_bitmask.IS_GPIO_4) {
                    u32CurState |= (UInt32)e_gpio_bitmask.IS_GPIO_4;
                } else {
                    u32CurState &= 0xfffffff7;
                }
                Ret = CInterface.IO((UInt32)e_io_cmd.IS_IO_CMD_GPIOS_SET_STATE, &u32CurState, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32CurState));
            }

            return Ret;
        }

        /// <summary>
        /// Makes one read and keeps only the requested bits. Example: a device word of 1010 binary
        /// and a mask of 0011 give 0010. The output is written even if the read fails.
        /// </summary>
        unsafe public int GetState(UInt32 u32Gpio, ref UInt32 u32State)
        {
            int Ret = 0;

            UInt32 u32CurState = 0;
            Ret = CInterface.IO((uint)(e_io_cmd.IS_IO_CMD_GPIOS_GET_STATE), &u32CurState, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32CurState)));

            u32State = u32CurState & u32Gpio;

            return Ret;
        }

        /// <summary>
        /// Works like SetState but on the direction word, with one get and one set round trip per
        /// selected pin.
        /// </summary>
        unsafe public int SetDirection(UInt32 u32Gpio, UInt32 u32Direction)
        {
            int Ret = 0;

            UInt32 u32CurDirection = 0;

            if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_1)) == (UInt32)(e_gpio_bitmask.IS_GPIO_1)) {
                Ret = CInterface.IO((uint)(e_io_cmd.IS_IO_CMD_GPIOS_GET_DIRECTION), &u32CurDirection, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32CurDirection)));
                if ((u32Direction & (UInt32)(e_gpio_bitmask.IS_GPIO_1)) == (UInt32)(e_gpio_bitmask.IS_GPIO_1)) {
                    u32CurDirection |= (UInt32)(e_gpio_bitmask.IS_GPIO_1);
                } else {
                    u32CurDirection &= 0xfffffffe;
                }
                Ret = CInterface.IO((UInt32)(e_io_cmd.IS_IO_CMD_GPIOS_SET_DIRECTION), &u32CurDirection, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32CurDirection)));
            }

            if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_2)) == (UInt32)(e_gpio_bitmask.IS_GPIO_2)) {
                Ret = CInterface.IO((UInt32)(e_io_cmd.IS_IO_CMD_GPIOS_GET_DIRECTION), &u32CurDirection, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32CurDirection)));
                if ((u32Direction & (UInt32)(e_gpio_bitmask.IS_GPIO_2)) == (UInt32)(e_gpio_bitmask.IS_GPIO_2)) {
                    u32CurDirection |= (UInt32)(e_gpio_bitmask.IS_GPIO_2);
                } else {
                    u32CurDirection &= 0xfffffffd;
                }
                Ret = CInterface.IO((UInt32)(e_io_cmd.IS_IO_CMD_GPIOS_SET_DIRECTION), &u32CurDirection, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32CurDirection)));
            }

            if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_3)) == (UInt32)(e_gpio_bitmask.IS_GPIO_3)) {
                Ret = CInterface.IO((UInt32)(e_io_cmd.IS_IO_CMD_GPIOS_GET_DIRECTION), &u32CurDirection, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32CurDirection)));
                if ((u32Direction & (UInt32)(e_gpio_bitmask.IS_GPIO_3)) == (UInt32)(e_gpio_bitmask.IS_GPIO_3)) {
                    u32CurDirection |= (UInt32)(e_gpio_bitmask.IS_GPIO_3);
                } else {
                    u32CurDirection &= 0xfffffffb;
                }
                Ret = CInterface.IO((UInt32)(e_io_cmd.IS_IO_CMD_GPIOS_SET_DIRECTION), &u32CurDirection, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32CurDirection)));
            }

            if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_4)) == (UInt32)(e_gpio_bitmask.IS_GPIO_4)) {
                Ret = CInterface.IO((UInt32)(e_io_cmd.IS_IO_CMD_GPIOS_GET_DIRECTION), &u32CurDirection, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32CurDirection)));
                if ((u32Direction & (UInt32)(e_gpio_bitmask.IS_GPIO_4)) == (UInt32)(e_gpio_bitmask.IS_GPIO_4)) {
                    u32CurDirection |= (UInt32)(e_gpio_bitmask.IS_GPIO_4);
                } else {
                    u32CurDirection &= 0xfffffff7;
                }
                Ret = CInterface.IO((UInt32)(e_io_cmd.IS_IO_CMD_GPIOS_SET_DIRECTION), &u32CurDirection, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32CurDirection)));
            }

            return Ret;
        }

        /// <summary>
        /// Works like GetState on the direction word: the result is the device word ANDed with
        /// u32Gpio.
        /// </summary>
        unsafe public int GetDirection(UInt32 u32Gpio, ref UInt32 u32Direction)
        {
            int Ret = 0;

            UInt32 u32CurDirection = 0;
            Ret = CInterface.IO((uint)(e_io_cmd.IS_IO_CMD_GPIOS_GET_DIRECTION), &u32CurDirection, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32CurDirection)));

            u32Direction = u32CurDirection & u32Gpio;

            return Ret;
        }

        /// <summary>
        /// Runs three queries in turn (supported, inputs, outputs) and returns on the first
        /// failure, leaving the later flags untouched. Each else binds to the inner if, so an
        /// unrequested pin writes nothing, and every requested pin overwrites the flag; the last
        /// requested pin among 1 to 4 decides. Example: with pins 1 and 2 requested, pin 1
        /// supported and pin 2 not, bSupported ends false.
        /// </summary>
        unsafe public int GetSupported(UInt32 u32Gpio, ref Boolean bSupported, ref Boolean bInput, ref Boolean bOutput)
        {
            int Ret = 0;
            UInt32 u32SupportedGpios = 0;
            UInt32 u32InputGpios = 0;
            UInt32 u32OutputGpios = 0;
            
            Ret = CInterface.IO((UInt32)(e_io_cmd.IS_IO_CMD_GPIOS_GET_SUPPORTED), &u32SupportedGpios, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32SupportedGpios)));
            if (Ret == (int)(e_errorinfo.IS_SUCCESS)) {
                if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_1)) == (UInt32)(e_gpio_bitmask.IS_GPIO_1)) if ((u32SupportedGpios & (UInt32)(e_gpio_bitmask.IS_GPIO_1)) == (UInt32)(e_gpio_bitmask.IS_GPIO_1)) {
                    bSupported = true;
                } else {
                    bSupported = false;
                }

                if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_2)) == (UInt32)(e_gpio_bitmask.IS_GPIO_2)) if ((u32SupportedGpios & (UInt32)(e_gpio_bitmask.IS_GPIO_2)) == (UInt32)(e_gpio_bitmask.IS_GPIO_2)) {
                    bSupported = true;
                } else {
                    bSupported = false;
                }

                if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_3)) == (UInt32)(e_gpio_bitmask.IS_GPIO_3)) if ((u32SupportedGpios & (UInt32)(e_gpio_bitmask.IS_GPIO_3)) == (UInt32)(e_gpio_bitmask.IS_GPIO_3)) {
                    bSupported = true;
                } else {
                    bSupported = false;
                }

                if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_4)) == (UInt32)(e_gpio_bitmask.IS_GPIO_4)) if ((u32SupportedGpios & (UInt32)(e_gpio_bitmask.IS_GPIO_4)) == (UInt32)(e_gpio_bitmask.IS_GPIO_4)) {
                    bSupported = true;
                } else {
                    bSupported = false;
                }
            } else {
                return Ret;
            }

            // The input flag follows the same overwrite rule as bSupported, using the
            // supported-inputs word.
            Ret = CInterface.IO((UInt32)(e_io_cmd.IS_IO_CMD_GPIOS_GET_SUPPORTED_INPUTS), &u32InputGpios, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32InputGpios)));
            if (Ret == (int)(e_errorinfo.IS_SUCCESS)) {
                if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_1)) == (UInt32)(e_gpio_bitmask.IS_GPIO_1)) if ((u32InputGpios & (UInt32)(e_gpio_bitmask.IS_GPIO_1)) == (UInt32)(e_gpio_bitmask.IS_GPIO_1)) {
                    bInput = true;
                } else {
                    bInput = false;
                }

                if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_2)) == (UInt32)(e_gpio_bitmask.IS_GPIO_2)) if ((u32InputGpios & (UInt32)(e_gpio_bitmask.IS_GPIO_2)) == (UInt32)(e_gpio_bitmask.IS_GPIO_2)) {
                    bInput = true;
                } else {
                    bInput = false;
                }

                if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_3)) == (UInt32)(e_gpio_bitmask.IS_GPIO_3)) if ((u32InputGpios & (UInt32)(e_gpio_bitmask.IS_GPIO_3)) == (UInt32)(e_gpio_bitmask.IS_GPIO_3)) {
                    bInput = true;
                } else {
                    bInput = false;
                }

                if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_4)) == (UInt32)(e_gpio_bitmask.IS_GPIO_4)) if ((u32InputGpios & (UInt32)(e_gpio_bitmask.IS_GPIO_4)) == (UInt32)(e_gpio_bitmask.IS_GPIO_4)) {
                    bInput = true;
                } else {
                    bInput = false;
                }
            } else {
                return Ret;
            }

            // The output flag follows the same rule, using the supported-outputs word.
            Ret = CInterface.IO((UInt32)(e_io_cmd.IS_IO_CMD_GPIOS_GET_SUPPORTED_OUTPUTS), &u32OutputGpios, (UInt32)(System.Runtime.InteropServices.Marshal.SizeOf(u32OutputGpios)));
            if (Ret == (int)(e_errorinfo.IS_SUCCESS)) {
                if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_1)) == (UInt32)(e_gpio_bitmask.IS_GPIO_1)) if ((u32OutputGpios & (UInt32)(e_gpio_bitmask.IS_GPIO_1)) == (UInt32)(e_gpio_bitmask.IS_GPIO_1)) {
                    bOutput = true;
                } else {
                    bOutput = false;
                }

                if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_2)) == (UInt32)(e_gpio_bitmask.IS_GPIO_2)) if ((u32OutputGpios & (UInt32)(e_gpio_bitmask.IS_GPIO_2)) == (UInt32)(e_gpio_bitmask.IS_GPIO_2)) {
                    bOutput = true;
                } else {
                    bOutput = false;
                }

                if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_3)) == (UInt32)(e_gpio_bitmask.IS_GPIO_3)) if ((u32OutputGpios & (UInt32)(e_gpio_bitmask.IS_GPIO_3)) == (UInt32)(e_gpio_bitmask.IS_GPIO_3)) {
                    bOutput = true;
                } else {
                    bOutput = false;
                }
                if ((u32Gpio & (UInt32)(e_gpio_bitmask.IS_GPIO_4)) == (UInt32)(e_gpio_bitmask.IS_GPIO_4)) if ((u32OutputGpios & (UInt32)(e_gpio_bitmask.IS_GPIO_4)) == (UInt32)(e_gpio_bitmask.IS_GPIO_4)) {
                    bOutput = true;
                } else {
                    bOutput = false;
                }
            } else {
                return Ret;
            }

            return Ret;
        }
    }

    /// <summary>
    /// Wraps the LED commands of CInterface.IO.
    /// </summary>
    public class CLED
    {

        public CLED()
        {

        }

        /// <summary>
        /// Passes the value through unchanged, with no check.
        /// </summary>
        unsafe public int SetState(UInt32 u32Value)
        {
            int Ret = 0;
            Ret = CInterface.IO((UInt32)e_io_cmd.IS_IO_CMD_LED_SET_STATE, &u32Value, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32Value));
            return Ret;
        }

        unsafe public int GetState(ref UInt32 u32Value)
        {
            int Ret = 0;
            fixed(UInt32* u32ValuePtr = &u32Value)
            {
                Ret = CInterface.IO((UInt32)e_io_cmd.IS_IO_CMD_LED_GET_STATE, u32ValuePtr, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32Value));
            }
            return Ret;
        }

        /// <summary>
        /// Takes no argument: it always sends the fixed value 3 with the toggle command and returns
        /// that call's status.
        /// </summary>
        unsafe public int ToggleState()
        {
            int Ret = 0;
            UInt32 u32SetValue = 3;
			UInt32* u32SetValuePtr = &u32SetValue;

            Ret = CInterface.IO((UInt32)(e_io_cmd.IS_IO_CMD_LED_TOGGLE_STATE), u32SetValuePtr, (UInt32)System.Runtime.InteropServices.Marshal.SizeOf(u32SetValue));
            return Ret;
        }
    }

}
