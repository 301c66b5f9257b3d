namespace Gardenor.Device
{
    /// <summary>
    /// Address of a board on the frame. The master board answers at 128; the camera boards use
    /// the slave ids reported by the master, which are cast to this type as they come.
    /// </summary>
    public enum DeviceID : byte
    {
        /// <summary>
        /// The master (control) board.
        /// </summary>
        DeviceCcb = 128,
        /// <summary>
        /// The master board under its product name; same address as DeviceCcb.
        /// </summary>
        AzukiM = 128,
    }

    /// <summary>
    /// Working mode of a board.
    /// </summary>
    public enum DeviceMode : byte
    {
        /// <summary>
        /// Normal working mode.
        /// </summary>
        On = 0x00,
        /// <summary>
        /// PC tool mode: the board is driven by a tool on the host.
        /// </summary>
        OtherMasterMode = 0x01,
    }

    /// <summary>
    /// Mode of the touch driver on the master board, as a raw byte.
    /// </summary>
    public enum DriverMode : byte
    {
    }

    /// <summary>
    /// Input mode of the touch driver on the master board, as a raw byte.
    /// </summary>
    public enum DriverInputMode : byte
    {
    }

    /// <summary>
    /// Kind of a device plug notification, as the native layer reports it.
    /// </summary>
    public enum DeviceNotificationType : int
    {
        /// <summary>
        /// A device was plugged in.
        /// </summary>
        DeviceArrival = 0,
        /// <summary>
        /// A device was removed.
        /// </summary>
        DeviceRemoval = 1,
    }

    /// <summary>
    /// HID report ids of the frame. The feature report carries the command protocol; the input
    /// reports carry the monitor streams, with the id in the first byte of each report.
    /// </summary>
    public enum ODT_ReportID : byte
    {
        ReportID_Touch = 0x01,
        ReportID_VirtualKey = 0x02,
        ReportID_Rawpoint = 0x03,
        ReportID_Rawdata = 0x04,
        ReportID_Feature = 0x05,
    }
}
