namespace uEye
{
    /// <summary>
    /// uEye hooks on hardware specific features 
    /// </summary>
    public class Comport : IBaseCamera
    {
        /// <summary>
        ///  Constructs a new <T>Camera</T> object
        /// </summary>
        /// <param name="hCam">Unique device ID to open the device</param>
        public Comport(ref int hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        ///  Constructs a new <T>Camera</T> object
        /// </summary>
        public Comport()
            : base()
        {
        }

        /// <summary>
        ///  Indicates how many COM ports are provided by the camera
        /// </summary>
        /// <param name="u32ComNumber">returns the number of available COM ports</param>
        public Defines.Status GetNumber(out uint u32ComNumber)
        {
            int nRet = 0;

            unsafe
            {
                // The out count is pinned for the native write; on failure it holds whatever the
                // driver left there.
                fixed (uint* pu32ComNumber = &u32ComNumber)
                {
                    nRet = Interface.C.GetComportNumber(m_CameraHandle, pu32ComNumber);
                }
            }

            return (Defines.Status)nRet;
        }
    }
}
