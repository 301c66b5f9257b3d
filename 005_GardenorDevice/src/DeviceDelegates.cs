using System;

namespace Gardenor.Device
{
    /// <summary>
    /// Progress of a multi-step transfer: current step out of max.
    /// </summary>
    public delegate void ProcessStatusHandler(int current, int max);

    /// <summary>
    /// Managed form of a plug notification: its kind and the device path.
    /// </summary>
    public delegate void DeviceNotifyCallback(DeviceNotificationType type, string path);

    /// <summary>
    /// Native form of a plug notification. path points to a zero-terminated string owned by the
    /// native side for the duration of the call.
    /// </summary>
    public delegate void BriteriaDeviceNotificationCallback(int type, IntPtr path);

    /// <summary>
    /// Native form of a monitor notification: one input report read from the opened device
    /// handle. report points to length bytes, the report id first, owned by the native side for
    /// the duration of the call.
    /// </summary>
    public delegate void BriteriaMonitorNotificationCallback(IntPtr handle, IntPtr report, int length);
}
