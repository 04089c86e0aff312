/*
 * Wraps one opened USB device for raw transfers. The constructor opens endpoint 1 for writing and
 * endpoints 1 and 2 for reading. The other methods send a command or read a reply over those
 * endpoints or over the control endpoint. Every transfer runs under one static lock, so calls from
 * all instances, across all devices, run one at a time.
 */
using LibUsbDotNet;
using LibUsbDotNet.Main;
using System;
using System.Text;

namespace Terra
{
    public class CommandControl
    {
        UsbDevice usbdevice = null;
        UsbEndpointReader EP1reader = null;
        UsbEndpointReader EP2reader = null;
        UsbEndpointWriter EP1writer = null;
        /// <summary>
        /// Static, so this one lock is shared by every instance rather than held per device.
        /// </summary>
        private static readonly Object locker = new Object();

        /// <summary>
        /// Leaves the device and all endpoints unset; only the other constructor opens them.
        /// </summary>
        public CommandControl() { }

        public CommandControl(UsbDevice usbDevice)
        {
            EP1writer = usbDevice.OpenEndpointWriter(WriteEndpointID.Ep01);
            EP1reader = usbDevice.OpenEndpointReader(ReadEndpointID.Ep01);
            EP2reader = usbDevice.OpenEndpointReader(ReadEndpointID.Ep02);
            usbdevice = usbDevice;

        }

        /// <summary>
        /// Requests the serial number through EP1
        /// </summary>
        /// <returns></returns>
        public string ForSerialNumber()
        {
            // Two-byte request; the reply read back from EP1 is decoded as the serial string.
            byte[] cmd = { 0x05, 0x00 };
            if (EP1Write(cmd, true))
            {
                string rstStr = Encoding.ASCII.GetString(EP1Read());
                // A successful EP1Read always returns the full 16-byte buffer, so the string has
                // 16 characters and its first 10 are kept. A failed read returns an empty array,
                // which gives an empty string and then null.
                if (rstStr.Length > 10)
                {
                    return rstStr.Substring(0, 10);
                }
                else
                    return null;
            }
            return null;
        }

        public bool EP1Write(byte[] cmd, bool isSleep)
        {
            lock (locker)
            {
                if (isSleep)
                {
                    // The 30 ms pause happens while the lock is held, so other transfers wait as
                    // well.
                    System.Threading.Thread.Sleep(30);
                }
                int transferLength;
                ErrorCode ec = EP1writer.Write(cmd, 2000, out transferLength);
                if (ec == ErrorCode.None)
                {
                    return true;
                }
                System.Console.WriteLine("EP1Write ec = " + ec.ToString());
                return false;
            }
        }

        public byte[] EP1Read()
        {
            lock (locker)
            {
                // The fixed 16-byte buffer is returned whole on success, whatever readLength
                // reports.
                byte[] readBuf = new byte[16];
                System.Threading.Thread.Sleep(10);
                int readLength;
                ErrorCode ec = EP1reader.Read(readBuf, 500, out readLength);

                if (ec == ErrorCode.None)
                {
                    return readBuf;
                }
                // Failure gives an empty array here, whereas EP2Read and GetEP0Data give null.
                return new byte[0];
            }
        }

        public byte[] EP2Read(int length)
        {
            lock (locker)
            {
                byte[] readBuf = new byte[length];
                int readLength;
                ErrorCode ec = EP2reader.Read(readBuf, 500, out readLength);

                if (ec == ErrorCode.None)
                {
                    return readBuf;
                }
                return null;
            }
        }

        public byte[] GetEP0Data(UsbSetupPacket setupPacket, int bufferlength)
        {
            lock (locker)
            {
                byte[] buffer = new byte[bufferlength];
                int lengthTransferred;
                // The buffer is returned whole on success, however many bytes were actually
                // transferred.
                if (usbdevice.ControlTransfer(ref setupPacket, buffer, bufferlength, out lengthTransferred))
                {
                    return buffer;
                }
                return null;
            }
        }
    }
}
