/*
 * Wraps black level compensation control in methods that each make one call to
 * CInterface.SetBlCompensation, which takes a command, an offset and a reserved zero. The setters
 * return the driver's result as is. The getters store the driver's return value in their ref
 * argument and report a status of 0 themselves. The two supported-query methods send the same
 * command and differ only in which bit of the answer they test. No state is kept between calls, so
 * the methods can be called in any order.
 */
namespace velraNex
{
    public class CBlackLevelCompensation
    {
        private const int IS_BLC_CMD_SET_OFFSET = 1;
        private const int IS_BLC_CMD_GET_MODE = 0x8000;
        private const int IS_BLC_CMD_GET_OFFSET = 0x8001;
        private const int IS_BLC_CMD_GET_MODE_DEFAULT = 0x8002;
        private const int IS_BLC_CMD_GET_OFFSET_DEFAULT = 0x8003;
        private const int IS_BLC_CMD_GET_SUPPORTED = 0x8004;
        /// <summary>
        /// Sent as the offset argument by every call in this class except SetOffset, the only one
        /// that supplies a real offset.
        /// </summary>
        private const int IS_BLC_OFFSET_UNDEFINED = -1;
        private const int IS_BLC_MODE_SUPPORTED = 1;
        private const int IS_BLC_OFFSET_SUPPORTED = 32;

        public CBlackLevelCompensation()
        {

        }

        /// <summary>
        /// The mode value itself is sent as the command argument, and the offset stays at
        /// IS_BLC_OFFSET_UNDEFINED. The driver's return value is passed straight back.
        /// </summary>
        public int SetMode(
            int s32Mode
            )
        {
            int nRet = 0;

            /*
            int SetBlCompensation(int nCommand,
            int nOffset,
            int reserved)
            */
            nRet = CInterface.SetBlCompensation(
                s32Mode,
                IS_BLC_OFFSET_UNDEFINED,
                0
                );

            return nRet;
        }

        public int GetMode(
            ref int s32Mode
            )
        {
            int nRet = 0;

            // Whatever SetBlCompensation returns is stored as the mode, while this method's own
            // result stays 0 in every case.
            s32Mode = CInterface.SetBlCompensation(
                IS_BLC_CMD_GET_MODE,
                IS_BLC_OFFSET_UNDEFINED,
                0
                );

            return nRet;
        }

        public int GetDefaultMode(
            ref int s32Mode
            )
        {
            int nRet = 0;

            // Works like GetMode but sends the default-mode query. The return value is the output
            // and the status is always 0.
            s32Mode = CInterface.SetBlCompensation(
                IS_BLC_CMD_GET_MODE_DEFAULT,
                IS_BLC_OFFSET_UNDEFINED,
                0
                );

            return nRet;
        }

        /// <summary>
        /// Supported when the result has flag 1 set. A combined result that includes other
        /// bits also reads as true.
        /// </summary>
        public int GetSupportedMode(
            ref bool bSupported
            )
        {
            int nRet = 0;
            int nSupport = 0;

            nSupport = CInterface.SetBlCompensation(
                IS_BLC_CMD_GET_SUPPORTED,
                IS_BLC_OFFSET_UNDEFINED,
                0
                );

            // A result of 32 alone fails this test, so offset support does not imply mode support
            // here.
            if ((nSupport & IS_BLC_MODE_SUPPORTED) == IS_BLC_MODE_SUPPORTED)
            {
                bSupported = true;
            }
            else
            {
                bSupported = false;
            }
            return nRet;
        }

        /// <summary>
        /// Sends the set-offset command with the caller's value unchanged. No comparison is made
        /// against the bounds from GetOffsetRange.
        /// </summary>
        public int SetOffset(
            int s32Offset
            )
        {
            int nRet = 0;

            /*
             * int SetBlCompensation(int nCommand,
                       int nOffset,
                       int reserved)
             * */
            nRet = CInterface.SetBlCompensation(
                IS_BLC_CMD_SET_OFFSET,
                s32Offset,
                0
                );

            return nRet;
        }

        public int GetOffset(
            ref int s32Offset
            )
        {
            int nRet = 0;

            // The current offset is the driver's return value and goes into s32Offset as is. The
            // method still returns 0.
            s32Offset = CInterface.SetBlCompensation(
                IS_BLC_CMD_GET_OFFSET,
                IS_BLC_OFFSET_UNDEFINED,
                0
                );

            return nRet;
        }

        /// <summary>
        /// Answers from constants without a driver call: s32Min is 0, s32Max is 255 and s32Inc is
        /// 0, with a status of 0 every time.
        /// </summary>
        public int GetOffsetRange(
            ref int s32Min,
            ref int s32Max,
            ref int s32Inc
            )
        {
            int nRet = 0;

            s32Min = 0;
            s32Max = 255;
            s32Inc = 0;
            nRet = 0;

            return nRet;
        }

        public int GetDefaultOffset(
            ref int s32Offset
            )
        {
            int nRet = 0;

            // The default offset comes back as the return value of the default-offset query, the
            // same way GetOffset reads the current one.
            s32Offset = CInterface.SetBlCompensation(
                IS_BLC_CMD_GET_OFFSET_DEFAULT,
                IS_BLC_OFFSET_UNDEFINED,
                0
                );

            return nRet;
        }

        /// <summary>
        /// Uses the same supported query as GetSupportedMode but tests for flag 32, so a result
        /// carrying both bits matches both.
        /// </summary>
        public int GetSupportedOffset(
            ref bool bSupported
            )
        {
            int nRet = 0;
            int nSupport = 0;

            nSupport = CInterface.SetBlCompensation(
                IS_BLC_CMD_GET_SUPPORTED,
                IS_BLC_OFFSET_UNDEFINED,
                0
                );

            // A result of 1 alone fails this test, because only bit 32 is checked.
            if ((nSupport & IS_BLC_OFFSET_SUPPORTED) == IS_BLC_OFFSET_SUPPORTED)
            {
                bSupported = true;
            }
            else
            {
                bSupported = false;
            }
            return nRet;
        }
    }
}
