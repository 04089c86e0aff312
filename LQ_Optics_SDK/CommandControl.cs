/*
 * Wraps one opened LibUsbDotNet device as a command channel. Endpoint 1 carries short command
 * packets out and 28-byte replies back, endpoint 2 carries bulk reads of a length the caller
 * chooses, and endpoint 0 control transfers go through the device itself. A request is a write
 * followed, after a short pause, by a read, as ForSerialNumber shows. Each wrapper pauses 3 ms
 * after its transfer and reports any error code other than None or Success as false or null.
 */
using System;
using System.Text;
using System.Threading;
using LibUsbDotNet;
using LibUsbDotNet.Main;

namespace LQ_Optics_SDK
{
    public class CommandControl
    {
        //管理的设备
        private UsbDevice usbdevice = null;
        private UsbEndpointReader EP1reader = null;
        private UsbEndpointReader EP2reader = null;
        private UsbEndpointWriter EP1writer = null;

        public CommandControl()
        {
        }

        /// <summary>
        /// Opens the three endpoints used by the transfer methods; the parameterless constructor
        /// leaves them null, so those methods need this one.
        /// </summary>
        public CommandControl(UsbDevice usbDevice)
        {
            EP1writer = usbDevice.OpenEndpointWriter(WriteEndpointID.Ep01);
            EP1reader = usbDevice.OpenEndpointReader(ReadEndpointID.Ep01);
            EP2reader = usbDevice.OpenEndpointReader(ReadEndpointID.Ep02);
            usbdevice = usbDevice;
        }

        #region 获取不同设备的SN编号
        /// <summary>
        /// Sends a GET for the serial-number id and returns the first 10 characters of the ASCII
        /// reply, or null if the write fails or the read returns null.
        /// </summary>
        public string ForSerialNumber()
        {            
            Thread.Sleep(20);
            Byte[] cmds = new byte[2];
            cmds[0] = ConstValue.GET;  
            cmds[1] = ConstValue.SET_SerialNumber;
            if (EP1Write(cmds))
            {
                Thread.Sleep(20);
                return Utils.getString(EP1Read())?.Substring(0, 10);
            }
            return null;
        }
        #endregion 获取不同设备的SN编号

        #region 对端点读写的封装

        public bool EP1Write(byte[] cmd)
        {
            ErrorCode ec = ErrorCode.None;
            int byteswrite;
            ec = EP1writer.Write(cmd, 2000, out byteswrite);
            Thread.Sleep(3);
            if (ec == ErrorCode.None || ec == ErrorCode.Success)
            {
                return true;
            }
            return false;
        }

        public Byte[] EP1Read()
        {
            ErrorCode ec = ErrorCode.None;
            // The buffer is always 28 bytes whatever the device sent, and unsent bytes stay zero,
            // so replies decoded as text end in NUL characters.
            Byte[] temp = new byte[28];
            int tempInt;
            ec = EP1reader.Read(temp, 500, out tempInt);
            Thread.Sleep(3);
            if (ec == ErrorCode.None || ec == ErrorCode.Success)
            {
                return temp;
            }
            return null;
        }

        public Byte[] EP2Read(int length)
        {
            ErrorCode ec = ErrorCode.None;
            Byte[] temp = new byte[length];
            int tempInt;
            ec = EP2reader.Read(temp, 500, out tempInt);
            Thread.Sleep(3);
            if (ec == ErrorCode.None || ec == ErrorCode.Success)
            {
                return temp;
            }
            return null;
        }

        /// <summary>
        /// Runs the setup packet as a control transfer into a buffer of bufferlength bytes,
        /// returning the whole buffer on success and null otherwise.
        /// </summary>
        public Byte[] GetEP0Data(int DeviceIndex, UsbSetupPacket setupPacket, int bufferlength)
        {
            Byte[] buffer = new byte[bufferlength];
            Thread.Sleep(3);
            int bytesRead;
            bool isok = usbdevice.ControlTransfer(ref setupPacket, buffer, bufferlength, out bytesRead);
            if (isok)
            {
                return buffer;
            }
            return null;
        }

        #endregion 对端点读写的封装
    }

}
