/*
 * Manages a sequence of image buffers through CInterface. Buffers are added by memory id, locked
 * and unlocked by sequence number, and received through an image queue. The one field numbers
 * added buffers in order, so AddId after ClearSequence starts again at 0.
 */
using System;

namespace velraNex
{
    public class CSequence
    {
        /// <summary>
        /// Holds the next sequence number to assign. It starts at 0 and rises by one only when
        /// AddToSequence returns 0: adding three buffers sends 0, 1 and 2, but if the second add
        /// fails, the third gets 1.
        /// </summary>
        int m_s32SeqNumCounter;

        public CSequence()
        {
            
        }

        public int AddId(int s32MemId)
        {
            int ret = 0;
            ret = CInterface.AddToSequence(s32MemId, m_s32SeqNumCounter);
            if (ret == 0)
            {
                m_s32SeqNumCounter += 1;       
            }
            return ret;
        }

        public int GetActiveSequenceNumber(ref int s32Number)
        {
            int ret = 0;
            unsafe
            {
                fixed (int* n = &s32Number)
                {
                    ret = CInterface.GetActSeqBuf(n);
                }                
            }
            return ret;
        }

        public int UnlockSequenceNumber(int s32Number)
        {
            int ret = 0;
            ret = CInterface.UnlockSeqBuf(s32Number);
            return ret;
        }

        public int LockSequenceNumber(int s32Number)
        {
            int ret = 0;
            ret = CInterface.LockSeqBuf(s32Number);
            return ret;
        }

        public int ClearSequence()
        {
            int ret = 0;
            // The counter is reset before the native clear and stays 0 even if that clear fails.
            m_s32SeqNumCounter = 0;
            ret = CInterface.ClearSequence();
            return ret;
        }

        public int InitImageQueue()
        {
            int ret = 0;
            ret = CInterface.InitImageQueue(0);
            return ret;
        }

        public int ExitImageQueue()
        {
            int ret = 0;
            ret = CInterface.ExitImageQueue();
            return ret;
        }

        public int WaitForNextImage(UInt32 u32Timeout, ref int s32MemId)
        {
            int ret = 0;
            unsafe
            {
                char* ppcMem;
                fixed (int* memId = &s32MemId)
                {
                    // Native code fills both the local ppcMem pointer and the pinned id, but only
                    // the id reaches the caller.
                    ret = CInterface.WaitForNextImage(u32Timeout, &ppcMem, memId);
                }
            }
            return ret;
        }
    }    
}
