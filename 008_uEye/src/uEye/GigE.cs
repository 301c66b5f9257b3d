/*
 * Builds a tree of settings objects over one camera handle: GigE holds Comport and Transfer, and
 * Transfer in turn holds ImageDelay and PacketInterval. In each handle constructor the base takes
 * the handle by reference and the children take the inherited m_CameraHandle by reference, so
 * every level shares one handle field. The parameterless constructors build the same tree with no
 * handle. USB has no members beyond an empty constructor.
 */
using System;

namespace uEye
{
    public class GigE : IBaseCamera
    {
        private Comport m_Comport;
        private Transfer m_Transfer;

        public GigE(ref Int32 hCam)
            : base(ref hCam)
        {
            m_Comport = new Comport(ref m_CameraHandle);
            m_Transfer = new Transfer(ref m_CameraHandle);
        }

        public GigE()
        {
            m_Comport = new Comport();
            m_Transfer = new Transfer();
        }

        public uEye.Comport Comport
        {
            get { return m_Comport; }
            set { m_Comport = value; }
        }
       
        public uEye.Transfer Transfer
        {
            get { return m_Transfer; }
            set { m_Transfer = value; }
        }
    }

    public class Transfer : IBaseCamera
    {
        private ImageDelay m_ImageDelay;
        private PacketInterval m_PacketInterval;

        public Transfer(ref Int32 hCam)
            : base(ref hCam)
        {
            m_ImageDelay = new ImageDelay(ref m_CameraHandle);
            m_PacketInterval = new PacketInterval(ref m_CameraHandle);
        }

        public Transfer()
        {
            m_ImageDelay = new ImageDelay();
            m_PacketInterval = new PacketInterval();
        }

        public uEye.ImageDelay ImageDelay
        {
            get { return m_ImageDelay; }
            set { m_ImageDelay = value; }
        }

        public uEye.PacketInterval PacketInterval
        {
            get { return m_PacketInterval; }
            set { m_PacketInterval = value; }
        }
    }

    public class USB
    {
        public USB()
        {

        }
    }
}
