using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Gardenor.Device
{
    /// <summary>
    /// Receives the input reports of one opened device through the native monitor notification
    /// and hands each report (report id first) to the subscribers of its kind. Created on Open,
    /// disposed on Close.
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
        private bool disposed;

        public CallbackManager(IntPtr handle)
        {
            this.handle = handle;
            this.callbacks = new Dictionary<CallbackType, Action<byte[]>>();
            this.monitorCallback = this.OnMonitorNotification;
            ODT_NotifyHelper.BriteriaRegisterMonitorNotification(this.monitorCallback);
        }

        public void AddCallback(CallbackType type, Action<byte[]> callback)
        {
            lock (this.callbacks)
            {
                Action<byte[]> current;
                this.callbacks.TryGetValue(type, out current);
                this.callbacks[type] = current + callback;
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
            if (!this.disposed)
            {
                this.disposed = true;
                ODT_NotifyHelper.BriteriaUnRegisterMonitorNotification();
                lock (this.callbacks)
                {
                    this.callbacks.Clear();
                }
            }
        }
    }
}
