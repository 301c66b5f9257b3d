/*
 * Thin wrappers over the CInterface image-memory calls: allocate, free, make active, inquire, and
 * read the active buffer. Each buffer is identified by an int memory id that comes back from
 * Allocate or AllocateDefault and is then passed to the other methods. The class keeps no state of
 * its own. For native calls that take pointers, the caller's ref ints are pinned with fixed, so
 * results land directly in them.
 */
namespace velraNex
{
    public class CMemory
    {
        public CMemory()
        {
        }

        public int Allocate(int s32Width, int s32Height, int s32BitsPerPixel, ref int s32MemId)
        {
            int ret = 0;
            ret = CInterface.AlloctedImageMem(s32Width, s32Height, s32BitsPerPixel, ref s32MemId);
       
            return ret;
        }

        public int Free(int s32MemId)
        {
            int ret = 0;
            ret = CInterface.FreeMemory(s32MemId);
            return ret;
        }

        public int SetActive(int s32MemId)
        {
            int ret = 0;
            ret = CInterface.SetMemory(s32MemId);
            return ret;
        }

        /// <summary>
        /// Pins all four out variables at once by nesting fixed blocks, because the native call
        /// needs every pointer valid at the same moment.
        /// </summary>
        public int Inquire(int s32MemId, ref int s32X, ref int s32Y, ref int s32BitsPerPixel, ref int s32Pitch)
        {
            int ret = 0;
            unsafe
            {
                fixed (int* x = &s32X)
                {
                    fixed (int* y = &s32Y)
                    {
                        fixed (int* bpp = &s32BitsPerPixel)
                        {
                            fixed (int* p = &s32Pitch)
                            {
                                ret = CInterface.InquireMemory(s32MemId, x, y, bpp, p);
                            }
                        }
                    }
                }
            }
            return ret;
        }

        public int GetActive(ref int s32MemId)
        {
            int ret = 0;

            unsafe
            {
                fixed (int* m_s32MemId = &s32MemId)
                {
                    ret = CInterface.GetActiveImageMem(m_s32MemId);
                }
            }
            return ret;
        }

        /// <summary>
        /// bSetAsActiveMem is passed to native code alongside the id pointer; this method makes no
        /// SetActive call of its own.
        /// </summary>
        public int AllocateDefault(ref int s32MemId, bool bSetAsActiveMem)
        {
            int ret = 0;
            unsafe
            {
                fixed (int* memId = &s32MemId)
                {
                    ret = CInterface.AllocImgMem_Default(memId, bSetAsActiveMem);
                }
            }
            return ret;
        }
    }    
}
