using System;

namespace uEye
{
    /// <summary>
    /// uEye hooks on hardware specific features 
    /// </summary>
    public class TestImage : IBaseCamera
    {
        /// <summary>
        /// The status code this class reports for an operation it does not carry out.
        /// </summary>
        private const int StatusNotSupported = 155;

        /// <summary>
        ///  Constructs a new <T>Camera</T> object
        /// </summary>
        /// <param name="hCam">Unique device ID to open the device</param>
        public TestImage(ref int hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        ///  Constructs a new <T>Camera</T> object
        /// </summary>
        public TestImage()
            : base()
        {
        }

        /// <summary>
        ///  Enables a test image in the sensor chip
        /// </summary>
        /// <param name="s32Image">Sensor-specific ID of the test image to be activated</param>
        /// <param name="s32Param">Individual parameter of the selected test image</param>
        public Defines.Status Set(int s32Image, int s32Param)
        {
            int nRet = 0;

            nRet = Interface.C.SetSensorTestImage(m_CameraHandle, s32Image, s32Param);

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Enables a test image in the sensor chip
        /// </summary>
        /// <param name="mode">Sensor-specific ID of the test image to be activated</param>
        /// <param name="s32Param">Individual parameter of the selected test image</param>
        public Defines.Status Set(Defines.TestImageMode mode, int s32Param)
        {
            // Convert.ToInt32 gives the enum's numeric value, so this matches calling the int
            // overload directly.
            return Set(System.Convert.ToInt32(mode), s32Param);
        }

        /// <summary>
        ///  Gets which test image in the sensor chip is enabled
        /// </summary>
        /// <param name="s32Image">Sensor-specific ID of the test image</param>
        /// <param name="s32Param">Individual parameter of the selected test image</param>
        public Defines.Status Get(int s32Image, out int s32Param)
        {
            // The driver is never called here; the parameter is always zeroed and the
            // not-supported status is returned.
            s32Param = 0;
            return (Defines.Status)StatusNotSupported;
        }


        /// <summary>
        ///  Gets a range of values of the test image
        /// </summary>
        /// <param name="s32Image">Sensor-specific ID of the test image</param>
        /// <param name="s32Min">Returns the minimum value of the test image</param>
        /// <param name="s32Max">Returns the maximum value of the test image</param>
        public Defines.Status GetRange(int s32Image, out int s32Min, out int s32Max)
        {
            int nRet = 0;

            unsafe
            {
                // Both out integers are pinned together so the driver can write the minimum and
                // maximum directly.
                fixed (int* ps32Min = &s32Min)
                    fixed (int* ps32Max = &s32Max)
                    {
                        nRet = Interface.C.GetTestImageValueRange(m_CameraHandle, s32Image, ps32Min, ps32Max);
                    }
            }

            return (Defines.Status)nRet;
        }


        /// <summary>
        ///  Gets a range of values of the test image
        /// </summary>
        /// <param name="mode">Sensor-specific ID of the test image</param>
        /// <param name="s32Min">Returns the minimum value of the test image</param>
        /// <param name="s32Max">Returns the maximum value of the test image</param>
        public Defines.Status GetRange(Defines.TestImageMode mode, out int s32Min, out int s32Max)
        {
            return GetRange((int)mode, out s32Min, out s32Max);
        }

        /// <summary>
        ///  Gets a range of values of the test image
        /// </summary>
        /// <param name="mode">Sensor-specific ID of the test image</param>
        /// <param name="range">Returns the supported range of the test image</param>
        public Defines.Status GetRange(Defines.TestImageMode mode, out Types.Range<int> range)
        {
            Defines.Status result = Defines.Status.SUCCESS;
            // The range is created before the call, so callers always get a non-null object; on
            // failure its bounds keep their default values.
            range = new Types.Range<int>();

            int iMin, iMax;
            result = GetRange((int)mode, out iMin, out iMax);
            if (result == Defines.Status.SUCCESS)
            {
                range.Minimum = iMin;
                range.Maximum = iMax;
            }

            return result;
        }

        /// <summary>
        ///  Gets the test images supported by the sensor
        /// </summary>
        /// <param name="s32Images">Returns the bit mask of the returned test image IDs</param>
        public Defines.Status GetSupported(out int s32Images)
        {
            int nRet = 0;

            unsafe
            {
                fixed (int* ps32Images = &s32Images)
                {
                    nRet = Interface.C.GetSupportedTestImages(m_CameraHandle, ps32Images);
                }
            }
            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Gets the test images supported by the sensor
        /// </summary>
        /// <param name="mode">Returns the bit mask of the returned test image IDs</param>
        public Defines.Status GetSupported(out Defines.TestImageMode mode)
        {
            Defines.Status result = Defines.Status.SUCCESS;
            int iMode = 0;

            mode = Defines.TestImageMode.None;

            // The driver returns a bit mask of the test image IDs.
            result = GetSupported(out iMode);

            if (result == Defines.Status.SUCCESS)
            {
                // The mask is cast to the flags enum, so it can hold several modes at once.
                mode = (Defines.TestImageMode)iMode;
            }

            return result;
        }

        /// <summary>
        ///  Determines whether the camera supports a testimage
        /// </summary>
        /// <param name="mode">testimage mode</param>
        public bool IsSupported(Defines.TestImageMode mode)
        {
            Defines.Status result = Defines.Status.SUCCESS;
            bool supported = false;

            Defines.TestImageMode supportedMode;

            result = GetSupported(out supportedMode);

            if (result == Defines.Status.SUCCESS)
            {
                // All bits of the requested mode must be set. A mode of None, which is zero,
                // therefore counts as supported whenever the query succeeds.
                supported = ((supportedMode & mode) == mode);
            }

            return supported;
        }
    }

}
