/*
 * Finds supported USB devices, opens each one and wraps it in a Laser, Spectrometer, Raman or
 * Others object chosen by matching its serial number against the DeviceConfig tables. The opened
 * Device objects and their raw USB handles are kept in two parallel lists. Callers reach these by
 * list position through getDevice and the USB string getters. CloseAllDevice releases the handles
 * and empties both lists. After DetectDevices, every USB plug event closes everything and rebuilds
 * both lists from scratch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using LibUsbDotNet.DeviceNotify;

namespace LQ_Optics_SDK
{
    class UsbWrapper
    {
        /// <summary>
        /// Wrapped devices in the order they were matched; getDevice indexes this list.
        /// </summary>
        List<Device> devices = new List<Device>();
        /// <summary>
        /// Opened USB handles, one per opened supported device, including ones that matched no
        /// table; the string getters index this list and CloseAllDevice closes every entry.
        /// </summary>
        List<UsbDevice> usblist = new List<UsbDevice>();

        public UsbWrapper()
        {
        }

        /// <summary>
        /// Appends to both lists without clearing them first, so calling it twice without
        /// CloseAllDevice duplicates entries.
        /// </summary>
        public List<Device> InitDevices()
        {
            UsbDevice device = null;
            UsbRegDeviceList allDevices = UsbDevice.AllDevices;
            // Counts every registry entry visited, matched or not, so the index written into each
            // setting is the entry's position in AllDevices, not its position in devices.
            int j = 0;
            foreach (UsbRegistry usbRegistry in allDevices)
            {
                // Prints the total registry count once per entry, as a console trace.
                Console.WriteLine(allDevices.Count);

                #region Check for supported devices.
                if (DeviceConfig.vendorIds.Contains(usbRegistry.Vid)
                    && DeviceConfig.productIds.Contains(usbRegistry.Pid))
                {
                #endregion 
                    if (usbRegistry.Open(out device))
                    {
                        int item = 0; //check if the device is a known device
                        CommandControl commCt = new CommandControl(device);

                        String serialNumber = commCt.ForSerialNumber() ?? "";
                        // First four characters, or fewer for a short serial: "ABCD1234" gives
                        // "ABCD". Spectrometer, Raman and Others codes must occur within this
                        // prefix, while laser codes are searched in the whole serial.
                        string modelCode = serialNumber.Substring(0, Math.Min(4, serialNumber.Length));
                        Console.WriteLine(serialNumber);
                        for (int i = 0; i < DeviceConfig.lasers.GetLength(0); i++)
                        {
                            // Each table loop breaks on its first hit, but the three tables are
                            // checked independently, so one USB device can add a Laser, a
                            // Spectrometer and a Raman entry while usblist gets only one handle.
                            if (serialNumber.Contains(DeviceConfig.lasers[i,0]))
                            {
                                // Each device constructor reads its settings by position, and the
                                // layouts differ: vid and pid sit at positions 4 and 5 here but at
                                // 9 and 10 for spectrometers.
                                string[] setting = {
                                DeviceConfig.type_laser.ToString(),
                                j.ToString(),
                                serialNumber,
                                DeviceConfig.lasers[i,1],
                                usbRegistry.Vid.ToString(),
                                usbRegistry.Pid.ToString(),
                                DeviceConfig.lasers[i,2],
                                };
                                Laser laser = new Laser(commCt, setting);
                                devices.Add(laser);
                                item++;
                                break;
                            }
                        }
                        for (int i = 0; i < DeviceConfig.spectrometers.GetLength(0); i++)
                        {
                            if (modelCode.Contains(DeviceConfig.spectrometers[i,0]))
                            {
                                string[] setting = {
                                DeviceConfig.type_spectrometer.ToString(),
                                j.ToString(),
                                serialNumber,
                                DeviceConfig.spectrometers[i,1],
                                DeviceConfig.spectrometers[i,2],
                                DeviceConfig.spectrometers[i,3],
                                DeviceConfig.spectrometers[i,4],
                                DeviceConfig.spectrometers[i,5],
                                DeviceConfig.spectrometers[i,6],
                                usbRegistry.Vid.ToString(),
                                usbRegistry.Pid.ToString(),
                                };
                                Spectrometer spectrometer = new Spectrometer(commCt, setting);
                                devices.Add(spectrometer);
                                item++;
                                break;
                            }
                        }
                        for (int i = 0; i < DeviceConfig.ramans.GetLength(0); i++)
                        {
                            if (modelCode.Contains(DeviceConfig.ramans[i,0]))
                            {
                                string[] setting = {
                                DeviceConfig.type_raman.ToString(),
                                j.ToString(),
                                serialNumber,
                                DeviceConfig.ramans[i,1],
                                DeviceConfig.ramans[i,2],
                                DeviceConfig.ramans[i,3],
                                DeviceConfig.ramans[i,4],
                                DeviceConfig.ramans[i,5],
                                DeviceConfig.ramans[i,6],
                                DeviceConfig.ramans[i,7],
                                usbRegistry.Vid.ToString(),
                                usbRegistry.Pid.ToString(),
                                DeviceConfig.ramans[i,8],
                                };
                                Raman raman = new Raman(commCt, setting);
                                devices.Add(raman);
                                item++;
                                break;
                            }
                        }
                        // A match in any of the first three tables records the handle, advances j
                        // and skips the Others table and the j++ at the end of the loop.
                        if (item != 0)
                        {
                            usblist.Add(device);     //Add available device to a list
                            j++;
                            continue;
                        }
                        // Reached only when no laser, spectrometer or Raman entry matched. An
                        // entry here adds a Device without touching item.
                        for (int i = 0; i < DeviceConfig.Others.GetLength(0); i++)
                        {
                            if(modelCode.Contains (DeviceConfig.Others[i,0])){
                                string[] setting = {
                            DeviceConfig.type_other.ToString(),
                            j.ToString(),
                            serialNumber,
                            DeviceConfig.Others[i,1],
                            DeviceConfig.Others[i,2],
                            DeviceConfig.Others[i,3],
                            DeviceConfig.Others[i,4],
                            usbRegistry.Vid.ToString(),
                            usbRegistry.Pid.ToString(),                                
                            };
                                Others other = new Others(commCt, setting);
                                devices.Add(other);
                                break;
                            }
                        }
                        // The handle is kept even when nothing matched, so it is closed later but
                        // has no Device, which shifts usblist positions against devices positions.
                        usblist.Add(device);     //Add available device to a list
                    }
                }
                j++;
            }

            return devices;
        }
        public Device getDevice(int DeviceIndex)
        {
            // Throws ArgumentOutOfRangeException for an index outside devices.
            return devices[DeviceIndex];
        }

        // Close all available devices
        public void CloseAllDevice()
        {

            foreach (UsbDevice usb in usblist)
            {
                usb.Close();
            }
            // Clearing both lists is what lets InitDevices be called again without duplicating
            // entries.
            devices.Clear();
            usblist.Clear();
        }

        public void DetectDevices()
        {
            // The notifier is held only by this local and its event subscription; each call adds
            // another handler.
            IDeviceNotifier usbDeviceNotifier = DeviceNotifier.OpenDeviceNotifier();
            usbDeviceNotifier.OnDeviceNotify += new EventHandler<DeviceNotifyEventArgs>(RefreshDevices);
        }

        /// <summary>
        /// Runs on every USB arrival or removal event and rebuilds the whole device list.
        /// </summary>
        public void RefreshDevices(object sender, DeviceNotifyEventArgs e)
        {
            UsbRegDeviceList allDevices = UsbDevice.AllDevices;
            foreach (UsbRegistry usbRegistry in allDevices)
            {
                UsbDevice opened;
                // Opens and immediately closes each supported registry entry before the held
                // handles are released below.
                if (DeviceConfig.vendorIds.Contains(usbRegistry.Vid) && DeviceConfig.productIds.Contains(usbRegistry.Pid) && usbRegistry.Open(out opened))
                {
                    opened.Close();
                }
            }
            CloseAllDevice();
            // The returned list is the devices field itself, so callers read the new entries
            // through getDevice. Indexes obtained before the event may now refer to different
            // devices.
            InitDevices();


        }

        /// <summary>
        ///  Get Usb Manufacture string.
        /// </summary>
        /// <param name="DeviceIndex"> index of available device </param>
        /// <returns></returns>
        public string getManufactureString(int DeviceIndex)
        {
            // Indexes usblist, not devices, so the position can differ from the getDevice index
            // when a device matched several tables or none.
            return usblist[DeviceIndex].Info.ManufacturerString;
        }
        /// <summary>
        /// Get serial string from  Usb.
        /// </summary>
        /// <param name="DeviceIndex"> index of available device</param>
        /// <returns></returns>
        public string getSerialString(int DeviceIndex)
        {
            return usblist[DeviceIndex].Info.SerialString;
        }
        /// <summary>
        /// Get product string from Usb.
        /// </summary>
        /// <param name="DeviceIndex"> index of available device</param>
        /// <returns></returns>
        public string getProductString(int DeviceIndex)
        {
            return usblist[DeviceIndex].Info.ProductString;
        }
    }
}
