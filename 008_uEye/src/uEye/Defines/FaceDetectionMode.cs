namespace uEye.Defines
{
    public enum FaceDetectionMode : int
    {
        /// <summary>
        /// Capability and info values share a single bit space; Invalid at zero means no flag is
        /// set.
        /// </summary>
        Invalid = 0x0000,  //!< invalid
        Supported = 0x0001,  //!< face detection supported indicator
        SearchAngle = 0x0002,  //!< enable rotation invariant face detection
        SearchAoi = 0x0004,  //!< enable Aoi based detection
        InfoPosX = 0x0010,  //!< face position x in pixels
        InfoPosY = 0x0020,  //!< face position y in pixels
        InfoWidth = 0x0040,  //!< face width in pixels
        InfoHeight = 0x0080,  //!< face height in pixels
        InfoAngle = 0x0100,  //!< rotation invariant face angle in degree
        InfoPosture = 0x0200,  //!< rotation invariant face posture relative to camera optical axis
        InfoFaceNumber = 0x0400,  //!< detected face number in last frame
        InfoOverlay = 0x0800,  //!< mark the detected face
        InfoNumberOverlay = 0x1000,  //!< show face number
        InfoOverlayLineWidth = 0x2000  //!< line width of face marker
    }
}
