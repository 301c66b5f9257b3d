/*
 * Wraps a native packing library in a managed object. The constructor allocates an unmanaged
 * context, sized by the library, and one output buffer sized for a CodeCollection. It then
 * initializes the context with a pack mode and a camera count. Each Process call hands one camera
 * and frame Code to the library, which fills the shared output buffer, and the buffer is then
 * copied into a managed CodeCollection. Dispose or the finalizer frees both blocks.
 */
using System;
using System.Runtime.InteropServices;
using Gardenor.Client.Helper;

namespace Gardenor.Client.Tuner
{
    class CodePackerHelper : IDisposable
    {
        #region DLLImports

        [DllImport("CodePacker.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int SizeOfContext();

        [DllImport("CodePacker.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int Initialize(byte packMode, byte cameraCount, IntPtr context);

        [DllImport("CodePacker.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int Process(byte cameraIndex, byte frameIndex, Code code, IntPtr pCodeCollection, IntPtr context);


        #endregion

        public enum PackMode : int
        {
            Null = 0,
            IndexMatch = 1,
            CrossOverlap = 2,
        }

        private IntPtr context;
        private IntPtr codeCollection;

        /// <summary>
        /// The context size comes from the library, so its layout stays opaque here. Initialize
        /// must follow the context allocation because it receives that block.
        /// </summary>
        public CodePackerHelper(byte cameraCount, PackMode packMode = PackMode.CrossOverlap)
        {
            this.context = IntPtr.Zero;

            this.codeCollection = IntPtr.Zero;

            this.context = Marshal.AllocHGlobal(SizeOfContext());

            this.codeCollection = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CodeCollection)));

            Initialize((byte)packMode, cameraCount, this.context);
        }

        public void Process(byte cameraIndex, byte frameIndex, Code code, out CodeCollection codeCollection)
        {
            // One output buffer serves every call, so each result is copied out here before the
            // next call overwrites it.
            Process(cameraIndex, frameIndex, code, this.codeCollection, this.context);

            codeCollection = (CodeCollection)Marshal.PtrToStructure(this.codeCollection, typeof(CodeCollection));
        }

        public void Dispose()
        {
            // Each pointer is zeroed after freeing, so a second Dispose, or the finalizer after an
            // explicit Dispose, frees nothing twice.
            if (this.context != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this.context);

                this.context = IntPtr.Zero;
            }

            if (this.codeCollection != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this.codeCollection);

                this.codeCollection = IntPtr.Zero;
            }
        }

        ~CodePackerHelper()
        {
            this.Dispose();
        }

    }
}
