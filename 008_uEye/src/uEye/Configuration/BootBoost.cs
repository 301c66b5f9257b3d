using System;
using System.Collections.Generic;
using System.Linq;
using uEye;
using System.Runtime.InteropServices;

namespace uEye.Configuration
{
    using Convert = System.Convert;
    /// <summary>
    /// Static wrapper over the native BootBoost call; every method passes 0 as its first argument
    /// and returns the native status cast to Defines.Status.
    /// </summary>
    public static class BootBoost
    {
        private const uint BOOTBOOST_CMD_ENABLE = 0x00010001;
        private const uint BOOTBOOST_CMD_DISABLE = 0x00010011;
        private const uint BOOTBOOST_CMD_GET_ENABLED = 0x20010021;
        private const uint BOOTBOOST_CMD_ADD_ID = 0x10100001;
        private const uint BOOTBOOST_CMD_SET_IDLIST = 0x10100005;
        private const uint BOOTBOOST_CMD_REMOVE_ID = 0x10100011;
        private const uint BOOTBOOST_CMD_CLEAR_IDLIST = 0x00100015;
        private const uint BOOTBOOST_CMD_GET_IDLIST = 0x30100021;
        private const uint BOOTBOOST_CMD_GET_IDLIST_SIZE = 0x20100022;

        /// <summary>
        /// Sets enabled state of BootBoost.
        /// </summary>
        /// <param name="bEnable">The Flag whether to enable the BootBoost functionality or not.</param>
        /// <returns>Error code</returns>
        public static unsafe Defines.Status SetEnable(bool bEnable)
        {
            int nRet = 0;

            // Enable and disable carry no payload, so a null buffer and size 0 are passed.
            nRet = uEye.Interface.C.BootBoost(0, (bEnable ? BOOTBOOST_CMD_ENABLE : BOOTBOOST_CMD_DISABLE), null, 0);
            return (Defines.Status)nRet;
        }

        /// <summary>
        /// Gets enabled state of BootBoost.
        /// </summary>
        /// <param name="bEnable">The Flag to retrieve whether BootBoost is enabled or not.</param>
        /// <returns>Error code</returns>
        public static unsafe Defines.Status GetEnable(out bool bEnable)
        {
            int nRet = 0;
            int nData = 0;
            bEnable = false;

            // The native call writes a 4-byte int into nData; any non-zero value counts as
            // enabled, and on failure bEnable stays false.
            nRet = uEye.Interface.C.BootBoost(0, BOOTBOOST_CMD_GET_ENABLED, (void*)&nData, (uint)Marshal.SizeOf(nData));
            if (nRet == 0)
            {
                if (nData != 0)
                {
                    bEnable = true;
                }
            }
            return (Defines.Status)nRet;
        }

        /// <summary>
        /// Description: Gets or Sets the status of booting boost
        /// </summary>
        /// <returns>BootBoost </returns>
        public static bool Enabled
        {
            // Ignores the returned status, so a failed query reads as false.
            get
            {
                bool bEnable;
                GetEnable(out bEnable);
                return bEnable;
            }
            set
            {
                // The status of SetEnable is dropped; a failed write is not reported through this
                // property.
                SetEnable(value);
            }
        }

        /// <summary>
        /// Description: This function adds a ID to the boot boost algorithm
        /// </summary>
        /// <param name="u32Id">The camera ID which should be added</param>
        /// <returns>Error code</returns>	
        public static unsafe Defines.Status AddId(uint u32Id)
        {
            int nRet = 0;
            // IDs are sent as a single byte, so only 1 to 255 pass; 0 and values of 256 or more
            // return -1 without calling the driver.
            if ((u32Id > 0) && (u32Id < 256))
            {
                byte btemp = Convert.ToByte(u32Id);
                nRet = uEye.Interface.C.BootBoost(0, BOOTBOOST_CMD_ADD_ID, (void*)&btemp, (uint)Marshal.SizeOf(btemp));
            }
            else
            {
                nRet = -1;
            }
            return (Defines.Status)nRet;
        }

        /// <summary>
        /// Description: This function removes a ID from the boot boost algorithm
        /// </summary>
        /// <param name="u32Id">The camera ID which should be removed</param>
        /// <returns>Error code</returns>	
        public static unsafe Defines.Status RemoveId(uint u32Id)
        {
            int nRet = 0;
            // Same 1 to 255 range as AddId; anything else returns -1 without calling the driver.
            if ((u32Id > 0) && (u32Id < 256))
            {
                byte btemp = Convert.ToByte(u32Id);
                nRet = uEye.Interface.C.BootBoost(0, BOOTBOOST_CMD_REMOVE_ID, (void*)&btemp, (uint)Marshal.SizeOf(btemp));
            }
            else
            {
                nRet = -1;
            }
            return (Defines.Status)nRet;
        }

