namespace uEye.Defines
{
    /// <summary>
    /// In Network environments where uEye Cameras are mixed with non uEye capable devices the capability to block 'ue_datastream' packages may come in handy in order to let pass without any latency. To do so, set the filter to 'BlockUEGET'
    /// </summary>
    public enum PacketFilter : int
    {
        /// <summary>
        /// Pass all incoming packages not regarding the filter options.
        /// </summary>
        PassAll = 0x00000000,
        /// <summary>
        /// Block 'ue_datastream' packages.
        /// </summary>
        BlockUEGET = 0x00000001,
        /// <summary>
        /// Block all incoming packages.
        /// </summary>
        BlockAll = 0x00000002
    }
}
