/*
 * Groups an Auto and a Manual focus object. In the handle constructor both take the inherited
 * m_CameraHandle by reference, so they act on the same handle field; the parameterless constructor
 * builds them with no handle.
 */
using System;

namespace uEye
{
    public class Focus : IBaseCamera
    {
        private Auto m_Auto;
        private Manual m_Manual;

        public Focus(ref Int32 hCam)
            : base(ref hCam)
        {
            m_Auto = new Auto(ref m_CameraHandle);
            m_Manual = new Manual(ref m_CameraHandle);
        }

        public Focus()
        {
            m_Auto = new Auto();
            m_Manual = new Manual();
        }

        public uEye.Auto Auto
        {
            get { return m_Auto; }
            set { m_Auto = value; }
        }

        public uEye.Manual Manual
        {
            get { return m_Manual; }
            set { m_Manual = value; }
        }
    }
}