        /// <summary>
        /// Description: This function sets a list of IDs for the boot boost algorithm
        /// </summary>
        /// <param name="IdList">List of IDs for the boot boost algorithm</param>
        /// <returns>Error code</returns>	
        public static Defines.Status SetIdList(List<int> IdList)
        {
            // A null list throws here before any native call.
            return SetIdList(IdList.ToArray());
        }

        /// <summary>
        /// Description: This function sets a list of IDs for the boot boost algorithm
        /// </summary>
        /// <param name="IdList">Array of IDs for the boot boost algorithm</param>
        /// <returns>Error code</returns>	
        public static unsafe Defines.Status SetIdList(int[] IdList)
        {
            int nRet = 0;
            uint nSize = 0;

            // Buffer layout is a 4-byte count followed by one byte per ID, so the size is 8 + n -
            // 1, which is n + 7 and exceeds the 4 + n bytes written by three. For example, 3 IDs
            // give 10 bytes.
            nSize = Convert.ToUInt32(8 + IdList.Count() - 1);

            IntPtr pidlist = Marshal.AllocHGlobal((int)nSize);
            try
            {
                // The count goes first; the native side reads the IDs starting at byte offset 4.
                Marshal.WriteInt32(pidlist, IdList.Count());

                for (int i = 0; i < IdList.Count(); i++)
                {
                    // Convert.ToByte throws OverflowException for IDs outside 0 to 255, and the
                    // finally block still frees the buffer.
                    Marshal.WriteByte(pidlist, 4 + i, Convert.ToByte(IdList[i]));
                }

                nRet = uEye.Interface.C.BootBoost(0, BOOTBOOST_CMD_SET_IDLIST, (void*)pidlist, nSize);
            }
            finally
            {
                // The unmanaged buffer is freed even when writing or the native call throws.
                Marshal.FreeHGlobal(pidlist);
            }
            return (Defines.Status)nRet;
        }

        /// <summary>
        /// This function gets a list of IDs for the boot boost algorithm
        /// </summary>
        /// <param name="IdList">Array of Integer-IDs for the boot boost algorithm</param>
        /// <returns>Error code</returns>
        public static Defines.Status GetIdList(out List<int> IdList)
        {
            Defines.Status nRet = Defines.Status.SUCCESS;
            IdList = null;

            int[] IdArray;
            nRet = GetIdList(out IdArray);
            // IdList stays null on error or when the device list is empty.
            if ((int)nRet == 0)
            {
                if (IdArray != null)
                {
                    IdList = new List<int>();
                    IdList.InsertRange(0, IdArray);
                }
            }
            return nRet;
        }

        /// <summary>
        /// This function gets a list of IDs for the boot boost algorithm
        /// </summary>
        /// <param name="IdList">Array of Integer-IDs for the boot boost algorithm</param>
        /// <returns>Error code</returns>
        public static unsafe Defines.Status GetIdList(out int[] IdList)
        {
            int nRet = 0;
            int nSize = 0;
            uint nSizeData = 0;
            uint nSizeListData = 0;
            IdList = null;

            // First query only the number of IDs, so the buffer for the second call can be sized.
            nRet = uEye.Interface.C.BootBoost(0, BOOTBOOST_CMD_GET_IDLIST_SIZE, (void*)&nSizeData, (uint)Marshal.SizeOf(nSizeData));

            if (nRet != 0) return (Defines.Status)nRet;
            // An empty list returns success with IdList left null rather than an empty array.
            if (nSizeData <= 0) return (Defines.Status)nRet;

            IdList = new int[nSizeData];

            // Same count-plus-bytes layout as SetIdList: 4 bytes of count, then one byte per ID.
            nSizeListData = 8 + (nSizeData - 1);
            IntPtr pIdList = Marshal.AllocHGlobal((int)nSizeListData);
            try
            {
                nRet = uEye.Interface.C.BootBoost(0, BOOTBOOST_CMD_GET_IDLIST, (void*)pIdList, nSizeListData);

                // The count is read back from the buffer only when the second call succeeded,
                // and it is capped at nSizeData.
                nSize = (nRet == 0) ? Math.Min(Marshal.ReadInt32(pIdList, 0), (int)nSizeData) : 0;

                for (int i = 0; i < nSize; i++)
                {
                    // Each ID is a single byte at offset 4 + i.
                    IdList[i] = Convert.ToInt32(Marshal.ReadByte(pIdList, 4 + i).ToString());
                }
            }
            finally
            {
                Marshal.FreeHGlobal(pIdList);
            }
            return (Defines.Status)nRet;
        }

        /// <summary>
        /// This function clears the list of IDs for the boot boost algorithm
        /// </summary>
        /// <returns>Error code</returns>
        public static unsafe Defines.Status ClearIdList()
        {
            int nRet = 0;
            nRet = uEye.Interface.C.BootBoost(0, BOOTBOOST_CMD_CLEAR_IDLIST, null, 0);

            return (Defines.Status)nRet;
        }
    }
}
