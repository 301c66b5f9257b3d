/*
 * Turns on individual camera event notifications. Each method sends m_CameraHandle from
 * IBaseCamera and one Defines.Event.Event code to Interface.C.EnableEvent, and returns the native
 * result cast to Defines.Status. Nothing is checked or retried, and one call affects only the
 * event it names. The method set matches Disable and Exit, which undo or close the same events.
 */
using System;

namespace uEye
{
    public class Enable : IBaseCamera
    {

        /// <summary>
        /// Forwards the handle by reference to the IBaseCamera constructor; all methods use the
        /// resulting m_CameraHandle.
        /// </summary>
        public Enable(ref Int32 hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        /// Adds nothing beyond the IBaseCamera parameterless constructor.
        /// </summary>
        public Enable()
        {
        }

        /// <summary>
        /// Enables the FRAME event; the remaining methods differ from this one only in the event
        /// code passed.
        /// </summary>
        public Defines.Status Frame()
        {
            // The initial SUCCESS value never survives, because the native call's result always
            // replaces it.
            int s32Status = (int)Defines.Status.SUCCESS;
            s32Status = Interface.C.EnableEvent(m_CameraHandle, (int)Defines.Event.Event.FRAME);
            // The cast does not validate; any integer from the native call becomes a
            // Defines.Status value as is.
            return (Defines.Status)s32Status;
        }

        public Defines.Status Trigger()
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            s32Status = Interface.C.EnableEvent(m_CameraHandle, (int)Defines.Event.Event.TRIGGER);
            return (Defines.Status)s32Status;
        }

        public Defines.Status Sequence()
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            s32Status = Interface.C.EnableEvent(m_CameraHandle, (int)Defines.Event.Event.SEQUENCE);
            return (Defines.Status)s32Status;
        }

        public Defines.Status Steal()
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            s32Status = Interface.C.EnableEvent(m_CameraHandle, (int)Defines.Event.Event.STEAL);
            return (Defines.Status)s32Status;
        }

        public Defines.Status CaptureStatus()
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            s32Status = Interface.C.EnableEvent(m_CameraHandle, (int)Defines.Event.Event.CAPTURE_STATUS);
            return (Defines.Status)s32Status;
        }

        public Defines.Status DeviceReconnected()
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            s32Status = Interface.C.EnableEvent(m_CameraHandle, (int)Defines.Event.Event.DEVICE_RECONNECTED);
            return (Defines.Status)s32Status;
        }

        /// <summary>
        /// Enables the AUTOWHITEBALANCE_FINISHED event.
        /// </summary>
        public Defines.Status AWBFinished()
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            s32Status = Interface.C.EnableEvent(m_CameraHandle, (int)Defines.Event.Event.AUTOWHITEBALANCE_FINISHED);
            return (Defines.Status)s32Status;
        }

        /// <summary>
        /// Enables the AUTOBRIGHTNESS_FINISHED event.
        /// </summary>
        public Defines.Status AESFinished()
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            s32Status = Interface.C.EnableEvent(m_CameraHandle, (int)Defines.Event.Event.AUTOBRIGHTNESS_FINISHED);
            return (Defines.Status)s32Status;
        }

        public Defines.Status OverlayDataLost()
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            s32Status = Interface.C.EnableEvent(m_CameraHandle, (int)Defines.Event.Event.OVERLAY_DATA_LOST);
            return (Defines.Status)s32Status;
        }

        /// <summary>
        /// Enables DEVICE_REMOVED, which is a different code from DEVICE_REMOVAL in the next
        /// method.
        /// </summary>
        public Defines.Status DeviceRemoved()
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            s32Status = Interface.C.EnableEvent(m_CameraHandle, (int)Defines.Event.Event.DEVICE_REMOVED);
            return (Defines.Status)s32Status;
        }

        public Defines.Status DeviceRemoval()
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            s32Status = Interface.C.EnableEvent(m_CameraHandle, (int)Defines.Event.Event.DEVICE_REMOVAL);
            return (Defines.Status)s32Status;
        }

        /// <summary>
        /// Enables the NEW_DEVICE event; like every method here, it returns the native status
        /// unchanged.
        /// </summary>
        public Defines.Status NewDevice()
        {
            int s32Status = (int)Defines.Status.SUCCESS;
            s32Status = Interface.C.EnableEvent(m_CameraHandle, (int)Defines.Event.Event.NEW_DEVICE);
            return (Defines.Status)s32Status;
        }

    }
}
