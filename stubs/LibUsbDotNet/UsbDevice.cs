// Stand-in for LibUsbDotNet 2.x (namespace LibUsbDotNet) and the USB hardware behind it.
// UsbDevice.AllDevices lists the simulated devices of the plain-text file named by the environment
// variable LIBUSB_SIM_DEVICES (unset: no devices); stubs/LibUsbDotNet/devices.txt is one such file.
// Hot-plug: UsbDevice.Plug(serial) / UsbDevice.Unplug(serial) plug in / pull out a device of that file
// and raise DeviceArrival / DeviceRemoveComplete on every DeviceNotifier.OpenDeviceNotifier() notifier.
using System.Collections.Generic;
using LibUsbDotNet.DeviceNotify;
using LibUsbDotNet.Info;
using LibUsbDotNet.LibUsb;
using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    public abstract class UsbDevice
    {
        /// <summary>The simulated devices plugged in now.</summary>
        public static UsbRegDeviceList AllDevices
        {
            get
            {
                List<UsbRegistry> list = new List<UsbRegistry>();
                foreach (SimDevice sim in SimDevice.Load())
                    if (sim.Plugged) list.Add(new UsbRegistry(sim));
                return new UsbRegDeviceList(list);
            }
        }

        /// <summary>Plugs in the simulated device with this serial (from the device file); false if there is none.</summary>
        public static bool Plug(string serial) { return SetPlugged(serial, true); }

        /// <summary>Pulls out the simulated device with this serial; false if there is none.</summary>
        public static bool Unplug(string serial) { return SetPlugged(serial, false); }

        private static bool SetPlugged(string serial, bool plugged)
        {
            foreach (SimDevice sim in SimDevice.Load())
            {
                if (sim.Serial != serial) continue;
                if (sim.Plugged == plugged) return true;
                sim.Plugged = plugged;
                DeviceNotifier.Raise(plugged ? EventType.DeviceArrival : EventType.DeviceRemoveComplete, sim.Vid, sim.Pid, serial);
                return true;
            }
            return false;
        }

        public abstract UsbDeviceInfo Info { get; }
        public abstract bool IsOpen { get; }
        public abstract UsbEndpointReader OpenEndpointReader(ReadEndpointID readEndpointID);
        public abstract UsbEndpointWriter OpenEndpointWriter(WriteEndpointID writeEndpointID);
        public abstract bool ControlTransfer(ref UsbSetupPacket setupPacket, object buffer, int bufferLength, out int lengthTransferred);
        public abstract bool Close();
    }

    public class UsbEndpointReader
    {
        private readonly LibUsbDevice device;

        internal UsbEndpointReader(LibUsbDevice device, ReadEndpointID id) { this.device = device; EpNum = (byte)id; }

        public byte EpNum { get; private set; }

        public ErrorCode Read(byte[] buffer, int timeout, out int transferLength)
        {
            return device.Read(EpNum, buffer, buffer.Length, out transferLength);
        }
    }

    public class UsbEndpointWriter
    {
        private readonly LibUsbDevice device;

        internal UsbEndpointWriter(LibUsbDevice device, WriteEndpointID id) { this.device = device; EpNum = (byte)id; }

        public byte EpNum { get; private set; }

        public ErrorCode Write(byte[] buffer, int timeout, out int transferLength)
        {
            return device.Write(EpNum, buffer, buffer.Length, out transferLength);
        }
    }
}
