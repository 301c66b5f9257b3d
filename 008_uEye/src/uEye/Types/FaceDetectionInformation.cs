using System;

namespace uEye.Types
{
    /// <summary>
    /// A struct, so each copy holds its own position, size, angles and timestamp; changing a copy
    /// leaves the source unchanged.
    /// </summary>
    public struct FaceDetectionInformation
    {
        #region Members
        private Point<int> m_FacePosition;
        private Size<int> m_FaceSize;
        private int m_s32FaceAngle;
        private int m_s32FacePosture;
        /// <summary>
        /// A default instance holds DateTime.MinValue here, which cannot be told apart from a real
        /// timestamp by type alone.
        /// </summary>
        private DateTime m_TimestampSystem;

        #endregion

        #region Properties
        /// <summary>
        /// Returns/Sets the center position of the detected face.
        /// </summary>
        public Point<int> FacePosition 
        { 
            get { return m_FacePosition; }
            set { m_FacePosition = value; }
        }
        /// <summary>
        /// Returns/Sets the size of the detected face.
        /// </summary>
        public Size<int> FaceSize 
        { 
            get { return m_FaceSize; }
            set { m_FaceSize = value; }            
        }
        /// <summary>
        ///  Returns/Sets the angle in degrees of the face. The angle rotation is in counter-clockwise direction.
        /// </summary>
        public int FaceAngle 
        { 
            // Stored without range checks, so values outside 0 to 359 or negative values pass
            // through unchanged.
            get { return m_s32FaceAngle; }
            set { m_s32FaceAngle = value; }
        }
        /// <summary>
        /// Returns/Sets the posture in degrees;
        /// </summary>
        public int FacePosture 
        {
            get { return m_s32FacePosture; }
            set { m_s32FacePosture = value; }
        }
        /// <summary>
        /// Returns/Sets timestamp of the creaeted image
        /// </summary>
        public DateTime TimestampSystem 
        { 
            get {return m_TimestampSystem;}
            set {m_TimestampSystem = value;}
        }
        #endregion
    }
}
