using System.Runtime.InteropServices;
using System.Text;

namespace LibUsbDotNet.Descriptors
{
    /// <summary>
    /// Generic class to request the Language string.
    /// </summary>
    internal class LangStringDescriptor : UsbMemChunk
    {
        /// <summary>
        /// The <see cref="DescriptorType"/> offset.
        /// </summary>
        private static readonly int OfsDescriptorType = Marshal.OffsetOf(typeof(UsbDescriptor), "DescriptorType").ToInt32();

        /// <summary>
        /// The <see cref="Length"/> offset.
        /// </summary>
        private static readonly int OfsLength = Marshal.OffsetOf(typeof(UsbDescriptor), "Length").ToInt32();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="maxSize">The maximum memory block to allocate.</param>
        public LangStringDescriptor(int maxSize)
            : base(maxSize)
        {
        }

        /// <summary>
        /// Gets or sets the <see cref="DescriptorType"/> to the pointer.
        /// @see <see cref="UsbDescriptor.DescriptorType"/>
        /// </summary>
        public DescriptorType DescriptorType
        {
            get { return (DescriptorType)Marshal.ReadByte(this.Ptr, OfsDescriptorType); }
            set { Marshal.WriteByte(this.Ptr, OfsDescriptorType, (byte)value); }
        }

        /// <summary>
        /// Gets or sets the <see cref="Length"/> value from the pointer.
        /// @see <see cref="UsbDescriptor.Length"/>
        /// </summary>
        public byte Length
        {
            get { return Marshal.ReadByte(this.Ptr, OfsLength); }
            set { Marshal.WriteByte(this.Ptr, OfsLength, value); }
        }

        /// <summary>
        /// Gets the LangIDs from the pointer data.
        /// </summary>
        public bool Get(out short[] langIds)
        {
            langIds = new short[0];
            // The first two bytes are the Length and DescriptorType header, so the payload is
            // Length minus 2.
            int len = this.Length;
            // A descriptor of 2 bytes or less holds only the header, so this returns false with an
            // empty array.
            if (len <= 2) return false;
            // Each language ID takes 2 bytes and an odd trailing byte is dropped. For example,
            // Length 7 gives (7-2)/2 = 2 IDs.
            int num_langIds = (len - 2) / 2;

            langIds = new short[num_langIds];
            // The IDs start directly after the header.
            int start = UsbDescriptor.Size;
            for (int i = 0; i < langIds.Length; i++)
                langIds[i] = Marshal.ReadInt16(this.Ptr, start + i * 2);

            return true;
        }

        /// <summary>
        /// Gets the pointer data as a byte array.
        /// </summary>
        public bool Get(out byte[] bytes)
        {
            // Only Length bytes are copied, not MaxSize, so this always succeeds.
            bytes = new byte[this.Length];
            Marshal.Copy(this.Ptr, bytes, 0, bytes.Length);
            return true;
        }

        /// <summary>
        /// Gets the pointer data as a string.
        /// </summary>
        public bool Get(out string str)
        {
            str = string.Empty;
            byte[] bytes;

            if (this.Get(out bytes))
            {
                // Everything after the header is decoded as little-endian UTF-16. For example,
                // Length 10 gives 8 bytes, which is 4 characters.
                str = bytes.Length <= UsbDescriptor.Size ? string.Empty :
                                                             Encoding.Unicode.GetString(bytes, UsbDescriptor.Size, bytes.Length - UsbDescriptor.Size);
                return true;
            }

            return false;
        }
    }
}
