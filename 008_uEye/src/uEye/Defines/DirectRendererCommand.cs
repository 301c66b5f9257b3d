/*
 * Typed window and scaling commands for the direct renderer call, taken without casts from
 * Interface.DEFINES.DIRECT_RENDERER.
 */
namespace uEye.Defines
{
    /// <summary>
    /// Commands of the direct renderer call used by DirectRenderer; values as in Interface.DEFINES.DIRECT_RENDERER.
    /// </summary>
    public enum DirectRendererCommand : int
    {
        SetWindowHandle = Interface.DEFINES.DIRECT_RENDERER.SET_HWND,
        /// <summary>
        /// Several names differ from their constants, for example SetScaling maps to
        /// ENABLE_SCALING.
        /// </summary>
        SetScaling = Interface.DEFINES.DIRECT_RENDERER.ENABLE_SCALING,
        DisableScaling = Interface.DEFINES.DIRECT_RENDERER.DISABLE_SCALING,
        /// <summary>
        /// CheckSupported maps to CHECK_COMPATIBILITY.
        /// </summary>
        CheckSupported = Interface.DEFINES.DIRECT_RENDERER.CHECK_COMPATIBILITY,
        SetVsyncOff = Interface.DEFINES.DIRECT_RENDERER.SET_VSYNC_OFF,
        SetVsyncAuto = Interface.DEFINES.DIRECT_RENDERER.SET_VSYNC_AUTO,
        /// <summary>
        /// SetUserSyncPosition maps to SET_USER_SYNC.
        /// </summary>
        SetUserSyncPosition = Interface.DEFINES.DIRECT_RENDERER.SET_USER_SYNC,
        GetUserSyncPositionRange = Interface.DEFINES.DIRECT_RENDERER.GET_USER_SYNC_POSITION_RANGE,
        StealNextFrame = Interface.DEFINES.DIRECT_RENDERER.STEAL_NEXT_FRAME,
        SetStealFormat = Interface.DEFINES.DIRECT_RENDERER.SET_STEAL_FORMAT,
        GetStealFormat = Interface.DEFINES.DIRECT_RENDERER.GET_STEAL_FORMAT,
        /// <summary>
        /// SetImageScaling maps to ENABLE_IMAGE_SCALING, which is a different code from SetScaling.
        /// </summary>
        SetImageScaling = Interface.DEFINES.DIRECT_RENDERER.ENABLE_IMAGE_SCALING
    }
}
