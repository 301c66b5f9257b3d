/*
 * Wraps the Briteria.dll exports that read, write and clear the parameter blocks of the master
 * board and of a camera board chosen by devId. Each wrapper passes the opened handle straight to
 * its export and turns a zero return into a BriteriaProtocolException named after the export, so a
 * caller sees either success or an exception. The get wrappers need a block from the caller, such
 * as CcbParam.Default, which the native side fills in place.
 */
using System;
using System.Runtime.InteropServices;

namespace Gardenor.Device
{
    /// <summary>
    /// Reads the parameter blocks of the boards. A zero return of the native call throws a
    /// BriteriaProtocolException carrying the export name.
    /// </summary>
    internal static class ODT_ParamGetHelper
    {
        /// <summary>
        /// With [In, Out] on a class, the block is copied to the native side and copied back after
        /// the call, so fields written natively appear in the managed object.
        /// </summary>
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte ODT_GetCcbParam(IntPtr handle, [In, Out] CcbParam param);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte ODT_GetFcbParam(IntPtr handle, byte devId, [In, Out] FcbParam param);

        /// <summary>
        /// param is passed by ref but never reassigned; the read values arrive in the same object
        /// the caller passed.
        /// </summary>
        internal static void Get_CcbParam(IntPtr handle, ref CcbParam param)
        {
            if (ODT_GetCcbParam(handle, param) == 0)
            {
                throw new BriteriaProtocolException("ODT_GetCcbParam Error.");
            }
        }

        internal static void Get_FcbParam(IntPtr handle, byte devId, ref FcbParam param)
        {
            if (ODT_GetFcbParam(handle, devId, param) == 0)
            {
                throw new BriteriaProtocolException("ODT_GetFcbParam Error.");
            }
        }
    }

    /// <summary>
    /// Writes and clears the parameter blocks of the boards. A zero return of the native call
    /// throws a BriteriaProtocolException carrying the export name.
    /// </summary>
    internal static class ODT_ParamSetHelper
    {
        /// <summary>
        /// [In] only: the block is sent, and nothing the native side writes into it is copied back.
        /// </summary>
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte ODT_SetCcbParam(IntPtr handle, [In] CcbParam param);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte ODT_SetFcbParam(IntPtr handle, byte devId, [In] FcbParam param);
        /// <summary>
        /// The clear exports take no block, only the handle and, for a camera board, its devId.
        /// </summary>
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte ODT_ExeCcbEmptyParam(IntPtr handle);
        [DllImport("Briteria.dll", CharSet = CharSet.Unicode)]
        private static extern byte ODT_ExeFcbEmptyParam(IntPtr handle, byte devId);

        internal static void Set_CcbParam(IntPtr handle, ref CcbParam param)
        {
            if (ODT_SetCcbParam(handle, param) == 0)
            {
                throw new BriteriaProtocolException("ODT_SetCcbParam Error.");
            }
        }

        internal static void Set_FcbParam(IntPtr handle, byte devId, ref FcbParam param)
        {
            if (ODT_SetFcbParam(handle, devId, param) == 0)
            {
                throw new BriteriaProtocolException("ODT_SetFcbParam Error.");
            }
        }

        internal static void Exe_CCB_EmptyParam(IntPtr handle)
        {
            if (ODT_ExeCcbEmptyParam(handle) == 0)
            {
                throw new BriteriaProtocolException("ODT_ExeCcbEmptyParam Error.");
            }
        }

        internal static void Exe_FCB_EmptyParam(IntPtr handle, byte devId)
        {
            if (ODT_ExeFcbEmptyParam(handle, devId) == 0)
            {
                throw new BriteriaProtocolException("ODT_ExeFcbEmptyParam Error.");
            }
        }
    }
}
