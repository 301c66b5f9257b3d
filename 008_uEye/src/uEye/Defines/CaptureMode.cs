/*
 * Capture modes as single bits, grouped by nibble: plain capture, software trigger, hardware
 * trigger.
 */
using System;

namespace uEye.Defines
{
    public enum CaptureMode : int
    { 
        Freerun =           0x0001,
        Single =            0x0002,
        TriggerSoftwareSingle =   0x0010,
        TriggerSoftwareContinuous =   0x0020,
        TriggerHardwareSingle =   0x0100,
        TriggerHardwareContinuous =   0x0200
    }
}
