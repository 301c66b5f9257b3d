using System;
using System.Linq;
using uEye.Defines;
using uEye.Interface;
using uEye.Types;
namespace uEye
{
    /// <summary>
    /// The LUT class.
    /// </summary>
    public class LUT : IBaseCamera
    {
        /// <summary>
        /// The enable state is cached only on this side. It records the last requested value and is
        /// never read from the driver.
        /// </summary>
        private bool m_bIsLutEnabled;
        private Preset m_Preset;

        /// <summary>
        /// Initializes a new instance of the <see cref="LUT"/> class.
        /// </summary>
        /// <param name="hCam">The camera handle.</param>
        public LUT(ref int hCam) : base(ref hCam)
        {
            m_Preset = new Preset(ref this.m_CameraHandle);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LUT"/> class.
        /// </summary>
        public LUT()
        {
            m_Preset = new Preset();
        }

        /// <summary>
        /// Gets or sets the preset class.
        /// </summary>
        /// <value>The preset class.</value>
        public Preset Preset
        {
            get { return m_Preset; }
            set { m_Preset = value; }
        }

        /// <summary>
        /// Enables or disables the LUT.
        /// </summary>
        /// <param name="bEnable">True, the the LUT is active.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status SetEnable(bool bEnable)
        {
            // When only enabling or disabling, the value-count parameter and the three value
            // pointers are not used, so they all point to the same zero double.
            int ret = 0;
            UInt32 nMode = 0;
            UInt32 nPara1 = 0;
            double nPara2 = 0;
            if (bEnable)
            {
                // The cache is updated before the driver call, so it changes even if the driver
                // rejects the request.
                m_bIsLutEnabled = true;
                nMode = 1;
            }
            else
            {
                m_bIsLutEnabled = false;
                nMode = 0;
            }
            unsafe
            {
                ret = C.SetCameraLUT(m_CameraHandle, nMode, nPara1, (double*)&nPara2, (double*)&nPara2, (double*)&nPara2);
            }
            return (Status)ret;
        }

        /// <summary>
        ///  Transfers the user defined LUT values to the driver.
        /// </summary>
        /// <param name="f64Red">The values for red channel.</param>
        /// <param name="f64Green">The values for green channel.</param>
        /// <param name="f64Blue">The values for blue channel.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public unsafe Status SetValuesUser(double[] f64Red, double[] f64Green, double[] f64Blue)
        {
            int ret = 0;
            // The entry count comes from the red array alone. The green and blue arrays must be at
            // least this long, or the driver reads past their end. A null red array throws before
            // any driver call.
            UInt32 nPara1 = System.Convert.ToUInt32(f64Red.Count());
            // fixed pins all three arrays so the driver can read them through pointers during the
            // call.
            fixed (double* ptrRed = f64Red)
            {
                fixed (double* ptrGreen = f64Green)
                {
                    fixed (double* ptrBlue = f64Blue)
                    {
                        // Mode 2 sends user-defined values.
                        ret = C.SetCameraLUT(m_CameraHandle, 2u, nPara1,
                        ptrRed, ptrGreen, ptrBlue);
                    }
                }
            }
            return (Status)ret;
        }

        /// <summary>
        /// Gets the user defined LUT values.
        /// </summary>
        /// <param name="f64Red">The user LUT red values in the driver.</param>
        /// <param name="f64Green">The user LUT green values in the driver.</param>
        /// <param name="f64Blue">The user LUT blue values in the driver.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public unsafe Status GetValuesUser(out double[] f64Red, out double[] f64Green, out double[] f64Blue)
        {
            int ret = 0;
            // Exactly 64 entries per channel are read, and the arrays are sized to match.
            UInt32 nPara1 = 64;
            f64Red = new double[nPara1];
            f64Green = new double[nPara1];
            f64Blue = new double[nPara1];

            fixed (double* ptrRed = f64Red)
            {
                fixed (double* ptrGreen = f64Green)
                {
                    fixed (double* ptrBlue = f64Blue)
                    {
                        // Mode 8 reads back the user-defined values.
                        ret = C.GetCameraLUT(m_CameraHandle, 8u, nPara1,
                         ptrRed, ptrGreen, ptrBlue);
                    }
                }
            }
            return (Status)ret;
        }

        /// <summary>
        /// Gets the complete LUT values from the driver.
        /// </summary>
        /// <param name="f64Red">The LUT red values in the driver.</param>
        /// <param name="f64Green">The LUT green values in the driver.</param>
        /// <param name="f64Blue">The LUT blue values in the driver.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public unsafe Status GetValuesComplete(out double[] f64Red, out double[] f64Green, out double[] f64Blue)
        {
            int ret = 0;
            UInt32 nPara1 = 64;
            f64Red = new double[nPara1];
            f64Green = new double[nPara1];
            f64Blue = new double[nPara1];
            fixed (double* ptrRed = f64Red)
            {
                fixed (double* ptrGreen = f64Green)
                {
                    fixed (double* ptrBlue = f64Blue)
                    {
                        // Mode 16 reads the complete LUT that is currently in effect.
                        ret = C.GetCameraLUT(m_CameraHandle, 16u, nPara1, ptrRed, ptrGreen, ptrBlue);
                    }
                }
            }
            return (Status)ret;
        }

        /// <summary>
        /// Gets the operation modes of the LUT.
        /// </summary>
        /// <param name="bEnable">True, the LUT is active.</param>
        /// <returns>If the function succeeded, the return value is Status.SUCCESS.</returns>
        public Status GetEnable(out bool bEnable)
        {
            int ret = 0;
            // This returns the cached flag and always reports SUCCESS. Before SetEnable has been
            // called, the flag is false whatever state the driver is in.
            bEnable = m_bIsLutEnabled;
            return (Status)ret;
        }

        /// <summary>
        /// Gets or enables or disables the LUT.
        /// </summary>
        public bool Enabled
        {
            get
            {
                return m_bIsLutEnabled;
            }
            set
            {
                // The status of the set call is lost here, although the cache is still updated.
                SetEnable(value);
            }
        }
    }
}
