/*
 * Gives the flash commands of the IO call typed names, each an int cast of the matching
 * Interface.DEFINES.IO constant, so a caller passes an enum member where the call expects a plain
 * integer command.
 */
namespace uEye.Defines
{
    /// <summary>
    /// Flash commands of the IO call; values as in Interface.DEFINES.IO.
    /// </summary>
    public enum uEyeIOCommand : int
    {
        IO_CMD_FLASH_GET_GLOBAL_PARAMS = (int)Interface.DEFINES.IO.FLASH_GET_GLOBAL_PARAMS,
        IO_CMD_FLASH_APPLY_GLOBAL_PARAMS = (int)Interface.DEFINES.IO.FLASH_APPLY_GLOBAL_PARAMS,
        IO_CMD_FLASH_GET_SUPPORTED_GPIOS = (int)Interface.DEFINES.IO.FLASH_GET_SUPPORTED_GPIOS,
        /// <summary>
        /// Minimum, maximum and increment are separate commands, so reading a full range takes
        /// three queries.
        /// </summary>
        IO_CMD_FLASH_GET_PARAMS_MIN = (int)Interface.DEFINES.IO.FLASH_GET_PARAMS_MIN,
        IO_CMD_FLASH_GET_PARAMS_MAX = (int)Interface.DEFINES.IO.FLASH_GET_PARAMS_MAX,
        IO_CMD_FLASH_GET_PARAMS_INC = (int)Interface.DEFINES.IO.FLASH_GET_PARAMS_INC,
        IO_CMD_FLASH_GET_PARAMS = (int)Interface.DEFINES.IO.FLASH_GET_PARAMS,
        IO_CMD_FLASH_SET_PARAMS = (int)Interface.DEFINES.IO.FLASH_SET_PARAMS,
        IO_CMD_FLASH_GET_MODE = (int)Interface.DEFINES.IO.FLASH_GET_MODE,
        IO_CMD_FLASH_SET_MODE = (int)Interface.DEFINES.IO.FLASH_SET_MODE
    }
}
