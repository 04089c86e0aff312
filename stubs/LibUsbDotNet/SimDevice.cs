// Stand-in for the USB hardware behind LibUsbDotNet 2.x: a simulated spectrometer / laser / Raman module
// answering the firmware protocol of 003_Cs and 004_cs from its own state (device file: LIBUSB_SIM_DEVICES).
using System.Collections.Generic;
using LibUsbDotNet.Main;

namespace LibUsbDotNet.LibUsb
{
    internal class SimDevice
    {
        public int Vid, Pid;
        public string Serial, UsbSerial, Manufacturer, Product;
        public bool Plugged;

        public static List<SimDevice> Load() { return new List<SimDevice>(); }

        public int Control(UsbSetupPacket setup, byte[] buffer, int length) { return -1; }
        public int Read(byte ep, byte[] buffer, int length) { return -1; }
        public int Write(byte ep, byte[] buffer, int length) { return -1; }
    }
}
