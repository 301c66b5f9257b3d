using System;
namespace uEye
{

    /// <summary>
    /// The function group “Image display” contains functions that control the depiction of camera image in a display window on the screen.
    /// </summary>
    public class DisplayImage : uEye.IBaseCamera
	{
        /// <summary>
        /// Initializes a new instance of the DisplayImage class with the specified <see cref="hCam">handle</see>.
        /// </summary>
        /// <param name="hCam">Camera handle.</param>
        public DisplayImage(ref Int32 hCam) : base(ref hCam) { }
        /// <summary>
        /// Initializes a new instance of the DisplayImage class without a <see cref="hCam">handle</see>.
        /// </summary>
        public DisplayImage() : base() { }

        /// <summary>
        /// Output camera image in a display window on the screen: Render the image assigned to the number s32MemID to the display window assigned to the number hWnd.
        /// </summary>
        /// <param name="s32MemID">Image memory ID.</param>
        /// <param name="hWnd">Window handle.</param>
        /// <param name="s32Mode">Render option.</param>
        public Defines.Status Set( Int32 s32MemID, Int32 hWnd, Int32 s32Mode)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            // The render mode is passed through unchanged; the memory ID and the window handle
            // must both be valid for this camera.
            Status = uEye.Interface.C.RenderBitmap(this.m_CameraHandle, s32MemID, hWnd, s32Mode);
            return (Defines.Status)Status;
        }
        /// <summary>
        /// Output camera image in a display window on the screen: Render the image assigned to the number s32MemID to the display window assigned to the number hWnd.
        /// </summary>
        /// <param name="s32MemID">Image memory ID.</param>
        /// <param name="hWnd">Window handle.</param>
        /// <param name="mode">Render option.</param>
        public Defines.Status Set( Int32 s32MemID, Int32 hWnd, Defines.DisplayRenderMode mode)
        {
            // Converts the enum to its numeric value and reuses the Int32 overload.
            return this.Set(s32MemID, hWnd, System.Convert.ToInt32(mode));
        }
    }
}
