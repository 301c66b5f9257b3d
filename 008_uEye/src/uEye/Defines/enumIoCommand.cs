/*
 * Typed IO commands, each cast to int from Interface.DEFINES.IO and named with an IO_CMD_ prefix.
 */
namespace uEye.Defines
{
    /// <summary>
    /// GPIO and LED commands of the IO call; values as in Interface.DEFINES.IO.
    /// </summary>
    public enum enumIoCommand : int
    {
        IO_CMD_GPIOS_GET_SUPPORTED = (int)Interface.DEFINES.IO.GPIOS_GET_SUPPORTED,
        IO_CMD_GPIOS_GET_SUPPORTED_INPUTS = (int)Interface.DEFINES.IO.GPIOS_GET_SUPPORTED_INPUTS,
        IO_CMD_GPIOS_GET_SUPPORTED_OUTPUTS = (int)Interface.DEFINES.IO.GPIOS_GET_SUPPORTED_OUTPUTS,
        /// <summary>
        /// Direction and state each have a Get and a Set command for the GPIOs.
        /// </summary>
        IO_CMD_GPIOS_GET_DIRECTION = (int)Interface.DEFINES.IO.GPIOS_GET_DIRECTION,
        IO_CMD_GPIOS_SET_DIRECTION = (int)Interface.DEFINES.IO.GPIOS_SET_DIRECTION,
        IO_CMD_GPIOS_GET_STATE = (int)Interface.DEFINES.IO.GPIOS_GET_STATE,
        IO_CMD_GPIOS_SET_STATE = (int)Interface.DEFINES.IO.GPIOS_SET_STATE,
        IO_CMD_LED_GET_STATE = (int)Interface.DEFINES.IO.LED_GET_STATE,
        IO_CMD_LED_SET_STATE = (int)Interface.DEFINES.IO.LED_SET_STATE,
        /// <summary>
        /// LEDs can also be toggled; the toggle payload is enumIoLED.
        /// </summary>
        IO_CMD_LED_TOGGLE_STATE = (int)Interface.DEFINES.IO.LED_TOGGLE_STATE
    }
}
