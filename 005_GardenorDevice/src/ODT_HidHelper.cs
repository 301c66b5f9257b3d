using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Gardenor.Device
{
    internal class ODT_HidHelper
    {
        private const int MAX_STRING_LENGTH = 256;

        /// <summary>
        /// Opens the HID device at path. On failure the handle is left at zero.
        /// </summary>
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        internal static extern byte ODT_HID_OpenDevice(string path, ref IntPtr handle);

        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        internal static extern byte ODT_HID_CloseDevice(IntPtr handle);

        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte ODT_HID_GetSerialNumber(IntPtr handle, StringBuilder serialNumber, int capacity);

        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte ODT_HID_GetDeviceCount(byte reportId, ref int count);

        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte ODT_HID_GetDevicePath(byte reportId, int index, StringBuilder path, int capacity);

        /// <summary>
        /// The serial number string of the opened device. A handle that is not open (zero after a
        /// failed open) has no serial number, so the result is empty.
        /// </summary>
        internal static string GetDeviceSerialNumber(IntPtr handle)
        {
            StringBuilder serialNumber = new StringBuilder(MAX_STRING_LENGTH);
            if (ODT_HID_GetSerialNumber(handle, serialNumber, serialNumber.Capacity) == 0)
            {
                return string.Empty;
            }
            return serialNumber.ToString();
        }

        /// <summary>
        /// Lists the paths of the present devices that have the interface of the given report.
        /// </summary>
        internal static void EnumDevice_Control(out string[] devicePaths, ODT_ReportID reportId)
        {
            int count = 0;
            if (ODT_HID_GetDeviceCount((byte)reportId, ref count) == 0)
            {
                throw new BriteriaProtocolException("ODT_HID_GetDeviceCount Error.");
            }
            devicePaths = new string[count];
            for (int i = 0; i < count; i++)
            {
                StringBuilder path = new StringBuilder(MAX_STRING_LENGTH);
                if (ODT_HID_GetDevicePath((byte)reportId, i, path, path.Capacity) == 0)
                {
                    throw new BriteriaProtocolException("ODT_HID_GetDevicePath Error.");
                }
                devicePaths[i] = path.ToString();
            }
        }
    }
}
