using System.Runtime.InteropServices;

namespace Gardenor.Device
{
    internal class ODT_NotifyHelper
    {
        /// <summary>
        /// Registers a managed callback with the native library. The delegate passed in must stay
        /// referenced until the matching unregister call, or the garbage collector can free it
        /// while native code still calls it.
        /// </summary>
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        internal static extern byte BriteriaRegisterMonitorNotification(BriteriaMonitorNotificationCallback callback);

        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        internal static extern byte BriteriaUnRegisterMonitorNotification();

        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        internal static extern byte BriteriaRegisterDeviceNotification(BriteriaDeviceNotificationCallback callback);

        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        internal static extern byte BriteriaUnRegisterDeviceNotification();
    }

    public static class TouchStatus
    {
        /// <summary>
        /// Data are valid. This might be clear due to a failed connection to a PEN/FINGER,
        /// so make sure always check IsValid first.
        /// </summary>
        public static readonly byte IsValidFlag = 0b0100;

        /// <summary>
        /// PEN/FINGER is on working.
        /// <para />Both IsInRange and IsTouch is false means it's on initial mode waiting for connection.
        /// <para />IsInRange is true and IsTouch is false means it's on lift off from the device.
        /// <para />IsInRange is true and IsTouch is true means it's on pressing on the device.
        /// </summary>
        public static readonly byte IsInRangeFlag = 0b0010;

        /// <summary>
        /// PEN/FINGER is pressing on the device.
        /// </summary>
        public static readonly byte IsTouchFlag = 0b0001;

        public static readonly byte Touch_Status_None = 0;
        /// <summary>
        /// Valid, in range and touching combine to 0b0111, the only pattern that means pressing
        /// down.
        /// </summary>
        public static readonly byte Touch_Status_Down = (byte)(IsValidFlag | IsInRangeFlag | IsTouchFlag);
        /// <summary>
        /// Only the valid bit, 0b0100, is set: the reading is valid but neither in range nor
        /// touching.
        /// </summary>
        public static readonly byte Touch_Status_Up = IsValidFlag;
    }
}
