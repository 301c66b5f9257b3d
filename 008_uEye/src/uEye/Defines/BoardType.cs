namespace uEye.Defines
{
    public enum BoardType : int
    {
        /// <summary>
        /// The numbers are not contiguous, and several names share one value, so a reverse lookup
        /// from a value may return any of those names.
        /// </summary>
        FALCON = 1,
        EAGLE = 2,
        FALCON2 = 3,
        FALCON_PLUS = 7,
        FALCON_QUATTRO = 9,
        FALCON_DUO = 10,
        EAGLE_QUATTRO = 11,
        EAGLE_DUO = 12,
        /// <summary>
        /// Usb and Eth are family base values; models in each family take values from the base
        /// upward.
        /// </summary>
        Usb = 64,
        Usb_SE = 64,    //!< uEye SE
        Usb_RE = 64,    //!< uEye RE
        Usb_ME = 65,    //!< uEye ME
        Usb_LE =		66,	     //!< uEye LE
        Usb_XS =		67,	     //!< uEye XS
        Eth = 128,
        Eth_HE = 128,    //!< uEye HE
        Eth_SE = 129,    //!< uEye SE
        Eth_RE = 129,    //!< uEye RE
        Eth_CP = 132	   //!< uEye CP    
    }
}
