/*
 * Sets and reads the scene preset through CInterface.ScenePreset, passing a command, a pointer to
 * a 4-byte unsigned value and its size. Set takes the address of its by-value parameter. The
 * getters pin their ref arguments so the driver writes into them directly. No state is kept
 * between calls.
 */
namespace velraNex
{
    using System.Runtime.InteropServices;

    public class CScenePreset
    {
        private const uint IS_SCENE_PRESET_CMD_GET_SUPPORTED = 1;
        private const uint IS_SCENE_PRESET_CMD_SET = 2;
        private const uint IS_SCENE_PRESET_CMD_GET = 3;
        private const uint IS_SCENE_PRESET_CMD_GET_DEFAULT = 4;

        public CScenePreset()
        {

        }

        public int Set(
            uint u32Mode
            )
        {
            int nRet = 0;
            uint cmd = IS_SCENE_PRESET_CMD_SET;

            unsafe
            {
                // u32Mode is a copy local to this method, so its address is stable and needs no
                // fixed block.
                nRet = CInterface.ScenePreset(
                    cmd,
                    &u32Mode,
                    (uint)Marshal.SizeOf(u32Mode)
                    );
            }
            return nRet;
        }

        public int Get(
            ref uint u32Mode
            )
        {
            int nRet = 0;
            uint cmd = IS_SCENE_PRESET_CMD_GET;
            unsafe
            {

                // Pinned because a ref argument may point into a movable object. The method does
                // not reset the value first.
                fixed (uint* ptr_u32Mode = &u32Mode)
                {
                    nRet = CInterface.ScenePreset(
                        cmd,
                        ptr_u32Mode,
                        (uint)Marshal.SizeOf(u32Mode)
                        );
                }

            }
            return nRet;
        }

        public int GetDefault(
            ref uint u32Mode
            )
        {
            int nRet = 0;
            uint cmd = IS_SCENE_PRESET_CMD_GET_DEFAULT;
            unsafe
            {
                // Same pinned write as Get, but with the default-preset command.
                fixed (uint* ptr_u32Mode = &u32Mode)
                {
                    nRet = CInterface.ScenePreset(
                        cmd,
                        ptr_u32Mode,
                        (uint)Marshal.SizeOf(u32Mode)
                        );
                }

            }
            return nRet;
        }

        public int GetSupported(
            ref uint u32Mode
            )
        {
            int nRet = 0;
            uint cmd = IS_SCENE_PRESET_CMD_GET_SUPPORTED;

            unsafe
            {

                // Receives the supported presets as a raw unsigned value. No bit is tested here,
                // so the caller reads it.
                fixed (uint* ptr_u32Mode = &u32Mode)
                {
                    nRet = CInterface.ScenePreset(
                        cmd,
                        ptr_u32Mode,
                        (uint)Marshal.SizeOf(u32Mode)
                        );
                }


            }

            return nRet;
        }



    }
}
