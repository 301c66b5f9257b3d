using System;

namespace uEye
{
    /// <summary>
    /// uEye hooks on hardware specific features 
    /// </summary>
    public class RopEffect : uEye.IBaseCamera
    {
        private const int CmdGetResult = 0x8000;

        /// <summary>
        ///  Constructs a new <T>Camera</T> object
        /// </summary>
        /// <param name="hCam">Unique device ID to open the device</param>
        public RopEffect(ref int hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        ///  Constructs a new <T>Camera</T> object
        /// </summary>
        public RopEffect()
            : base()
        {
        }

        /// <summary>
        ///  Sets the current ROP effect mode that the camera should use
        /// </summary>
        /// <param name="s32Mode">ROP effect that should be set</param>
        /// <param name="bEnable">true to enable rop effect function, false to disable it</param>
        public Defines.Status Set(int s32Mode, bool bEnable)
        {
            int nRet = 0;

            // The trailing 0 is a fixed last argument; a true flag becomes 1.
            nRet = Interface.C.SetRopEffect(m_CameraHandle, s32Mode, bEnable == true ? 1 : 0, 0);

            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Sets the current ROP effect mode that the camera should use
        /// </summary>
        /// <param name="mode">ROP effect that should be set</param>
        /// <param name="bEnable">true to enable rop effect function, false to disable it</param>
        public Defines.Status Set(Defines.RopEffectMode mode, bool bEnable)
        {
            return Set(System.Convert.ToInt32(mode), bEnable);
        }

        /// <summary>
        ///  Gets the current ROP effect mode
        /// </summary>
        /// <param name="s32Mode">returns the current ROP effect mode</param>
        public Defines.Status Get(out int s32Mode)
        {
            int nRet = 0;

            // The driver's return value is taken as the mode itself, not as a status.
            s32Mode = Interface.C.SetRopEffect(m_CameraHandle, CmdGetResult, 0, 0);

            // nRet is never assigned, so this method always reports SUCCESS, even if the driver
            // returned an error value.
            return (Defines.Status)nRet;
        }

        /// <summary>
        ///  Gets the current ROP effect mode
        /// </summary>
        /// <param name="mode">returns the current ROP effect mode</param>
        public Defines.Status Get(out Defines.RopEffectMode mode)
        {
            Defines.Status result = Defines.Status.SUCCESS;
            int iMode = 0;

            mode = Defines.RopEffectMode.MirrorNone;

            result = Get(out iMode);
            if (result == Defines.Status.SUCCESS)
            {
                // Because the int getter always reports SUCCESS, this cast always runs on whatever
                // value the driver returned.
                mode = (Defines.RopEffectMode)iMode;
            }

            return result;
        }
    }
}
