/*
 * Reads and sets the sharpness level through CInterface.Sharpness, passing a 4-byte value by
 * pointer with its size. Set and the value getters exchange a uint, while GetSupported turns an
 * int answer into a bool. No state is kept, so the calls can come in any order.
 */
namespace velraNex
{
    using System.Runtime.InteropServices;

    public class CSharpness
    {
        private const uint IS_SHARPNESS_CMD_GET_SUPPORTED = 0;
        private const uint IS_SHARPNESS_CMD_GET = 1;
        private const uint IS_SHARPNESS_CMD_GET_DEFAULT = 5;
        private const uint IS_SHARPNESS_CMD_SET = 6;

        public CSharpness()
        {

        }

        public int Set(
            uint u32Value
            )
        {
            int nRet = 0;
            uint Cmd = IS_SHARPNESS_CMD_SET;
            unsafe
            {
                // The by-value parameter is a local, so its address goes to the driver without
                // pinning.
                nRet = CInterface.Sharpness(
                    Cmd,
                    &u32Value,
                    (uint)Marshal.SizeOf(u32Value)
                    );
            }
            return nRet;
        }

        public int Get(
            ref uint u32Value
            )
        {
            int nRet = 0;
            uint Cmd = IS_SHARPNESS_CMD_GET;
            unsafe
            {

                // Pinned so the driver can write the current level into the caller's variable.
                fixed (uint* ptr_u32Value = &u32Value)
                {
                    nRet = CInterface.Sharpness(
                        Cmd,
                        ptr_u32Value,
                        (uint)Marshal.SizeOf(u32Value)
                        );
                }
            }
            return nRet;
        }

        public int GetDefault(
            ref uint u32DefValue
            )
        {
            int nRet = 0;
            uint Cmd = IS_SHARPNESS_CMD_GET_DEFAULT;
            unsafe
            {

                // Pinned in the same way for the default level. The value is not reset before the
                // call.
                fixed (uint* ptr_u32DefValue = &u32DefValue)
                {
                    nRet = CInterface.Sharpness(
                        Cmd,
                        ptr_u32DefValue,
                        (uint)Marshal.SizeOf(u32DefValue)
                        );
                }

            }
            return nRet;
        }

        public int GetSupported(
            ref bool b32Supported
            )
        {
            int nRet = 0;
            uint Cmd = IS_SHARPNESS_CMD_GET_SUPPORTED;
            int nSupport = 0;
            unsafe
            {
                nRet = CInterface.Sharpness(
                    Cmd,
                    &nSupport,
                    (uint)Marshal.SizeOf(nSupport)
                    );
            }
            if (nRet == CInterface.IS_SUCCESS)
            {
                // An exact comparison with 1, not the bit test used in CZoom.GetSupported.
                // b32Supported stays unchanged on failure.
                if (nSupport == 1)
                {
                    b32Supported = true;
                }
                else
                {
                    b32Supported = false;
                }
            }

            return nRet;
        }
    }
}
