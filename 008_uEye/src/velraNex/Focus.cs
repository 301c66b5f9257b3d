/*
 * Groups focus and zoom control into three stateless classes, CAuto, CManual and CZoom. Each is a
 * thin layer over CInterface calls that pass a command, a pointer and a byte size. CAuto and
 * CManual share CInterface.Focus with different command codes. CZoom uses CInterface.Zoom and
 * exchanges the factor as an 8-byte double. CZoom.GetList first queries how many entries exist,
 * then fills a double array of that length with a second call.
 */
namespace velraNex
{
    using System.Runtime.InteropServices;

    public class CAuto
    {
        private const uint IS_FOCUS_CMD_AUTOFOCUS_IS_SUPPORTED = 0;
        private const uint IS_FOCUS_CMD_DISABLE_AUTOFOCUS = 1;
        private const uint IS_FOCUS_CMD_ENABLE_AUTOFOCUS = 2;
        private const uint IS_FOCUS_CMD_AUTOFOCUS_IS_ENABLED = 3;
        private const uint IS_FOCUS_CMD_AUTOFOCUS_GET_DISTANCE = 6;

        public CAuto()
        {

        }

        public int SetEnable(
            bool bEnable
            )
        {
            int nRet = 0;
            unsafe
            {
                // A zeroed 4-byte integer is sent; only the command chosen below carries the
                // on/off choice.
                int Value = 0;
                uint cmd = 0;

                if (bEnable)
                    cmd = IS_FOCUS_CMD_ENABLE_AUTOFOCUS;
                else
                    cmd = IS_FOCUS_CMD_DISABLE_AUTOFOCUS;

                nRet = CInterface.Focus(cmd, &Value, (uint)Marshal.SizeOf(Value));
            }

            return nRet;
        }

        public int GetEnable(
            ref bool bEnable
            )
        {
            int nRet = 0;
            unsafe
            {
                uint cmd = IS_FOCUS_CMD_AUTOFOCUS_IS_ENABLED;
                int Value = 0;

                nRet = CInterface.Focus(cmd, &Value, (uint)Marshal.SizeOf(Value));
                // Unlike GetSupported below, bEnable is set whatever nRet is. If the call leaves
                // Value at 0, it reads false.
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

            unsafe
            {
                uint cmd = IS_FOCUS_CMD_AUTOFOCUS_IS_SUPPORTED;
                int Value = 0;

                nRet = CInterface.Focus(
                    cmd,
                    &Value,
                    (uint)Marshal.SizeOf(Value)
                    );
                if (nRet == CInterface.IS_SUCCESS)
                {
                    // Exactly 1 means supported; nothing is written on failure.
                    if (Value == 1)
                    {
                        bSupported = true;
                    }
                    else
                    {
                        bSupported = false;
                    }
                }

            }

            return nRet;
        }

        public int GetObjectDistance(
         ref uint u32Value
            )
        {
            int nRet = 0;
            uint Cmd = IS_FOCUS_CMD_AUTOFOCUS_GET_DISTANCE;

            unsafe
            {
                // Pinned while the driver writes the distance value into the caller's variable.
                // The value is not reset first.
                fixed (uint* ptr_u32Value = &u32Value)
                {
                    nRet = CInterface.Focus(
                        Cmd,
                        ptr_u32Value,
                        (uint)Marshal.SizeOf(u32Value)
                        );
                }
            }

            return nRet;
        }
    }

    public class CManual
    {
        private const uint IS_FOCUS_CMD_SET_MANUAL_FOCUS = 7;
        private const uint IS_FOCUS_CMD_GET_MANUAL_FOCUS = 8;

        public CManual()
        {

        }

