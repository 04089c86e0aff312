// Stand-in for LibUsbDotNet 2.x (namespace LibUsbDotNet.LibUsb) and the USB hardware behind it:
// an opened simulated device; its transfers go to the simulated firmware in SimDevice.cs.
using LibUsbDotNet.Info;
using LibUsbDotNet.Main;

namespace LibUsbDotNet.LibUsb
{
    public class LibUsbDevice : UsbDevice
    {
        private readonly SimDevice sim;
        private bool open = true;

        internal LibUsbDevice(SimDevice sim) { this.sim = sim; }

        public override UsbDeviceInfo Info
        {
            get { return new UsbDeviceInfo(sim.Manufacturer, sim.Product, sim.UsbSerial); }
        }

        public override bool IsOpen { get { return open && sim.Plugged; } }

        public override UsbEndpointReader OpenEndpointReader(ReadEndpointID readEndpointID)
        {
            return new UsbEndpointReader(this, readEndpointID);
        }

        public override UsbEndpointWriter OpenEndpointWriter(WriteEndpointID writeEndpointID)
        {
            return new UsbEndpointWriter(this, writeEndpointID);
        }

        public override bool ControlTransfer(ref UsbSetupPacket setupPacket, object buffer, int bufferLength, out int lengthTransferred)
        {
            lengthTransferred = 0;
            byte[] bytes = buffer as byte[];
            // Only a byte[] buffer is served in this stub; any other buffer object gives false,
            // while LibUsbDotNet pins and transfers other buffer objects too.
            if (!IsOpen || bytes == null) return false;
            lengthTransferred = sim.Control(setupPacket, bytes, System.Math.Min(bufferLength, bytes.Length));
            return lengthTransferred >= 0;
        }

        public override bool Close()
        {
            bool was = open;
            open = false;
            return was;
        }

        internal ErrorCode Read(byte ep, byte[] buffer, int length, out int transferred)
        {
            transferred = 0;
            if (!IsOpen) return ErrorCode.MonoApiError;
            transferred = sim.Read(ep, buffer, length);
            return transferred < 0 ? ErrorCode.IoTimedOut : ErrorCode.None;
        }

        internal ErrorCode Write(byte ep, byte[] buffer, int length, out int transferred)
        {
            transferred = 0;
            if (!IsOpen) return ErrorCode.MonoApiError;
            transferred = sim.Write(ep, buffer, length);
            return transferred < 0 ? ErrorCode.IoTimedOut : ErrorCode.None;
        }
    }
}
