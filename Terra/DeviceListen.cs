/*
 * Turns a write of 1 to ListenFlag into a raise of the static OnNumberchanged event with null
 * event arguments, after which the flag drops back to 0; with no subscribers nothing fires and the
 * flag stays at 1.
 */
using System;

namespace Terra
{
    public class DeviceListen
    {
        private int listenFlag;
        public int ListenFlag
        {
            get
            {
                return this.listenFlag;
            }
            set
            {
                this.listenFlag = value;
                if (value == 1)
                {
                    whenDeviceNumberChange();
                }
            }
        }
        public delegate void DeviceNumberChanged(object sender,EventArgs e);

        static public event DeviceNumberChanged OnNumberchanged;

        private void whenDeviceNumberChange()
        {
            if (OnNumberchanged != null)
            {
                OnNumberchanged(this,null);
                this.ListenFlag = 0;
            }
        }
    }
}
