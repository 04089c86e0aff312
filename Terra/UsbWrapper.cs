/*
 * Finds and opens the supported USB devices and wraps each one as a typed Device. InitDevices
 * opens every registered device whose vendor and product IDs appear in DeviceConfig and reads its
 * serial through a new CommandControl. It matches the serial against the DeviceConfig tables to
 * build Laser, Spectrometer, Raman or Others objects, then subscribes to hot-plug notifications.
 * The opened handles are kept in usblist for the info getters and for CloseAllDevice. The first
 * matching arrival or removal raises a flag on the listener.
 */
using LibUsbDotNet;
using LibUsbDotNet.DeviceNotify;
using LibUsbDotNet.Main;
using System;
using System.Collections.Generic;
using System.Linq;
using Terra.utils;

namespace Terra
{
    class UsbWrapper
    {
        /// <summary>
        /// Can hold zero to three Device objects per USB device, while usblist holds exactly one
        /// entry per opened device, so the same index need not refer to the same hardware in both
        /// lists.
        /// </summary>
        List<Device> devices = new List<Device>();
        List<UsbDevice> usblist = new List<UsbDevice>();
        /// <summary>
        /// Static and opened when the type is first used, so every instance shares one notifier.
        /// </summary>
        public static IDeviceNotifier UsbDeviceNotifier = DeviceNotifier.OpenDeviceNotifier();
        DeviceListen listener = new DeviceListen();

        public List<Device> InitDevices()
        {
            UsbDevice device = null;
            UsbRegDeviceList allDevices = UsbDevice.AllDevices;
            // Counts every registry entry enumerated, matched or not, and goes into deviceInfo as
            // the device index. The continue after a match skips the increment at the bottom so no
            // entry is counted twice.
            int j = 0;
            foreach (UsbRegistry usbRegistry in allDevices)
            {
                Utils.log(allDevices.Count + ", " + usbRegistry.Vid + ", " + usbRegistry.Pid);
                if (DeviceConfig.vendorIds.Contains(usbRegistry.Vid) && DeviceConfig.productIds.Contains(usbRegistry.Pid))
                {
                    if (usbRegistry.Open(out device))
                    {

                        int flag = 0;
                        CommandControl commandControl = new CommandControl(device);
                        String serialString = commandControl.ForSerialNumber();
                        Utils.log("SerialNumber = " + serialString);
                        String venderString = "";
                        if (!string.IsNullOrEmpty(serialString))
                        {
                            // ForSerialNumber returns either null or exactly 10 characters, so
                            // taking the first four is always in range.
                            venderString = serialString.Substring(0, 4);
                        }
                        else
                        {
                            serialString = "";
                        }
                        Utils.log("SerialNumber =" + serialString);
                        // Lasers are matched against the whole serial, whereas spectrometers,
                        // Ramans and Others are matched against its first four characters only.
                        for (int i = 0; i < DeviceConfig.lasers.GetLength(0); i++)
                        {
                            if (serialString != null && serialString.Contains(DeviceConfig.lasers[i, 0]))
                            {
                                // deviceInfo is positional: type, index, serial, then the table
                                // columns and the vendor and product IDs in the order each device
                                // constructor expects.
                                string[] deviceInfo = new String[]{DeviceConfig.type_laser + "", j + "",serialString, 
                                    DeviceConfig.lasers[i, 1], usbRegistry.Vid + "",usbRegistry.Pid + "",DeviceConfig.lasers[i, 2]
                                };
                                Laser laser = new Laser(commandControl, deviceInfo);
                                devices.Add(laser);
                                flag++;
                                break;
                            }
                        }

                        // The three tables are searched independently, so one serial can produce a
                        // Laser, a Spectrometer and a Raman that share one CommandControl. Only
                        // the first match within each table is used.
                        for (int i = 0; i < DeviceConfig.spectrometers.GetLength(0); i++)
                        {
                            if (venderString.Contains(DeviceConfig.spectrometers[i, 0]))
                            {
                                string[] deviceInfo = new String[]{
                            DeviceConfig.type_spectrometer+"", j + "",serialString, DeviceConfig.spectrometers[i, 1],
                            DeviceConfig.spectrometers[i, 2], DeviceConfig.spectrometers[i, 3],
                                    DeviceConfig.spectrometers[i, 4],DeviceConfig.spectrometers[i, 5], DeviceConfig.spectrometers[i,6],usbRegistry.Vid.ToString(),usbRegistry.Pid.ToString()
                    };
                                Spectrometer spectrometer = new Spectrometer(commandControl, deviceInfo);
                                devices.Add(spectrometer);
                                flag++;
                                break;
                            }
                        }

                        for (int i = 0; i < DeviceConfig.ramans.GetLength(0); i++)
                        {
                            if (venderString.Contains(DeviceConfig.ramans[i, 0]))
                            {
                                string[] deviceInfo = new String[]{
                                    DeviceConfig.type_raman+"", j + "",serialString, DeviceConfig.ramans[i, 1],
                                    DeviceConfig.ramans[i, 2], DeviceConfig.ramans[i, 3],
                                    DeviceConfig.ramans[i, 4],DeviceConfig.ramans[i, 5], DeviceConfig.ramans[i,6], DeviceConfig.ramans[i,7]//spectrum length
                                    ,usbRegistry.Vid.ToString(),usbRegistry.Pid.ToString(),DeviceConfig.ramans[i,8]//working mode
                                };
                                Raman raman = new Raman(commandControl, deviceInfo);
                                devices.Add(raman);
                                flag++;
                                break;
                            }
                        }
                        // The Others table is consulted only when none of the three main tables
                        // matched.
                        if (flag != 0)
                        {
                            usblist.Add(device);
                            j++;
                            continue;
                        }
                        for (int i = 0; i < DeviceConfig.Others.GetLength(0); i++)
                        {
                            if (venderString.Contains(DeviceConfig.Others[i, 0]))
                            {
                                string[] deviceInfo = new String[]{
                        DeviceConfig.type_other+"", j + "",serialString, DeviceConfig.Others[i, 1],
                        DeviceConfig.Others[i, 2], DeviceConfig.Others[i, 3],
                        DeviceConfig.Others[i, 4],usbRegistry.Vid.ToString(),usbRegistry.Pid.ToString()
                    };
                                Others others = new Others(commandControl, deviceInfo);
                                devices.Add(others);
                                break;
                            }
                        }
                        // Reached when no main table matched: the handle is kept even if no Others
                        // entry matched either.
                        usblist.Add(device);

                    }
                }
                j++;
            }
            // Each InitDevices call adds another subscription; the handler removes one after the
            // first relevant event.
            UsbDeviceNotifier.OnDeviceNotify += OnDeviceNotifyEvent;
            return devices;
        }

