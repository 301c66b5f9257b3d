namespace uEye.Defines
{
    public enum CameraType : int
    {
        /// <summary>
        /// Each value is tied to BoardType, so changing a BoardType value changes the matching
        /// camera type too.
        /// </summary>
        UEYE_USB = (int)BoardType.Usb,
        UEYE_USB_SE = (int)BoardType.Usb_SE,    //!< uEye SE USB
        UEYE_USB_RE = (int)BoardType.Usb_RE,    //!< uEye RE USB
        UEYE_USB_ME = (int)BoardType.Usb_ME,    //!< uEye ME USB
        UEYE_USB_LE = (int)BoardType.Usb_LE,    //!< uEye LE USB
        UEYE_ETH = (int)BoardType.Eth,
        UEYE_ETH_HE = (int)BoardType.Eth_HE,    //!< uEye HE GigE
        UEYE_ETH_SE = (int)BoardType.Eth_SE,    //!< uEye SE GigE
        UEYE_ETH_RE = (int)BoardType.Eth_RE,    //!< uEye RE GigE
        UEYE_ETH_CP = (int)BoardType.Eth_CP	  //!< uEye CP GigE
    }
}
