/*
 * Typed event numbers, each set to the SET_ constant of the same event in Interface.DEFINES.EVENT.
 */
namespace uEye.Defines.Event
{
    /// <summary>
    /// Event numbers for the event calls; values as in Interface.DEFINES.EVENT.
    /// </summary>
    public enum Event : int
    {
        FRAME = Interface.DEFINES.EVENT.SET_FRAME,
        /// <summary>
        /// TRIGGER maps to SET_EXTTRIG.
        /// </summary>
        TRIGGER = Interface.DEFINES.EVENT.SET_EXTTRIG,
        SEQUENCE = Interface.DEFINES.EVENT.SET_SEQ,
        STEAL = Interface.DEFINES.EVENT.SET_STEAL,
        CAPTURE_STATUS = Interface.DEFINES.EVENT.SET_CAPTURE_STATUS,
        DEVICE_RECONNECTED = Interface.DEFINES.EVENT.SET_DEVICE_RECONNECTED,
        AUTOWHITEBALANCE_FINISHED = Interface.DEFINES.EVENT.SET_WB_FINISHED,
        AUTOBRIGHTNESS_FINISHED = Interface.DEFINES.EVENT.SET_AUTOBRIGHTNESS_FINISHED,
        OVERLAY_DATA_LOST = Interface.DEFINES.EVENT.SET_OVERLAY_DATA_LOST,
        /// <summary>
        /// DEVICE_REMOVED maps to SET_REMOVE and DEVICE_REMOVAL maps to SET_REMOVAL, two distinct
        /// codes.
        /// </summary>
        DEVICE_REMOVED = Interface.DEFINES.EVENT.SET_REMOVE,
        DEVICE_REMOVAL = Interface.DEFINES.EVENT.SET_REMOVAL,
        NEW_DEVICE = Interface.DEFINES.EVENT.SET_NEW_DEVICE
    }
}
