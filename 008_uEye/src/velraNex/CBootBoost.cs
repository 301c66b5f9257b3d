/*
 * Drives the boot-boost feature through CInterface.BootBoost, where each call carries a command
 * code, an optional raw pointer and a byte size. The enable state travels as a 4-byte integer and
 * single IDs as one byte. Whole ID lists go in an unmanaged buffer that holds a 4-byte count
 * followed by one byte per ID. SetIdList and GetIdList allocate that buffer with AllocHGlobal and
 * free it in a finally block. GetIdList queries the list length first, because it needs that
 * number to size the buffer before fetching the entries.
 */
namespace velraNex
{
    using System;
    using System.Runtime.InteropServices;
    using System.Collections.Generic;

    public class CBootBoost
    {
        private const uint IS_BOOTBOOST_CMD_ENABLE = 0x00010001;
        private const uint IS_BOOTBOOST_CMD_DISABLE = 0x00010011;
        private const uint IS_BOOTBOOST_CMD_CLEAR_ID_LIST = 0x00100015;
        private const uint IS_BOOTBOOST_CMD_ADD_ID = 0x10100001;
        private const uint IS_BOOTBOOST_CMD_SET_ID_LIST = 0x10100005;
        private const uint IS_BOOTBOOST_CMD_REMOVE_ID = 0x10100011;
        private const uint IS_BOOTBOOST_CMD_GET_ENABLED = 0x20010021;
        private const uint IS_BOOTBOOST_CMD_GET_ID_LIST_NUMBER = 0x20100022;
        private const uint IS_BOOTBOOST_CMD_GET_ID_LIST = 0x30100021;

        public CBootBoost()
        {
            
        }

        /// <summary>
        /// Picks the enable or disable command from the flag. Neither command carries a payload, so
        /// the pointer is null and the size is 0.
        /// </summary>
        public int SetEnable(bool bEnable)
        {
            int nRet = 0;

            unsafe
            {
                nRet = (int) CInterface.BootBoost(
                    (uint)(bEnable ? IS_BOOTBOOST_CMD_ENABLE : IS_BOOTBOOST_CMD_DISABLE),
                    null,
                    0
                  );
            }

            return nRet;
        }

        public int GetEnable(ref bool bEnable)
        {
            int nRet = 0;
            int nStatus = 0;
            unsafe
            {
                // The driver writes the status into the local nStatus through its address, with a
                // size of 4 bytes.
                nRet = (int) CInterface.BootBoost(
                    IS_BOOTBOOST_CMD_GET_ENABLED,
                    &nStatus,
                    (uint)Marshal.SizeOf(nStatus)
                );
            }
            // bEnable changes only on success; on failure the caller's value is kept. Any nonzero
            // status counts as enabled.
            if (CInterface.IS_SUCCESS == nRet)
            {
                if (0 != nStatus)
                    bEnable = true;
                else
                    bEnable = false;  
            }

            return nRet;
        }

        public int AddId(
            uint u32Id
        )
        {
            int nRet = 0;
            // Only IDs 1 to 255 fit the one-byte payload. An ID of 0, or one above 255 such as
            // 300, returns -1 without a driver call.
            if ((u32Id > 0) && (u32Id < 0x100))
            {
                // The range check above keeps Convert.ToByte from throwing OverflowException.
                Byte u8Id = Convert.ToByte(u32Id);
                unsafe
                {
                    // The byte is a local, so its address needs no pinning, and the size sent is
                    // 1.
                    nRet = (int) CInterface.BootBoost(
                        IS_BOOTBOOST_CMD_ADD_ID,
                        &u8Id,
                        (uint) Marshal.SizeOf(u8Id)
                        );
                }
            }
            else nRet = -1;

            return nRet;
        }

        public int RemoveId(
            uint u32Id
        )
        {
            int nRet = 0;
            // Uses the same 1 to 255 window as AddId. An out-of-range ID returns -1 and nothing is
            // sent.
            if ((u32Id > 0) && (u32Id < 0x100))
            {
                Byte u8Id = Convert.ToByte(u32Id);
                unsafe
                {
                    nRet = (int) CInterface.BootBoost(
                         IS_BOOTBOOST_CMD_REMOVE_ID,
                         &u8Id,
                         (uint) Marshal.SizeOf(u8Id)
                    );
                }
            }
            else nRet = -1;

            return nRet;
        }

