// Stand-in for LibUsbDotNet 2.x (namespace LibUsbDotNet.DeviceNotify) and the USB hardware behind it.
// Hot-plug: a notifier from DeviceNotifier.OpenDeviceNotifier() raises OnDeviceNotify when a simulated
// device is plugged in or pulled out with LibUsbDotNet.UsbDevice.Plug(serial) / UsbDevice.Unplug(serial).
using System;
using System.Collections.Generic;

namespace LibUsbDotNet.DeviceNotify
{
    public enum EventType { DeviceArrival = 0x8000, DeviceRemoveComplete = 0x8004 }

    public class UsbDeviceNotifyInfo
    {
        internal UsbDeviceNotifyInfo(int vid, int pid, string serial)
        {
            IdVendor = vid;
            IdProduct = pid;
            SerialNumber = serial;
        }

        public int IdVendor { get; private set; }
        public int IdProduct { get; private set; }
        public string SerialNumber { get; private set; }
    }

    public class DeviceNotifyEventArgs : EventArgs
    {
        internal DeviceNotifyEventArgs(EventType eventType, UsbDeviceNotifyInfo device)
        {
            EventType = eventType;
            Device = device;
        }

        public EventType EventType { get; private set; }
        public UsbDeviceNotifyInfo Device { get; private set; }
    }

    public interface IDeviceNotifier
    {
        event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify;
        bool Enabled { get; set; }
    }

    public static class DeviceNotifier
    {
        private static readonly List<SimNotifier> notifiers = new List<SimNotifier>();

        public static IDeviceNotifier OpenDeviceNotifier()
        {
            SimNotifier n = new SimNotifier();
            lock (notifiers) notifiers.Add(n);
            return n;
        }

        internal static void Raise(EventType type, int vid, int pid, string serial)
        {
            SimNotifier[] all;
            lock (notifiers) all = notifiers.ToArray();
            DeviceNotifyEventArgs e = new DeviceNotifyEventArgs(type, new UsbDeviceNotifyInfo(vid, pid, serial));
            // Handlers run synchronously on the thread that called UsbDevice.Plug or Unplug,
            // unlike LibUsbDotNet, whose notifiers raise OnDeviceNotify from operating-system
            // device notifications.
            foreach (SimNotifier n in all) n.Raise(e);
        }

        private class SimNotifier : IDeviceNotifier
        {
            public event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify;
            public bool Enabled { get; set; } = true;

            public void Raise(DeviceNotifyEventArgs e)
            {
                EventHandler<DeviceNotifyEventArgs> h = OnDeviceNotify;
                if (Enabled && h != null) h(this, e);
            }
        }
    }
}
