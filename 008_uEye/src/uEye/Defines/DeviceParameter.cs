namespace uEye.Defines
{
    public enum DeviceParameter : int
    {
        /// <summary>
        /// Wait is 1 and DontWait is 0, so a plain boolean-style int maps straight onto these
        /// values.
        /// </summary>
        Wait = 1,
        DontWait = 0,
        // Display back ends probed by DirectRenderer; values as SET_DM_DIRECT3D / SET_DM_OPENGL in Interface.DEFINES.DISPLAY_MODE.
        SupportDirect3D = Interface.DEFINES.DISPLAY_MODE.SET_DM_DIRECT3D,
        SupportOpenGL = Interface.DEFINES.DISPLAY_MODE.SET_DM_OPENGL
    }
}
