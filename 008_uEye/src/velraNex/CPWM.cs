/*
 * Controls PWM output through CInterface.IO, using commands from DEFINES.IO_PWM_CMD and sending a
 * pointer and byte size for each buffer. Mode and supported-GPIO values travel as a single UInt32.
 * Frequency in hertz and duty cycle share a DEFINES.IO_PWM_PARAMS struct of doubles. Range getters
 * issue MIN, MAX and INC queries in that order and stop at the first status other than IS_SUCCESS.
 * Every method returns the native status and keeps no state.
 */
using System;
using System.Runtime.InteropServices;

namespace velraNex
{
    public class CPWM
    {
        public CPWM()
        {
        }

        /// <summary>
        /// Reads the current mode first; if that read fails, its status is returned and no set
        /// command is sent.
        /// </summary>
        public int SetMode(UInt32 u32Value)
        {
            int ret = 0;
            UInt32 tmp = 0;
            unsafe
            {
                // tmp starts at 0 and serves as the 4-byte target for the mode read.
                ret = CInterface.IO((UInt32)DEFINES.IO_PWM_CMD.IO_PWM_CMD_GET_MODE,
                                                (void*)(&tmp), (UInt32)Marshal.SizeOf(tmp));
                if (ret == DEFINES.IS_SUCCESS)
                {
                   
                    if ((u32Value & 1u) == 1u)
                        tmp = tmp | 1u;
                    else
                        tmp = tmp & ~1u;
                    if ((u32Value & 2u) == 2u)
                        tmp = tmp | 2u;
                    else
                        tmp = tmp & ~2u;
                    if ((u32Value & 4u) == 4u)
                        tmp = tmp | 4u;
                    else
                        tmp = tmp & ~4u;
                    if ((u32Value & 8u) == 8u)
                        tmp = tmp | 8u;
                    else
                        tmp = tmp & ~8u;
                }
                else
                    return ret;
                // The set command sends u32Value exactly as the caller passed it, as a 4-byte
                // buffer.
                ret = CInterface.IO((UInt32)DEFINES.IO_PWM_CMD.IO_PWM_CMD_SET_MODE,
                                                (void*)&u32Value, (UInt32)Marshal.SizeOf(u32Value));
            }

            return ret;
        }

        public int GetMode(ref UInt32 u32Value)
        {
            int ret = 0;
            unsafe
            {
                // Pins the caller's variable so native code writes the mode into it directly.
                fixed (UInt32* m = &u32Value)
                {
                    ret = CInterface.IO((UInt32)DEFINES.IO_PWM_CMD.IO_PWM_CMD_GET_MODE,
                                                (void*)m, (UInt32)Marshal.SizeOf(u32Value));
                }
            }

            return ret;
        }

        /// <summary>
        /// Both fields of the struct are set from the arguments before its address goes to native
        /// code.
        /// </summary>
        public int SetParams(double f64Frequency, double f64DutyCycle)
        {
            int ret = 0;
            DEFINES.IO_PWM_PARAMS m;
            m.f64Frequency_Hz = f64Frequency;
            m.f64DutyCycle = f64DutyCycle;
            unsafe
            {
                ret = CInterface.IO((UInt32)DEFINES.IO_PWM_CMD.IO_PWM_CMD_SET_PARAMS,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
            }

            return ret;
        }

        public int GetParams(ref double f64Frequency, ref double f64DutyCycle)
        {
            int ret = 0;
            DEFINES.IO_PWM_PARAMS m;
            unsafe
            {
                ret = CInterface.IO((UInt32)DEFINES.IO_PWM_CMD.IO_PWM_CMD_GET_PARAMS,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
                // The out values change only on success; otherwise they keep the caller's values.
                if (ret == DEFINES.IS_SUCCESS)
                {
                    f64Frequency = m.f64Frequency_Hz;
                    f64DutyCycle = m.f64DutyCycle;
                }
            }
            return ret;
        }

        /// <summary>
        /// All three queries overwrite the same struct, so f64Min is copied out before the MAX call
        /// replaces it. For example, if MIN and MAX succeed and INC fails, f64Min and f64Max are
        /// set, f64Inc is unchanged and the INC status is returned.
        /// </summary>
        public int GetFrequencyRange(ref double f64Min, ref double f64Max, ref double f64Inc)
        {
            int ret = 0;
            DEFINES.IO_PWM_PARAMS m;
            unsafe
            {
                ret = CInterface.IO((UInt32)DEFINES.IO_PWM_CMD.IO_PWM_CMD_GET_PARAMS_MIN,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
                if (ret == DEFINES.IS_SUCCESS)
                {
                    f64Min = m.f64Frequency_Hz;
                }
                else
                    return ret;
                ret = CInterface.IO((UInt32)DEFINES.IO_PWM_CMD.IO_PWM_CMD_GET_PARAMS_MAX,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
                if (ret == DEFINES.IS_SUCCESS)
                {
                    f64Max = m.f64Frequency_Hz;
                }
                else
                    return ret;
                ret = CInterface.IO((UInt32)DEFINES.IO_PWM_CMD.IO_PWM_CMD_GET_PARAMS_INC,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
                if (ret == DEFINES.IS_SUCCESS)
                {
                    f64Inc = m.f64Frequency_Hz;
                }
                else
                    return ret;
            }
            return ret;
        }
        /// <summary>
        /// Mirrors GetFrequencyRange with the same three commands but reads f64DutyCycle, so the
        /// two ranges come from separate sets of native calls.
        /// </summary>
        public int GetDutyCycleRange(ref double f64Min, ref double f64Max, ref double f64Inc)
        {
            int ret = 0;
            DEFINES.IO_PWM_PARAMS m;
            unsafe
            {
                ret = CInterface.IO((UInt32)DEFINES.IO_PWM_CMD.IO_PWM_CMD_GET_PARAMS_MIN,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
                if (ret == DEFINES.IS_SUCCESS)
                {
                    f64Min = m.f64DutyCycle;
                }
                else
                    return ret;
                ret = CInterface.IO((UInt32)DEFINES.IO_PWM_CMD.IO_PWM_CMD_GET_PARAMS_MAX,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
                if (ret == DEFINES.IS_SUCCESS)
                {
                    f64Max = m.f64DutyCycle;
                }
                else
                    return ret;
                ret = CInterface.IO((UInt32)DEFINES.IO_PWM_CMD.IO_PWM_CMD_GET_PARAMS_INC,
                                            (void*)&m, (UInt32)Marshal.SizeOf(m));
                if (ret == DEFINES.IS_SUCCESS)
                {
                    f64Inc = m.f64DutyCycle;
                }
                else
                    return ret;
            }
            return ret;
        }

        /// <summary>
        /// Native code writes the GPIO value into the pinned caller variable; no status check sits
        /// between the call and the return.
        /// </summary>
        public int GetSupportedGPIOs(ref UInt32 u32Value)
        {
            int ret = 0;
            unsafe
            {
                fixed (UInt32* m = &u32Value)
                {
                    ret = CInterface.IO((UInt32)DEFINES.IO_PWM_CMD.IO_PWM_CMD_GET_SUPPORTED_GPIOS,
                                                (void*)m, (UInt32)Marshal.SizeOf(u32Value));
                }
            }
            return ret;
        }
    }    
}
