using System;

namespace uEye
{
	/// <summary>
	/// Base for camera wrappers; holds the native camera handle, where 0 means not open.
	/// </summary>
	public abstract class IBaseCamera
		{
	
		/// <summary>
		/// Handle of camera
		/// </summary>
		protected Int32 m_CameraHandle;

        public IBaseCamera()
        {
        }

        public IBaseCamera(ref int hCam)
			{
			// Copies the handle value; the ref parameter is only read.
			m_CameraHandle = hCam;
			}
			

		/// <summary>
		/// Gibt den aktuellen Handle zurück.
		/// </summary>
		public int GetHandle(out Int32 s32Handle)
			{
			s32Handle = m_CameraHandle;
			// Always returns 0.
			return 0;
			}

        private int SetHandle(Int32 s32Handle)
        {
            m_CameraHandle = s32Handle;
            return 0;
        }
        
        /// <summary>
		/// Determines if the camera is currently opened
		/// </summary>
		public Boolean IsOpened
			{
			get
				{
				// Only 0 counts as closed; any other handle, including a stale one, reads as open.
				if (m_CameraHandle==0)
                    {
					return false;
					}
				else
                    {
					return true;
					}
				}
			}
		
		}
}
