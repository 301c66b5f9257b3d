/*
 * Reads and writes flash settings through one native entry point, CInterface.IO, which takes a
 * command from DEFINES.IO_FLASH_CMD, a pointer to a buffer and that buffer's byte size. Single
 * values travel in a 4-byte UInt32 buffer, while delay and duration travel together in a
 * DEFINES.IO_FLASH_PARAMS struct. The struct-based getters copy results out only when the call
 * returns DEFINES.IS_SUCCESS. Every method hands back the native status, and nothing is kept
 * between calls.
 */
using System;
using System.Runtime.InteropServices;

namespace velraNex
{
    public class CFlash
    {
        public CFlash()
        {
        }

        public int SetMode(UInt32 u32Value)
        {
            int ret = 0;
            unsafe
            {
                // u32Value is a by-value copy on the stack, so its address needs no pinning; the
                // size sent is 4 bytes, the size of a UInt32.
                ret = CInterface.IO((UInt32)DEFINES.IO_FLASH_CMD.IO_FLASH_CMD_SET_MODE,
                                            (void*)&u32Value, (UInt32)Marshal.SizeOf(u32Value));
            }

            return ret;
        }

        public int GetMode(ref UInt32 u32Value)
        {
            int ret = 0;
            unsafe
            {
                // The ref argument may live inside a heap object, so it is pinned while native
                // code writes the mode straight into the caller's variable.
                fixed (UInt32* m = &u32Value)                {
                    ret = CInterface.IO((UInt32)DEFINES.IO_FLASH_CMD.IO_FLASH_CMD_GET_MODE,
                                                (void*)m, (UInt32)Marshal.SizeOf(u32Value));
                }
            }

            return ret;
        }
        public int SetParams(UInt32 u32Delay, UInt32 u32Duration)
        {
            int ret = 0;
            DEFINES.IO_FLASH_PARAMS m;
            m.u32Delay = u32Delay;
            m.u32Duration = u32Duration;
            unsafe
            {
                ret = CInterface.IO((UInt32)DEFINES.IO_FLASH_CMD.IO_FLASH_CMD_SET_PARAMS,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
            }
            
            return ret;
        }

        public int GetParams(ref UInt32 u32Delay, ref UInt32 u32Duration)
        {
            int ret = 0;
            DEFINES.IO_FLASH_PARAMS m;
            unsafe
            {
                // Native code fills the local struct; the caller's two variables are changed only
                // when the status is IS_SUCCESS, otherwise they keep what was passed in.
                ret = CInterface.IO((UInt32)DEFINES.IO_FLASH_CMD.IO_FLASH_CMD_GET_PARAMS,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
                if (ret == DEFINES.IS_SUCCESS)
                {
                    u32Delay = m.u32Delay;
                    u32Duration = m.u32Duration;
                }
                else
                    return ret;
            }
            return ret;
        }

        /// <summary>
        /// Builds the delay range from three separate queries, MIN then MAX then INC, which reuse
        /// one struct and keep only its u32Delay field. The first failing query ends the method
        /// with its status, so later out values keep what the caller passed in; for example, a
        /// failing MAX call leaves u32Min set and u32Max and u32Inc unchanged.
        /// </summary>
        public int GetDelayRange(ref UInt32 u32Min, ref UInt32 u32Max, ref UInt32 u32Inc)
        {
            int ret = 0;
            DEFINES.IO_FLASH_PARAMS m;
            unsafe
            {
                ret = CInterface.IO((UInt32)DEFINES.IO_FLASH_CMD.IO_FLASH_CMD_GET_PARAMS_MIN,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
                if (ret == DEFINES.IS_SUCCESS)
                {
                    u32Min = m.u32Delay;
                }
                else
                    return ret;
                ret = CInterface.IO((UInt32)DEFINES.IO_FLASH_CMD.IO_FLASH_CMD_GET_PARAMS_MAX,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
                if (ret == DEFINES.IS_SUCCESS)
                {
                    u32Max = m.u32Delay;
                }
                else
                    return ret;
                ret = CInterface.IO((UInt32)DEFINES.IO_FLASH_CMD.IO_FLASH_CMD_GET_PARAMS_INC,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
                if (ret == DEFINES.IS_SUCCESS)
                {
                    u32Inc = m.u32Delay;
                }
                else
                    return ret;
            }
            return ret;
        }

        /// <summary>
        /// Runs the same MIN, MAX and INC queries as GetDelayRange but keeps u32Duration instead,
        /// so reading both ranges takes six native calls.
        /// </summary>
        public int GetDurationRange(ref UInt32 u32Min, ref UInt32 u32Max, ref UInt32 u32Inc)
        {
            int ret = 0;
            DEFINES.IO_FLASH_PARAMS m;
            unsafe
            {
                ret = CInterface.IO((UInt32)DEFINES.IO_FLASH_CMD.IO_FLASH_CMD_GET_PARAMS_MIN,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
                if (ret == DEFINES.IS_SUCCESS)
                {
                    u32Min = m.u32Duration;
                }
                else
                    return ret;
                ret = CInterface.IO((UInt32)DEFINES.IO_FLASH_CMD.IO_FLASH_CMD_GET_PARAMS_MAX,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
                if (ret == DEFINES.IS_SUCCESS)
                {
                    u32Max = m.u32Duration;
                }
                else
                    return ret;
                ret = CInterface.IO((UInt32)DEFINES.IO_FLASH_CMD.IO_FLASH_CMD_GET_PARAMS_INC,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
                if (ret == DEFINES.IS_SUCCESS)
                {
                    u32Inc = m.u32Duration;
                }
                else
                    return ret;
            }               
            return ret;
        }

        /// <summary>
        /// Native code writes straight into the pinned caller variable, so unlike GetParams there
        /// is no copy step guarded by a status check.
        /// </summary>
        public int GetSupportedGPIOs(ref UInt32 u32Value)
        {
            int ret = 0;
            unsafe
            {
                fixed (UInt32* m = &u32Value)
                {
                    ret = CInterface.IO((UInt32)DEFINES.IO_FLASH_CMD.IO_FLASH_CMD_GET_SUPPORTED_GPIOS,
                                                (void*)m, (UInt32)Marshal.SizeOf(u32Value));
                }
            }
            return ret;
        }

        public int GetGlobalParams(ref UInt32 u32GlobalDelay, ref UInt32 u32GlobalDuration)
        {
            int ret = 0;
            DEFINES.IO_FLASH_PARAMS m;
            unsafe
            {
                ret = CInterface.IO((UInt32)DEFINES.IO_FLASH_CMD.IO_FLASH_CMD_GET_GLOBAL_PARAMS,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
                // There is no early return here, but the outcome matches GetParams: on failure the
                // out values keep their old contents and the status is returned.
                if (ret == DEFINES.IS_SUCCESS)
                {
                    u32GlobalDelay = m.u32Delay;
                    u32GlobalDuration = m.u32Duration;
                }
            }
            return ret;
        }
        public int ApplyGlobalParams()
        {
            int ret = 0;
            DEFINES.IO_FLASH_PARAMS m;
            unsafe
            {
                // Takes no arguments; only the command and a buffer the size of IO_FLASH_PARAMS
                // are handed to native code.
                ret = CInterface.IO((UInt32)DEFINES.IO_FLASH_CMD.IO_FLASH_CMD_APPLY_GLOBAL_PARAMS,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
            }
            return ret; 
        }
    }  
}
