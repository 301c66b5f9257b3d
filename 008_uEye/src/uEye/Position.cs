using System;
namespace uEye
{

    /// <summary>
    /// The functions of this function group are used to position the camera image in a display window on the screen.
    /// </summary>
	public class Position : uEye.IBaseCamera
	{
        /// <summary>
        /// Initializes a new instance of the Position class with the specified <see cref="hCam">handle</see>.
        /// </summary>
        /// <param name="hCam">Camera handle.</param>
        public Position(ref Int32 hCam) : base(ref hCam) { }
        /// <summary>
        /// Initializes a new instance of the Position class without a <see cref="hCam">handle</see>.
        /// </summary>
        public Position() : base() { }

        /// <summary>
        /// Positions the camera image with the offset s32X and s32Y in a display window on the screen.
        /// </summary>
        /// <param name="s32X">Display window x position.</param>
        /// <param name="s32Y">Display window y position.</param>
        public Defines.Status Set(Int32 s32X, Int32 s32Y)
        {
            Int32 Status = (Int32)Defines.Status.NO_SUCCESS;

            // The offsets are passed through as given, with no range check here.
            Status = uEye.Interface.C.SetDisplayPos(this.m_CameraHandle, s32X, s32Y);
            return (Defines.Status)Status;
        }
        /// <summary>
        /// Positions the camera image with the offset position.X and position.Y in a display window on the screen.
        /// </summary>
        /// <param name="position">Display window xy position.</param>
        public Defines.Status Set( uEye.Types.Point<Int32> position)
        {
            return this.Set(position.X, position.Y);
        }
	}
}