        public int SetIdList(
            List<Int32> IdList
        )
        {
            int nRet = 0;
            uint u32BufferSize = 0;
            // IdList must not be null, since its Count is read before anything is allocated. The
            // size is 8 + Count - 1: for three IDs that gives 10 bytes, and the count plus the
            // three ID bytes fill the first 7.
            u32BufferSize = Convert.ToUInt32(8 + IdList.Count-1);
            var ptrBuffer = Marshal.AllocHGlobal((int)u32BufferSize);
             
            try
            {
                // Layout: the element count as a 4-byte integer at offset 0, then ID i as a single
                // byte at offset 4 + i.
                Marshal.WriteInt32(ptrBuffer, IdList.Count);
                for(int i=0; i < IdList.Count;i++){
                    // Convert.ToByte throws OverflowException for any ID below 0 or above 255. The
                    // finally block still frees the buffer in that case.
                    Marshal.WriteByte(ptrBuffer, 4+i, Convert.ToByte(IdList[i]));
                }
 
                unsafe
                {
                    nRet = (int) CInterface.BootBoost(
                         IS_BOOTBOOST_CMD_SET_ID_LIST,
                         (void*) ptrBuffer,
                         u32BufferSize
                    );
                }
            
     
            }
            finally
            {
                // Runs on every path, including when a conversion above throws.
                Marshal.FreeHGlobal(ptrBuffer);
            }
            return nRet;
        }

        public int GetIdList(
            ref List<Int32> IdList
        )
        {
            int nRet = 0;
            uint u32BufferSize = 0;
            UInt32 u32NumberOfElements = 0;

            /* get the number of list elements */
            unsafe
            {
            nRet = (int) CInterface.BootBoost(
                IS_BOOTBOOST_CMD_GET_ID_LIST_NUMBER,
                (void*) &u32NumberOfElements,
                (uint) Marshal.SizeOf(u32NumberOfElements)
            );
            }
            // A failed count query returns before IdList is touched, so the caller's list keeps
            // its old content.
            if(CInterface.IS_SUCCESS != nRet)
                return nRet;
        
            // From here the list is rebuilt in place, so IdList must be non-null.
            IdList.Clear();
            // The count is unsigned, so this catches only zero. The list stays empty and the
            // success status is returned.
            if (u32NumberOfElements <= 0)
                return nRet;
            
            // Same sizing rule as SetIdList: 4 elements give 8 + 3 = 11 bytes.
            u32BufferSize = 8 + (u32NumberOfElements-1);

            var ptrBuffer = Marshal.AllocHGlobal((int)u32BufferSize);
             
            try
            {

                unsafe
                {
                     nRet = (int) CInterface.BootBoost(
                            IS_BOOTBOOST_CMD_GET_ID_LIST,
                            (void*) ptrBuffer,
                            u32BufferSize
                    );
                }
            
                // Stays 0 when the fetch fails, so the loop adds nothing and the list stays empty
                // after the Clear above.
                Int32 iNumberOfElements = 0;
                // The count read back from the buffer is used only after a successful call and
                // never exceeds the number of elements the buffer was sized for.
                if (CInterface.IS_SUCCESS == nRet)
                    iNumberOfElements = Math.Min(Marshal.ReadInt32(ptrBuffer, 0), (int)u32NumberOfElements);
 
                int i;
                // Each ID is one byte at offset 4 + i. It is widened to Int32 by way of its
                // decimal string, which gives the same number.
                for (i = 0; i < iNumberOfElements; i++)

                    IdList.Add(Convert.ToInt32(Marshal.ReadByte(ptrBuffer, 4+i).ToString()));
            }
            finally
            {
                Marshal.FreeHGlobal(ptrBuffer);
            }


            return nRet;
        }

        public int ClearIdList()
        {
            int nRet = 0;

            unsafe
            {
                // Clears the stored ID list with no payload: a null pointer and a size of 0.
                nRet = (int)CInterface.BootBoost(
                     IS_BOOTBOOST_CMD_CLEAR_ID_LIST,
                     null,
                     0
                );
            }

            return nRet;
        }
    }
}
