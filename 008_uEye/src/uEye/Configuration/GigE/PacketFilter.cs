using System;

namespace uEye.Configuration.GigE
{
    using Convert = System.Convert;
    /// <summary>
    /// Thin wrapper over the native adapter packet-filter call; the adapter is chosen by index, not
    /// by camera.
    /// </summary>
    public static class PacketFilter
    {
        /// <summary>
		/// Sets the packet filter settings of the specified network adapter.
		/// </summary>
		/// <param name="s32AdapterId">Index number of the network adapter.</param>
		/// <param name="u32Filter">Packet filter setting</param>
        /// <returns>Error code.</returns>
        public static Defines.Status Set(Int32 s32AdapterId, uint u32Filter)
        {
            int nRet = 0;
            nRet = uEye.Interface.C.SetPacketFilter(s32AdapterId, u32Filter);

            return (Defines.Status)nRet;
        }

        /// <summary>
		/// Sets the packet filter settings of the specified network adapter.
		/// </summary>
		/// <param name="s32AdapterId">Index number of the network adapter.</param>
		/// <param name="filter">Packet filter setting</param>
        /// <returns>Error code.</returns>
        public static Defines.Status Set(Int32 s32AdapterId, Defines.PacketFilter filter)
        {
            // The enum is converted to uint with Convert, which throws for negative values.
            return Set(s32AdapterId, Convert.ToUInt32(filter));
        }
}
}