        /// <summary>
        /// 设备数量之一，若设备不存在则返回null
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <returns></returns>
        public Device getDevice(int DeviceIndex)
        {
            if (devices == null || devices.Count == 0)
            {
                return null;
            }
            // No range check; any index outside the list throws.
            return devices[DeviceIndex];
        }

        /// <summary>
        /// close all device
        /// </summary>
        public void CloseAllDevice()
        {
            foreach (UsbDevice usbDevice in usblist)
            {
                // Closes every opened handle, then empties both lists. The notifier subscription
                // is left as it is.
                usbDevice.Close();
            }
            devices.Clear();
            usblist.Clear();
        }

        /// <summary>
        /// 设备插拔事件触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void OnDeviceNotifyEvent(Object sender, DeviceNotifyEventArgs e)
        {
            // Reacts only to arrivals or completed removals of devices whose IDs match the
            // configured vendor and product lists.
            if (DeviceConfig.vendorIds != null && DeviceConfig.productIds != null && DeviceConfig.vendorIds.Contains(e.Device.IdVendor)
                    && DeviceConfig.productIds.Contains(e.Device.IdProduct)
                    && (e.EventType == EventType.DeviceArrival || e.EventType == EventType.DeviceRemoveComplete))
            {
                // After setting the flag the handler unsubscribes itself, so later plug events go
                // unseen until InitDevices subscribes again.
                listener.ListenFlag = 1;
                UsbDeviceNotifier.OnDeviceNotify -= OnDeviceNotifyEvent;
            }
        }

        /// <summary>
        /// 当前设备的制造商
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <returns></returns>
        public string getManufactureString(int DeviceIndex)
        {
            // Indexes usblist, so DeviceIndex counts opened USB handles, not entries in devices.
            return usblist[DeviceIndex].Info.ManufacturerString;
        }

        public String getSerialString(int DeviceIndex)
        {
            return usblist[DeviceIndex].Info.SerialString;
        }

        public String getProductString(int DeviceIndex)
        {
            return usblist[DeviceIndex].Info.ProductString;
        }
    }
}