        public int Set(
            uint u32Value
            )
        {
            int nRet = 0;
            uint Cmd = IS_FOCUS_CMD_SET_MANUAL_FOCUS;

            unsafe
            {
                // The address of the by-value argument is sent, with a size of 4 bytes.
                nRet = CInterface.Focus(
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
            uint Cmd = IS_FOCUS_CMD_GET_MANUAL_FOCUS;

            unsafe
            {
                // Pinned so the driver can write the manual focus value into the caller's
                // variable.
                fixed (uint* ptr_u32Value = &u32Value)
                {
                    nRet = CInterface.Focus(
                        Cmd,
                        ptr_u32Value,
                        (uint)Marshal.SizeOf(u32Value)
                        );
                }

            }
            return nRet;
        }
    }

    public class CZoom
    {
        private const uint IS_ZOOM_CMD_GET_SUPPORTED = 0;
        private const uint IS_ZOOM_CMD_GET_LIST_NUMBER = 1;
        private const uint IS_ZOOM_CMD_GET_LIST = 2;
        private const uint IS_ZOOM_CMD_SET_ZOOM = 3;
        private const uint IS_ZOOM_CMD_GET_ZOOM = 4;
        private const uint IS_ZOOM_SUPPORT_BASIC_ZOOM = 1;

        public CZoom()
        {

        }

        public int Set(
            double f64Factor
            )
        {
            int nRet = 0;
            uint Cmd = IS_ZOOM_CMD_SET_ZOOM;

            unsafe
            {
                // f64Factor is a local copy, so its address and the size 8 go out without pinning.
                nRet = CInterface.Zoom(
                    Cmd,
                    &f64Factor,
                    (uint)Marshal.SizeOf(f64Factor)
                    );
            }
            return nRet;
        }

        public int Get(
            ref double f64Factor
            )
        {
            int nRet = 0;
            uint cmd = IS_ZOOM_CMD_GET_ZOOM;

            unsafe
            {
                // Pinned because the ref argument may point into an object the garbage collector
                // can move.
                fixed (double* ptr_f64Factor = &f64Factor)
                {
                    nRet = CInterface.Zoom(
                        cmd,
                        ptr_f64Factor,
                        (uint)Marshal.SizeOf(f64Factor)
                        );
                }
            }

            return nRet;
        }

        public int GetSupported(
            ref bool bSupported
            )
        {
            int nRet = 0;
            uint Cmd = IS_ZOOM_CMD_GET_SUPPORTED;
            uint nSupport = 0;

            unsafe
            {
                nRet = CInterface.Zoom(
                    Cmd,
                    &nSupport,
                    (uint)Marshal.SizeOf(nSupport)
                    );
            }

            /*
            uint nSupport contains information about supported zoom functions
            1st bit: basic zoom supported
            */

            if (nRet == CInterface.IS_SUCCESS)
            {
                // A test of bit 1, so an answer such as 3 still counts as supported. bSupported is
                // unchanged on failure.
                if ((nSupport & IS_ZOOM_SUPPORT_BASIC_ZOOM) == IS_ZOOM_SUPPORT_BASIC_ZOOM)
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

        public int GetList(
            ref double[] List
            )
        {
            int nRet = 0;
            uint u32ElementsInList = 0;
            uint nSize = 0;
            uint cmd = IS_ZOOM_CMD_GET_LIST_NUMBER;

            unsafe
            {
                // First call: the driver writes the number of entries into the local count.
                nRet = CInterface.Zoom(cmd, &u32ElementsInList, (uint)Marshal.SizeOf(u32ElementsInList));
            }
            // On failure List keeps its old array.
            if (nRet != CInterface.IS_SUCCESS)
                return nRet;

            // A new array replaces the caller's before the fetch, so the caller's old array is
            // gone even if the fetch fails.
            List = new double[u32ElementsInList];

            unsafe
            {
                // For a count of zero the array is empty, so fixed yields a null pointer and the
                // size sent is 0.
                fixed (double* ptr_List = List)
                {
                    // Eight bytes per double, so 5 entries give 40 bytes.
                    nSize = (uint)(8 * List.Length);
                    nRet = CInterface.Zoom(
                        IS_ZOOM_CMD_GET_LIST,
                        ptr_List,
                        nSize
                        );
                }
            }
            return nRet;
        }
    }
}
