// Stand-in for the USB hardware behind LibUsbDotNet 2.x: a simulated spectrometer / laser / Raman module
// answering the firmware protocol of LQ_Optics_SDK and Terra from its own state. The devices are read from the
// plain-text file named by LIBUSB_SIM_DEVICES (format: see stubs/LibUsbDotNet/devices.txt); their state
// (written parameters, switches, plugged in or not) lasts until the variable changes or is unset.
//   EP1 out: 05 pp (read 16-byte slot pp) | 06 pp + data (write slot pp) | 02 + 4-byte big-endian ticks |
//            03 00 xx (switches) | 04 nn hi lo (laser power/current/period/TEC temperature/PWM) |
//            04 hi lo (laser level, 12 bits) | 0A 00 m (trigger mode) | 09 (take a spectrum)
//   EP1 in:  the answer to the last 05 / 03 00 63, zero-padded to the reader's buffer
//   EP2 in:  the spectrum taken by 09, little-endian 16-bit pixels, as many bytes as asked
//   EP0:     0xDD ready (0x11), 0xD3 integration ticks, 0xD2 FPGA version, 0xD1 main board ready (byte 4 = 0xAA),
//            0xEF re-initialise after main board on
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using LibUsbDotNet.Main;

namespace LibUsbDotNet.LibUsb
{
    internal class SimDevice
    {
        private class Line { public double Pixel, CountsPerMs, Width; public bool Laser; }

        private static readonly object sync = new object();
        private static string loadedPath;
        private static List<SimDevice> loaded = new List<SimDevice>();

        public int Vid, Pid;
        public string Serial, UsbSerial, Manufacturer, Product;
        public bool Plugged = true;

        private string fpga = "";
        private int pixels = 2048;
        private double ticksPerMs = 2400, dark = 1000, darkCurrent = 0, maxPower = 500;
        private readonly List<Line> lines = new List<Line>();
        private readonly byte[][] slots = new byte[256][];

        // switches and settings
        private bool lasersOn = true, mainBoardOn = true, laserSupplyOn = true, diodeOn, tecOn;
        private bool ccdTecPower, ccdTecEnable;
        private int ticks, laserCurrent, laserPeriod, pwmCorrect, triggerMode, tecTemperature = 25, ccdTecTemperature = 25;
        private double laserFraction;
        private byte[] ep1Answer, frame;

        /// <summary>The devices of the file named by LIBUSB_SIM_DEVICES (none when unset).</summary>
        public static List<SimDevice> Load()
        {
            string path = Environment.GetEnvironmentVariable("LIBUSB_SIM_DEVICES");
            lock (sync)
            {
                if (path != loadedPath)
                {
                    loadedPath = path;
                    loaded = string.IsNullOrEmpty(path) ? new List<SimDevice>() : Parse(File.ReadAllLines(path));
                }
                return loaded;
            }
        }

        private static List<SimDevice> Parse(string[] text)
        {
            List<SimDevice> list = new List<SimDevice>();
            SimDevice d = null;
            foreach (string raw in text)
            {
                string s = raw.Trim();
                if (s.Length == 0 || s.StartsWith("#")) continue;
                if (s.StartsWith("device "))
                {
                    d = new SimDevice();
                    d.Serial = d.UsbSerial = s.Substring(7).Trim();
                    d.SetSlot(0, Encoding.ASCII.GetBytes(d.Serial));
                    list.Add(d);
                    continue;
                }
                int eq = s.IndexOf('=');
                if (d == null || eq < 0) throw new FormatException("device file: bad line: " + raw);
                d.Set(s.Substring(0, eq).Trim(), s.Substring(eq + 1).Trim());
            }
            return list;
        }

        private static double Num(string s)
        {
            return s.StartsWith("0x") ? Convert.ToInt32(s, 16) : double.Parse(s, CultureInfo.InvariantCulture);
        }

        private void Set(string key, string value)
        {
            string[] f = value.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            switch (key)
            {
                case "vid": Vid = (int)Num(value); break;
                case "pid": Pid = (int)Num(value); break;
                case "manufacturer": Manufacturer = value; break;
                case "product": Product = value; break;
                case "usb_serial": UsbSerial = value; break;
                case "fpga": fpga = value; break;
                case "plugged": Plugged = value == "yes"; break;
                case "pixels": pixels = (int)Num(value); break;
                case "ticks_per_ms": ticksPerMs = Num(value); break;
                case "integration_ms": ticks = (int)(Num(value) * ticksPerMs); break;
                case "dark": dark = Num(value); break;
                case "dark_current": darkCurrent = Num(value); break;
                case "max_power": maxPower = Num(value); break;
                case "line":
                    lines.Add(new Line { Pixel = Num(f[0]), CountsPerMs = Num(f[1]), Width = Num(f[2]), Laser = f.Length > 3 && f[3] == "laser" });
                    break;
                default:
                    if (!key.StartsWith("slot ")) throw new FormatException("device file: unknown key " + key);
                    SetSlot(Convert.ToInt32(key.Substring(5), 16), Encoding.ASCII.GetBytes(value));
                    break;
            }
        }

        private void SetSlot(int slot, byte[] data)
        {
            slots[slot] = new byte[16];
            Array.Copy(data, slots[slot], Math.Min(16, data.Length));
        }

