// Stand-in for LibUsbDotNet 2.x (namespace LibUsbDotNet.Info) and the USB hardware behind it:
// the USB strings of a simulated device (see devices.txt).
namespace LibUsbDotNet.Info
{
    public class UsbDeviceInfo
    {
        /// <summary>
        /// The strings are fixed here; LibUsbDotNet reads them from the device's string
        /// descriptors.
        /// </summary>
        internal UsbDeviceInfo(string manufacturer, string product, string serial)
        {
            ManufacturerString = manufacturer;
            ProductString = product;
            SerialString = serial;
        }

        public string ManufacturerString { get; private set; }
        public string ProductString { get; private set; }
        public string SerialString { get; private set; }
    }
}
