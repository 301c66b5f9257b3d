/*
 * Switches image stabilization on and off and reads its state and support through
 * CInterface.ImageStabilization. Each call passes a command and a 4-byte integer. The getters turn
 * the integer into a bool only when the call succeeds, and only exactly 1 counts as true.
 */
namespace velraNex
{
    using System.Runtime.InteropServices;

    public class CImageStabilization
    {
        private const uint IS_IMAGE_STABILIZATION_CMD_IS_SUPPORTED = 0;
        private const uint IS_IMAGE_STABILIZATION_CMD_DISABLE = 1;
        private const uint IS_IMAGE_STABILIZATION_CMD_ENABLE = 2;
        private const uint IS_IMAGE_STABILIZATION_CMD_GET_ENABLE = 3;

        public CImageStabilization()
        {

        }

        public int SetEnable(
            bool bEnable
            )
        {
            int nRet = 0;
            // SetEnable sends this zeroed integer as the parameter. The command alone carries the
            // on/off choice.
            int Value = 0;
            uint cmd = 0;

            if (bEnable)
                cmd = IS_IMAGE_STABILIZATION_CMD_ENABLE;
            else
                cmd = IS_IMAGE_STABILIZATION_CMD_DISABLE;

            unsafe
            {
                // Value is a local, so its address goes to the driver without pinning.
                nRet = CInterface.ImageStabilization(
                   cmd,
                   &Value,
                   (uint)Marshal.SizeOf(Value)
                   );
            }

            return nRet;
        }

        public int GetEnable(
            ref bool bEnable
            )
        {
            int nRet = 0;
            uint cmd = IS_IMAGE_STABILIZATION_CMD_GET_ENABLE;
            int Value = 0;

            unsafe
            {
                nRet = CInterface.ImageStabilization(
                    cmd,
                    &Value,
                    (uint)Marshal.SizeOf(Value)
                    );
            }
            if (nRet == CInterface.IS_SUCCESS)
            {
                // Exactly 1 means enabled and any other value reads false. On failure bEnable is
                // left unchanged.
                if (Value == 1)
                {
                    bEnable = true;
                }
                else
                {
                    bEnable = false;
                }
            }

            return nRet;
        }

        public int GetSupported(
            ref bool bSupported
            )
        {
            int nRet = 0;
            uint cmd = IS_IMAGE_STABILIZATION_CMD_IS_SUPPORTED;
            int Value = 0;

            unsafe
            {
                nRet = CInterface.ImageStabilization(
                    cmd,
                    &Value,
                    (uint)Marshal.SizeOf(Value)
                    );
            }

            if (nRet == CInterface.IS_SUCCESS)
            {
                // Same rule for support: 1 is true and anything else is false. Nothing is written
                // on failure.
                if (Value == 1)
                {
                    bSupported = true;
                }
                else
                {
                    bSupported = false;
                }
            }

            return nRet;
        }
    }
}
