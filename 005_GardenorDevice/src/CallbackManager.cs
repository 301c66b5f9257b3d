using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Gardenor.Device
{
    /// <summary>
    /// Receives the input reports of one opened device through the native monitor notification
    /// and hands each report (report id first) to the subscribers of its kind. Created on Open,
    /// disposed on Close. The notification is registered when the first subscriber arrives, so a
    /// device opened only for commands starts no stream.
    /// </summary>
    internal sealed class CallbackManager : IDisposable
    {
        internal enum CallbackType
        {
            Rawdata,
            Rawpoint,
            Touch,
            VirtualKey
        }

        private readonly IntPtr handle;
        /// <summary>
        /// The native side keeps only a function pointer, so the delegate is held here until the
        /// notification is unregistered.
        /// </summary>
        private readonly BriteriaMonitorNotificationCallback monitorCallback;
        private readonly Dictionary<CallbackType, Action<byte[]>> callbacks;
        private bool registered;
        private bool disposed;

        public CallbackManager(IntPtr handle)
        {
            this.handle = handle;
            this.callbacks = new Dictionary<CallbackType, Action<byte[]>>();
            this.monitorCallback = this.OnMonitorNotification;
        }

        public void AddCallback(CallbackType type, Action<byte[]> callback)
        {
            lock (this.callbacks)
            {
                Action<byte[]> current;
                this.callbacks.TryGetValue(type, out current);
                this.callbacks[type] = current + callback;
                if (!this.registered && !this.disposed)
                {
                    this.registered = true;
                    ODT_NotifyHelper.BriteriaRegisterMonitorNotification(this.monitorCallback);
                }
            }
        }

        public void RemoveCallback(CallbackType type, Action<byte[]> callback)
        {
            lock (this.callbacks)
            {
                Action<byte[]> current;
                if (this.callbacks.TryGetValue(type, out current))
                {
                    this.callbacks[type] = current - callback;
                }
            }
        }

        /// <summary>
        /// Runs on the native reading thread. Reports of other handles are left to their own
        /// managers.
        /// </summary>
        private void OnMonitorNotification(IntPtr handle, IntPtr report, int length)
        {
            if (handle != this.handle || report == IntPtr.Zero || length <= 0)
            {
                return;
            }
            byte[] data = new byte[length];
            Marshal.Copy(report, data, 0, length);
            CallbackType type;
            switch ((ODT_ReportID)data[0])
            {
                case ODT_ReportID.ReportID_Rawdata:
                    type = CallbackType.Rawdata;
                    break;
                case ODT_ReportID.ReportID_Rawpoint:
                    type = CallbackType.Rawpoint;
                    break;
                case ODT_ReportID.ReportID_Touch:
                    type = CallbackType.Touch;
                    break;
                case ODT_ReportID.ReportID_VirtualKey:
                    type = CallbackType.VirtualKey;
                    break;
                default:
                    return;
            }
            Action<byte[]> callback;
            lock (this.callbacks)
            {
                this.callbacks.TryGetValue(type, out callback);
            }
            if (callback != null)
            {
                callback(data);
            }
        }

        /// <summary>
        /// Unregisters the notification; the native side stops calling before this returns.
        /// </summary>
        public void Dispose()
        {
            bool unregister;
            lock (this.callbacks)
            {
                unregister = this.registered && !this.disposed;
                this.disposed = true;
                this.callbacks.Clear();
            }
            // Outside the lock: the native side waits for a report being delivered, whose
            // dispatch takes the lock.
            if (unregister)
            {
                ODT_NotifyHelper.BriteriaUnRegisterMonitorNotification();
            }
        }
    }
}
