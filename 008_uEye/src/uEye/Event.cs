/*
 * Wraps camera event registration. Event holds Init, Exit, Enable and Disable objects built on one
 * shared handle, and Init binds a caller-supplied event handle to one of twelve fixed event ids.
 * Each Init method makes a single Interface.C.InitEvent call with the current m_CameraHandle, the
 * given IntPtr and its id, and returns the native result as a Status. The file also declares the
 * WhichEventHandler delegate.
 */
using System;

namespace uEye
{
    public class Event : IBaseCamera
    {
        private Init m_Init;
        private Exit m_Exit;
        private Enable m_Enable;
        private Disable m_Disable;

        /// <summary>
        /// The base receives the handle by reference, then the four children take the inherited
        /// m_CameraHandle by reference, so they all share one handle field.
        /// </summary>
        public Event(ref Int32 hCam)
            : base(ref hCam)
        {
            m_Init = new Init(ref m_CameraHandle);
            m_Exit = new Exit(ref m_CameraHandle);
            m_Enable = new Enable(ref m_CameraHandle);
            m_Disable = new Disable(ref m_CameraHandle);
        }

        /// <summary>
        /// Each child is built through its parameterless constructor and no handle is passed.
        /// </summary>
        public Event()
        {
            m_Init = new Init();
            m_Exit = new Exit();
            m_Enable = new Enable();
            m_Disable = new Disable();
        }

        public uEye.Init Init
        {
            get { return m_Init; }
            // Stores the replacement as given, with no null check; callers reaching Init through
            // this property then use whatever object was set.
            set { m_Init = value; }
        }

        public uEye.Exit Exit
        {
            get { return m_Exit; }
            set { m_Exit = value; }
        }

        public uEye.Enable Enable
        {
            get { return m_Enable; }
            set { m_Enable = value; }
        }

        public uEye.Disable Disable
        {
            get { return m_Disable; }
            set { m_Disable = value; }
        }
    }

    public class Init : IBaseCamera
    {
        /// <summary>
        /// Fixed event ids, each used by exactly one Init method as the third InitEvent argument;
        /// changing a number changes which native event the matching method registers.
        /// </summary>
        private const Int32 InitEventFrame = 2;
        private const Int32 InitEventTrigger = 3;
        private const Int32 InitEventSequence = 5;
        private const Int32 InitEventSteal = 6;
        private const Int32 InitEventCaptureStatus = 8;
        private const Int32 InitEventDeviceReconnected = 9;
        private const Int32 InitEventAutoWbFinished = 12;
        private const Int32 InitEventAutoAesFinished = 13;
        private const Int32 InitEventOverlayDataLost = 16;
        private const Int32 InitEventDeviceRemoved = 128;
        private const Int32 InitEventDeviceRemoval = 129;
        private const Int32 InitEventNewDevice = 130;

        /// <summary>
        /// Holds no state of its own; the methods below read the handle kept by the base.
        /// </summary>
        public Init(ref Int32 hCam)
            : base(ref hCam)
        {

        }

        public Init()
        {

        }

        /// <summary>
        /// Registers hEvent under id 2. ret starts as SUCCESS but is overwritten at once, so the
        /// result is always the native code, cast to Status even when it matches no member.
        /// </summary>
        public uEye.Defines.Status Frame(IntPtr hEvent)
        {
            Int32 ret = (Int32)Defines.Status.SUCCESS;

            ret = uEye.Interface.C.InitEvent(m_CameraHandle, hEvent, InitEventFrame);

            return (Defines.Status)ret;
        }

        /// <summary>
        /// Same pattern as Frame with id 3; hEvent is forwarded unchanged, and this wrapper makes
        /// no check for IntPtr.Zero.
        /// </summary>
        public uEye.Defines.Status Trigger(IntPtr hEvent)
        {
            Int32 ret = (Int32)Defines.Status.SUCCESS;

            ret = uEye.Interface.C.InitEvent(m_CameraHandle, hEvent, InitEventTrigger);

            return (Defines.Status)ret;
        }

        public uEye.Defines.Status Sequence(IntPtr hEvent)
        {
            Int32 ret = (Int32)Defines.Status.SUCCESS;

            ret = uEye.Interface.C.InitEvent(m_CameraHandle, hEvent, InitEventSequence);

            return (Defines.Status)ret;
        }

        public uEye.Defines.Status Steal(IntPtr hEvent)
        {
            Int32 ret = (Int32)Defines.Status.SUCCESS;

            ret = uEye.Interface.C.InitEvent(m_CameraHandle, hEvent, InitEventSteal);

            return (Defines.Status)ret;
        }

        public uEye.Defines.Status CaptureStatus(IntPtr hEvent)
        {
            Int32 ret = (Int32)Defines.Status.SUCCESS;

            ret = uEye.Interface.C.InitEvent(m_CameraHandle, hEvent, InitEventCaptureStatus);

            return (Defines.Status)ret;
        }

        public uEye.Defines.Status DeviceReconnected(IntPtr hEvent)
        {
            Int32 ret = (Int32)Defines.Status.SUCCESS;

            ret = uEye.Interface.C.InitEvent(m_CameraHandle, hEvent, InitEventDeviceReconnected);

            return (Defines.Status)ret;
        }

        public uEye.Defines.Status AWBFinished(IntPtr hEvent)
        {
            Int32 ret = (Int32)Defines.Status.SUCCESS;

            ret = uEye.Interface.C.InitEvent(m_CameraHandle, hEvent, InitEventAutoWbFinished);

            return (Defines.Status)ret;
        }

        public uEye.Defines.Status AESFinished(IntPtr hEvent)
        {
            Int32 ret = (Int32)Defines.Status.SUCCESS;

            ret = uEye.Interface.C.InitEvent(m_CameraHandle, hEvent, InitEventAutoAesFinished);

            return (Defines.Status)ret;
        }

        public uEye.Defines.Status OverlayDataLost(IntPtr hEvent)
        {
            Int32 ret = (Int32)Defines.Status.SUCCESS;

            ret = uEye.Interface.C.InitEvent(m_CameraHandle, hEvent, InitEventOverlayDataLost);

            return (Defines.Status)ret;
        }

        /// <summary>
        /// DeviceRemoved (128) and DeviceRemoval (129) use distinct ids, so picking the wrong one
        /// of these similarly named methods registers the other event.
        /// </summary>
        public uEye.Defines.Status DeviceRemoved(IntPtr hEvent)
        {
            Int32 ret = (Int32)Defines.Status.SUCCESS;

            ret = uEye.Interface.C.InitEvent(m_CameraHandle, hEvent, InitEventDeviceRemoved);

            return (Defines.Status)ret;
        }

        public uEye.Defines.Status DeviceRemoval(IntPtr hEvent)
        {
            Int32 ret = (Int32)Defines.Status.SUCCESS;

            ret = uEye.Interface.C.InitEvent(m_CameraHandle, hEvent, InitEventDeviceRemoval);

            return (Defines.Status)ret;
        }

        /// <summary>
        /// Uses id 130; like every method here, it reads m_CameraHandle at call time, so whatever
        /// value the field holds then is the one passed.
        /// </summary>
        public uEye.Defines.Status NewDevice(IntPtr hEvent)
        {
            Int32 ret = (Int32)Defines.Status.SUCCESS;

            ret = uEye.Interface.C.InitEvent(m_CameraHandle, hEvent, InitEventNewDevice);

            return (Defines.Status)ret;
        }
    }

    /// <summary>
    /// Signature for handlers that take the sender object and a WhichEventArgs.
    /// </summary>
    public delegate void WhichEventHandler(object sender, WhichEventArgs e);
}
