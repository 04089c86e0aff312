using System;
using System.Runtime.InteropServices;

namespace LibUsbDotNet.Descriptors
{
    /// <summary>
    /// Generic class for USB config descriptors that may contain invalid data or embedded data.
    /// </summary>
    internal abstract class UsbMemChunk
    {
        /// <summary>
        /// Allocated maximum size in bytes of <see cref="Ptr"/>. 
        /// </summary>
        private readonly int mMaxSize;

        /// <summary>
        /// Pointer to chunk of memory.
        /// </summary>
        private IntPtr mMemPointer = IntPtr.Zero;

        /// <summary>
        /// Constructor.
        /// Allocates memory block.
        /// </summary>
        /// <param name="maxSize">Bytes to allocate.</param>
        protected UsbMemChunk(int maxSize)
        {
            this.mMaxSize = maxSize;
            // AllocHGlobal does not zero the block, so its contents are undefined until something
            // fills it.
            this.mMemPointer = Marshal.AllocHGlobal(maxSize);
        }

        /// <summary>
        /// Get the allocated byte size for <see cref="Ptr"/>.
        /// </summary>
        public int MaxSize
        {
            get { return this.mMaxSize; }
        }

        /// <summary>
        /// Get the pointer.
        /// </summary>
        public IntPtr Ptr
        {
            get { return this.mMemPointer; }
        }

        /// <summary>
        /// Free or release the pointer and set <see cref="Ptr"/> to <see cref="IntPtr.Zero"/>.
        /// </summary>
        public void Free()
        {
            // This check lets an explicit Free and the later finalizer run without freeing the
            // block twice.
            if (this.mMemPointer != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this.mMemPointer);
                this.mMemPointer = IntPtr.Zero;
            }
        }

        /// <summary>
        /// Destructor.
        /// </summary>
        ~UsbMemChunk()
        {
            // This releases the unmanaged block if Free was never called.
            this.Free();
        }
    }
}
