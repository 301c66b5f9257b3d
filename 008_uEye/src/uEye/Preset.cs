/*
 * Switches the camera behind the inherited handle to one of twelve lookup-table presets, one
 * public method per preset. Every method takes the same path: it allocates three zero-filled
 * arrays of 128 doubles, pins them, and passes their addresses with one command code to the native
 * SetCameraLUT call. The methods differ only in that code. They keep no state between calls and
 * need no particular call order. The native integer result is cast to Status and returned
 * unchecked.
 */
using System;

using uEye.Defines;

namespace uEye
{
    /// <summary>
    /// Schnittstellendefinition für die Auswahl von voreingestellten Farbverläufen (LUT-Presets).
    /// </summary>
    public class Preset : IBaseCamera
    {
        /// <summary>
        /// Command codes for the second argument of SetCameraLUT, each used by exactly one method
        /// below. Every code combines bit 0 with one higher bit. That higher bit moves one place
        /// left per entry, starting at 0x100 here, so no two codes share it.
        /// </summary>
        private const UInt32 LUT_CMD_SET_DEFAULT = 0x101;
        private const UInt32 LUT_CMD_SET_PRESET_NEGATIV = 0x201;
        private const UInt32 LUT_CMD_SET_PRESET_GLOW1 = 0x401;
        private const UInt32 LUT_CMD_SET_PRESET_GLOW2 = 0x801;
        private const UInt32 LUT_CMD_SET_PRESET_ASTRO1 = 0x1001;
        private const UInt32 LUT_CMD_SET_PRESET_RAINBOW1 = 0x2001;
        private const UInt32 LUT_CMD_SET_PRESET_MAP1 = 0x4001;
        private const UInt32 LUT_CMD_SET_PRESET_COLD_HOT = 0x8001;
        private const UInt32 LUT_CMD_SET_PRESET_SEPIC = 0x10001;
        private const UInt32 LUT_CMD_SET_PRESET_ONLY_RED = 0x20001;
        private const UInt32 LUT_CMD_SET_PRESET_ONLY_GREEN = 0x40001;
        /// <summary>
        /// This is the last and highest code; its higher bit is 0x80000, so every code here fits in
        /// the low 20 bits of the UInt32.
        /// </summary>
        private const UInt32 LUT_CMD_SET_PRESET_ONLY_BLUE = 0x80001;

        /// <summary>
        /// Schnittstellendefinition für die Auswahl von voreingestellten Farbverläufen (LUT-Presets).
        /// </summary>
        /// <param name="hCam">Kamerahandle</param>
        public Preset(ref Int32 hCam)
            : base(ref hCam)
        {
        }

        /// <summary>
        /// Schnittstellen Default-Konstruktur.
        /// </summary>
        public Preset()
        {
        }

        /// <summary>
        /// Sends the default command, the only code here carrying the 0x100 bit. The buffer
        /// handling is the same as in every preset method below.
        /// </summary>
        public unsafe Status Identity()
        {
            int nRet = 0;
            // Both the count passed to the native call and the length of each array come from this
            // one variable, so changing it keeps them in step. At 128 entries of 8 bytes, each
            // array is 1024 bytes.
            UInt32 nCount = 128;
            // A new double array holds 0.0 in every element, so x, y and m contain only zeros when
            // the native call receives them.
            Double[] xValue = new double[nCount];
            Double[] yValue = new double[nCount];
            Double[] mValue = new double[nCount];

            // fixed pins each array so the garbage collector cannot move it while native code
            // holds its address; the pointers are valid only inside these blocks.
            fixed (Double* ptr1 = xValue)
            {
                fixed (Double* ptr2 = yValue)
                {
                    // The three blocks are nested so that all three pointers stay valid at the
                    // same time for the single call below.
                    fixed (Double* ptr3 = mValue)
                    {
                        // Handle, count and the three pointers are the same in every method; only
                        // the command constant changes.
                        nRet = uEye.Interface.C.SetCameraLUT(m_CameraHandle, LUT_CMD_SET_DEFAULT, nCount, ptr1, ptr2, ptr3);
                    }
                }
            }

            // Whatever integer the native call returns is reinterpreted as a Status value, so
            // failure codes reach the caller unchanged and nothing is thrown here.
            return (Status)nRet;
        }

