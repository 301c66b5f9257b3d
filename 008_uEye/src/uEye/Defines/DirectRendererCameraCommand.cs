/*
 * Typed overlay commands for the direct renderer call, taken without casts from
 * Interface.DEFINES.DIRECT_RENDERER. Each code therefore has to be a compile-time constant that
 * converts implicitly to int.
 */
namespace uEye.Defines.DirectRenderer
{
    /// <summary>
    /// Overlay commands of the direct renderer call used by DirectRendererOverlay; values as in
    /// Interface.DEFINES.DIRECT_RENDERER.
    /// </summary>
    public enum CameraCommand : int
    {
        /// <summary>
        /// GetDC and ReleaseDC map to separate codes, as do Show and Hide.
        /// </summary>
        GetDC = Interface.DEFINES.DIRECT_RENDERER.GET_OVERLAY_DC,
        GetMaxSize = Interface.DEFINES.DIRECT_RENDERER.GET_MAX_OVERLAY_SIZE,
        GetKeyColor = Interface.DEFINES.DIRECT_RENDERER.GET_OVERLAY_KEY_COLOR,
        ReleaseDC = Interface.DEFINES.DIRECT_RENDERER.RELEASE_OVERLAY_DC,
        Show = Interface.DEFINES.DIRECT_RENDERER.SHOW_OVERLAY,
        Hide = Interface.DEFINES.DIRECT_RENDERER.HIDE_OVERLAY,
        SetSize = Interface.DEFINES.DIRECT_RENDERER.SET_OVERLAY_SIZE,
        SetPosition = Interface.DEFINES.DIRECT_RENDERER.SET_OVERLAY_POSITION,
        SetKeyColor = Interface.DEFINES.DIRECT_RENDERER.SET_OVERLAY_KEY_COLOR,
        Clear = Interface.DEFINES.DIRECT_RENDERER.CLEAR_OVERLAY,
        /// <summary>
        /// Semi-transparency is switched by two separate commands, not by a single flag.
        /// </summary>
        SetSemiTransparentEnable = Interface.DEFINES.DIRECT_RENDERER.ENABLE_SEMI_TRANSPARENT_OVERLAY,
        SetSemiTransparentDisable = Interface.DEFINES.DIRECT_RENDERER.DISABLE_SEMI_TRANSPARENT_OVERLAY,
        LoadImage = Interface.DEFINES.DIRECT_RENDERER.LOAD_OVERLAY_FROM_FILE,
        /// <summary>
        /// GetSize maps to the current overlay size, while GetMaxSize maps to the maximum one.
        /// </summary>
        GetSize = Interface.DEFINES.DIRECT_RENDERER.GET_OVERLAY_SIZE
    }
}