        /// <summary>EP1 / EP2 in: copies the pending answer into the buffer; -1 (time-out) when none is pending.</summary>
        public int Read(byte ep, byte[] buffer, int length)
        {
            lock (this)
            {
                byte[] data = ep == (byte)ReadEndpointID.Ep02 ? frame : ep1Answer;
                // With nothing pending this returns -1 at once; a real bulk read waits until its
                // timeout for the device to answer.
                if (data == null) return -1;
                if (ep == (byte)ReadEndpointID.Ep02) frame = null; else ep1Answer = null;
                Array.Clear(buffer, 0, length);
                Array.Copy(data, buffer, Math.Min(length, data.Length));
                // This reports the whole requested length even when the answer is shorter and
                // zero-padded, whereas a real bulk read reports only the bytes the device sent.
                return length;
            }
        }

        /// <summary>EP1 out: carries out one command.</summary>
        public int Write(byte ep, byte[] b, int length)
        {
            if (ep != (byte)WriteEndpointID.Ep01 || length < 1) return -1;
            lock (this)
            {
                switch (b[0])
                {
                    case 0x02:
                        ticks = (b[1] << 24) | (b[2] << 16) | (b[3] << 8) | b[4];
                        break;
                    case 0x03:
                        Switch(b);
                        break;
                    case 0x04:
                        if (length == 3) laserFraction = Math.Min(1, (b[1] * 16 + (b[2] >> 4)) / 4095.0);
                        else Setting(b[1], b[2] * 256 + b[3]);
                        break;
                    case 0x05:
                        ep1Answer = (byte[])(slots[b[1]] ?? new byte[16]).Clone();
                        break;
                    case 0x06:
                        byte[] data = new byte[Math.Max(0, length - 2)];
                        Array.Copy(b, 2, data, 0, data.Length);
                        SetSlot(b[1], data);
                        break;
                    case 0x09:
                        frame = TakeSpectrum();
                        break;
                    case 0x0A:
                        triggerMode = b[2];
                        break;
                    default:
                        return -1;
                }
                return length;
            }
        }

        private void Switch(byte[] b)
        {
            switch (b[2])
            {
                case 0x00: lasersOn = false; break;
                case 0x11: lasersOn = true; break;
                case 0x10: mainBoardOn = false; break;
                case 0x12: mainBoardOn = true; frame = null; break;
                case 0x20: laserSupplyOn = false; break;
                case 0x21: laserSupplyOn = true; break;
                case 0x30: diodeOn = false; break;
                case 0x31: diodeOn = true; break;
                case 0x40: tecOn = false; break;
                case 0x41: tecOn = true; break;
                case 0x50: ccdTecPower = false; break;
                case 0x51: ccdTecPower = true; break;
                case 0x60: ccdTecEnable = false; break;
                case 0x61: ccdTecEnable = true; break;
                case 0x62: ccdTecTemperature = b[3] == 1 ? -b[4] : b[4]; break;
                case 0x63:
                    int t = Math.Abs(ccdTecTemperature);
                    bool cooling = ccdTecPower && ccdTecEnable;
                    ep1Answer = new byte[] { (byte)(ccdTecPower ? 1 : 0), (byte)(ccdTecEnable ? 1 : 0), 0,
                        (byte)(ccdTecTemperature < 0 ? 1 : 0), (byte)t, (byte)(cooling ? 1 : 2), 1 };
                    break;
            }
        }

        private void Setting(int what, int value)
        {
            switch (what)
            {
                case 1: laserFraction = Math.Min(1, value / maxPower); break;
                case 2: laserCurrent = value; break;
                case 3: laserPeriod = value; break;
                case 4: tecTemperature = value & 0xFF; if ((value >> 8) == 1) tecTemperature = -tecTemperature; break;
                case 5: pwmCorrect = value; break;
                case 6: laserFraction = Math.Min(1, value / 4800.0); break;
            }
        }

        /// <summary>Dark level + dark current (halving every 6 °C of cooling) + the lines, for the set integration time.</summary>
        private byte[] TakeSpectrum()
        {
            byte[] bytes = new byte[pixels * 2];
            if (!mainBoardOn) return bytes;
            double ms = ticks / ticksPerMs;
            double emission = lasersOn && laserSupplyOn && diodeOn ? laserFraction : 0;
            double darkCounts = darkCurrent * ms * Math.Pow(2, ((tecOn ? tecTemperature : 25) - 25) / 6.0);
            for (int i = 0; i < pixels; i++)
            {
                double v = dark + darkCounts;
                foreach (Line l in lines)
                    v += l.CountsPerMs * ms * (l.Laser ? emission : 1) * Math.Exp(-0.5 * Math.Pow((i - l.Pixel) / l.Width, 2));
                int n = (int)Math.Min(65535, Math.Round(v));
                bytes[2 * i] = (byte)(n & 0xFF);
                bytes[2 * i + 1] = (byte)(n >> 8);
            }
            return bytes;
        }

        /// <summary>EP0 vendor requests; returns the bytes answered.</summary>
        public int Control(UsbSetupPacket setup, byte[] buffer, int length)
        {
            lock (this)
            {
                byte[] answer;
                switch (setup.Request)
                {
                    case 0xDD: answer = new byte[] { 0x11 }; break;
                    case 0xD3: answer = new[] { (byte)(ticks >> 24), (byte)(ticks >> 16), (byte)(ticks >> 8), (byte)ticks }; break;
                    case 0xD2: answer = Encoding.ASCII.GetBytes(fpga); break;
                    case 0xD1: answer = new byte[] { 0, 0, 0, 0, (byte)(mainBoardOn ? 0xAA : 0) }; break;
                    case 0xEF: frame = null; ep1Answer = null; answer = new byte[0]; break;
                    default: return -1;
                }
                Array.Clear(buffer, 0, length);
                Array.Copy(answer, buffer, Math.Min(length, answer.Length));
                return Math.Min(length, answer.Length);
            }
        }
    }
}
