// Stand-in for LibUsbDotNet 2.x (namespace LibUsbDotNet.Descriptors) and the USB hardware behind it:
// what Terra/LibUsbDotNet/Descriptors/*.cs need.
using System.Runtime.InteropServices;

namespace LibUsbDotNet.Descriptors
{
    public enum DescriptorType : byte
    {
        Device = 1, Configuration = 2, String = 3, Interface = 4, Endpoint = 5,
        DeviceQualifier = 6, OtherSpeedConfiguration = 7, InterfacePower = 8, OTG = 9, Debug = 10,
        InterfaceAssociation = 11, Hid = 0x21, HidReport = 0x22, Physical = 0x23, Hub = 0x29
    }

    /// <summary>The two bytes every USB descriptor starts with.</summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public abstract class UsbDescriptor
    {
        public static readonly int Size = Marshal.SizeOf(typeof(UsbDescriptor));

        public byte Length;
        public DescriptorType DescriptorType;
    }
}
