// Stand-in for LibUsbDotNet 2.x (namespace LibUsbDotNet.Main) and the USB hardware behind it:
// only what LQ_Optics_SDK and Terra call. The simulated devices come from the file named by LIBUSB_SIM_DEVICES.
using System.Collections;
using System.Collections.Generic;
using LibUsbDotNet.LibUsb;

namespace LibUsbDotNet.Main
{
    public enum ErrorCode { None = 0, Success = 0, IoTimedOut = -7, MonoApiError = -8000 }

    /// <summary>
    /// Only endpoints 1 and 2 exist in this stub; the library's read and write endpoint enums run
    /// up to Ep15.
    /// </summary>
    public enum ReadEndpointID : byte { Ep01 = 0x81, Ep02 = 0x82 }

    public enum WriteEndpointID : byte { Ep01 = 0x01, Ep02 = 0x02 }

    public enum UsbRequestType : byte { TypeStandard = 0x00, TypeClass = 0x20, TypeVendor = 0x40 }

    public enum UsbEndpointDirection : byte { EndpointOut = 0x00, EndpointIn = 0x80 }

    [System.Flags]
    public enum UsbCtrlFlags : byte
    {
        Recipient_Device = 0x00, RequestType_Vendor = 0x40, Direction_Out = 0x00, Direction_In = 0x80
    }

    public struct UsbSetupPacket
    {
        public byte RequestType;
        public byte Request;
        public short Value;
        public short Index;
        public short Length;

        public UsbSetupPacket(byte requestType, byte request, int value, int index, int length)
        {
            RequestType = requestType;
            Request = request;
            Value = (short)value;
            Index = (short)index;
            Length = (short)length;
        }
    }

    /// <summary>A plugged-in (simulated) device as the system lists it.</summary>
    public class UsbRegistry
    {
        internal readonly SimDevice Sim;
        private UsbDevice device;

        internal UsbRegistry(SimDevice sim) { Sim = sim; }

        public int Vid { get { return Sim.Vid; } }
        public int Pid { get { return Sim.Pid; } }

        /// <summary>The device opened from this entry (opens it if needed).</summary>
        public UsbDevice Device
        {
            get
            {
                UsbDevice d;
                if (device == null) Open(out d);
                return device;
            }
        }

        public bool Open(out UsbDevice usbDevice)
        {
            device = Sim.Plugged ? new LibUsbDevice(Sim) : null;
            usbDevice = device;
            return device != null;
        }
    }

    public class UsbRegDeviceList : IEnumerable<UsbRegistry>
    {
        private readonly List<UsbRegistry> list;

        internal UsbRegDeviceList(List<UsbRegistry> list) { this.list = list; }

        public int Count { get { return list.Count; } }
        public UsbRegistry this[int index] { get { return list[index]; } }
        public IEnumerator<UsbRegistry> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