        /// <summary>
        /// Farbverlauf invertieren
        /// </summary>
        public unsafe Status Negativ()
        {
            int nRet = 0;
            UInt32 nCount = 128;
            // Fresh arrays are allocated on every call, so each preset switch costs three arrays,
            // 3 × 1024 = 3072 bytes of managed memory, discarded on return.
            Double[] xValue = new double[nCount];
            Double[] yValue = new double[nCount];
            Double[] mValue = new double[nCount];

            fixed (Double* ptr1 = xValue)
            {
                fixed (Double* ptr2 = yValue)
                {
                    fixed (Double* ptr3 = mValue)
                    {
                        // Same call as in Identity with LUT_CMD_SET_PRESET_NEGATIV as the command.
                        nRet = uEye.Interface.C.SetCameraLUT(m_CameraHandle, LUT_CMD_SET_PRESET_NEGATIV, nCount, ptr1, ptr2, ptr3);
                    }
                }
            }

            return (Status)nRet;
        }


        /// <summary>
        /// Preset Glow verwenden
        /// </summary>
        public unsafe Status Glow1()
        {
            int nRet = 0;
            UInt32 nCount = 128;
            Double[] xValue = new double[nCount];
            Double[] yValue = new double[nCount];
            Double[] mValue = new double[nCount];

            fixed (Double* ptr1 = xValue)
            {
                fixed (Double* ptr2 = yValue)
                {
                    fixed (Double* ptr3 = mValue)
                    {
                        // Only the command differs from the methods above:
                        // LUT_CMD_SET_PRESET_GLOW1.
                        nRet = uEye.Interface.C.SetCameraLUT(m_CameraHandle, LUT_CMD_SET_PRESET_GLOW1, nCount, ptr1, ptr2, ptr3);
                    }
                }
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Verwenden Sie Farbverlauf Glow2
        /// </summary>
        public unsafe Status Glow2()
        {
            int nRet = 0;
            UInt32 nCount = 128;
            Double[] xValue = new double[nCount];
            Double[] yValue = new double[nCount];
            Double[] mValue = new double[nCount];

            fixed (Double* ptr1 = xValue)
            {
                fixed (Double* ptr2 = yValue)
                {
                    fixed (Double* ptr3 = mValue)
                    {
                        // Glow2 uses its own code, 0x801, one bit above Glow1's 0x401, so the two
                        // presets cannot be confused by the native side.
                        nRet = uEye.Interface.C.SetCameraLUT(m_CameraHandle, LUT_CMD_SET_PRESET_GLOW2, nCount, ptr1, ptr2, ptr3);
                    }
                }
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Nutzen Sie Farbverläufe "Astro1"
        /// </summary>
        public unsafe Status Astro1()
        {
            int nRet = 0;
            UInt32 nCount = 128;
            Double[] xValue = new double[nCount];
            Double[] yValue = new double[nCount];
            Double[] mValue = new double[nCount];

            fixed (Double* ptr1 = xValue)
            {
                fixed (Double* ptr2 = yValue)
                {
                    fixed (Double* ptr3 = mValue)
                    {
                        // Passes LUT_CMD_SET_PRESET_ASTRO1 with the same zeroed buffers.
                        nRet = uEye.Interface.C.SetCameraLUT(m_CameraHandle, LUT_CMD_SET_PRESET_ASTRO1, nCount, ptr1, ptr2, ptr3);
                    }
                }
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Farbverlauf "Regenbogen1" verwenden
        /// </summary>
        public unsafe Status Rainbow1()
        {
            int nRet = 0;
            UInt32 nCount = 128;
            Double[] xValue = new double[nCount];
            Double[] yValue = new double[nCount];
            Double[] mValue = new double[nCount];

            fixed (Double* ptr1 = xValue)
            {
                fixed (Double* ptr2 = yValue)
                {
                    fixed (Double* ptr3 = mValue)
                    {
                        // Passes LUT_CMD_SET_PRESET_RAINBOW1; the arrays are still all zeros, as
                        // in every method.
                        nRet = uEye.Interface.C.SetCameraLUT(m_CameraHandle, LUT_CMD_SET_PRESET_RAINBOW1, nCount, ptr1, ptr2, ptr3);
                    }
                }
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Preset Map 1 verwenden
        /// </summary>
        public unsafe Status Map1()
        {
            int nRet = 0;
            UInt32 nCount = 128;
            Double[] xValue = new double[nCount];
            Double[] yValue = new double[nCount];
            Double[] mValue = new double[nCount];

            fixed (Double* ptr1 = xValue)
            {
                fixed (Double* ptr2 = yValue)
                {
                    fixed (Double* ptr3 = mValue)
                    {
                        // Passes LUT_CMD_SET_PRESET_MAP1 with the shared buffer layout.
                        nRet = uEye.Interface.C.SetCameraLUT(m_CameraHandle, LUT_CMD_SET_PRESET_MAP1, nCount, ptr1, ptr2, ptr3);
                    }
                }
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Farbverlauf "Cold Hot" (blau-rot) verwenden
        /// </summary>
        public unsafe Status ColdHot()
        {
            int nRet = 0;
            UInt32 nCount = 128;
            Double[] xValue = new double[nCount];
            Double[] yValue = new double[nCount];
            Double[] mValue = new double[nCount];

            fixed (Double* ptr1 = xValue)
            {
                fixed (Double* ptr2 = yValue)
                {
                    fixed (Double* ptr3 = mValue)
                    {
                        // Passes LUT_CMD_SET_PRESET_COLD_HOT, whose higher bit is 0x8000.
                        nRet = uEye.Interface.C.SetCameraLUT(m_CameraHandle, LUT_CMD_SET_PRESET_COLD_HOT, nCount, ptr1, ptr2, ptr3);
                    }
                }
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Preset Sepic verwenden
        /// </summary>
        public unsafe Status Sepic()
        {
            int nRet = 0;
            UInt32 nCount = 128;
            Double[] xValue = new double[nCount];
            Double[] yValue = new double[nCount];
            Double[] mValue = new double[nCount];

            fixed (Double* ptr1 = xValue)
            {
                fixed (Double* ptr2 = yValue)
                {
                    fixed (Double* ptr3 = mValue)
                    {
                        // Passes LUT_CMD_SET_PRESET_SEPIC, the first code whose higher bit lies
                        // above 16 bits, 0x10000.
                        nRet = uEye.Interface.C.SetCameraLUT(m_CameraHandle, LUT_CMD_SET_PRESET_SEPIC, nCount, ptr1, ptr2, ptr3);
                    }
                }
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Preset "Nur rot" verwenden
        /// </summary>
        public unsafe Status OnlyRed()
        {
            int nRet = 0;
            UInt32 nCount = 128;
            Double[] xValue = new double[nCount];
            Double[] yValue = new double[nCount];
            Double[] mValue = new double[nCount];

            fixed (Double* ptr1 = xValue)
            {
                fixed (Double* ptr2 = yValue)
                {
                    fixed (Double* ptr3 = mValue)
                    {
                        // The three single-channel presets follow this same pattern, differing
                        // only in their codes 0x20001, 0x40001 and 0x80001.
                        nRet = uEye.Interface.C.SetCameraLUT(m_CameraHandle, LUT_CMD_SET_PRESET_ONLY_RED, nCount, ptr1, ptr2, ptr3);
                    }
                }
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Preset "Nur grün" verwenden
        /// </summary>
        public unsafe Status OnlyGreen()
        {
            int nRet = 0;
            UInt32 nCount = 128;
            Double[] xValue = new double[nCount];
            Double[] yValue = new double[nCount];
            Double[] mValue = new double[nCount];

            fixed (Double* ptr1 = xValue)
            {
                fixed (Double* ptr2 = yValue)
                {
                    fixed (Double* ptr3 = mValue)
                    {
                        // Passes LUT_CMD_SET_PRESET_ONLY_GREEN with unchanged buffer handling.
                        nRet = uEye.Interface.C.SetCameraLUT(m_CameraHandle, LUT_CMD_SET_PRESET_ONLY_GREEN, nCount, ptr1, ptr2, ptr3);
                    }
                }
            }

            return (Status)nRet;
        }

        /// <summary>
        /// Preset "Nur blau" verwenden
        /// </summary>
        public unsafe Status OnlyBlue()
        {
            int nRet = 0;
            UInt32 nCount = 128;
            Double[] xValue = new double[nCount];
            Double[] yValue = new double[nCount];
            Double[] mValue = new double[nCount];

            fixed (Double* ptr1 = xValue)
            {
                fixed (Double* ptr2 = yValue)
                {
                    fixed (Double* ptr3 = mValue)
                    {
                        // Passes LUT_CMD_SET_PRESET_ONLY_BLUE, the highest code defined in this
                        // class.
                        nRet = uEye.Interface.C.SetCameraLUT(m_CameraHandle, LUT_CMD_SET_PRESET_ONLY_BLUE, nCount, ptr1, ptr2, ptr3);
                    }
                }
            }

            // As in every method here, the status is returned without retry or validation, so
            // callers must check it themselves.
            return (Status)nRet;
        }
    }
}
