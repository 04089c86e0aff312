/*
 * Drives a device through CommandControl by turning each Device operation into a short byte packet
 * sent with EP1Write, reading any reply with EP1Read. Getters write a two-byte GET request, wait
 * 20 ms, read, and convert the reply with Utils.getString. Text setters put SET, a selector and up
 * to 16 ASCII bytes into an 18-byte packet. Numeric setters clamp their input and split it into
 * bytes. The spectrum members return fixed null, false or 0 and send nothing. Every method runs
 * under one static lock shared by all Others instances, so only one command sequence is in flight
 * across all of them at a time.
 */
using System;
using System.Linq;
using System.Text;
namespace LQ_Optics_SDK
{
    class Others : Device
    {
        /// <summary>
        /// Static, so every Others instance shares this single lock and calls on two different
        /// devices still run one after another. C# locks are reentrant, so a locked method can call
        /// another locked method on the same thread without deadlock; getIsSupportedBoarderControl
        /// does this with getFirmwareVersion.
        /// </summary>
        static  object locker = new object();//并发锁
        /// <summary>
        /// Transport set once by the constructor; every device exchange in this class goes through
        /// its EP1Write and EP1Read.
        /// </summary>
        private CommandControl cmd;

        /// <summary>
        /// Fills the inherited device description from a record that is already split into fields.
        /// Entry 0 is not read; entries 1 through 8 give index, serial number, pixel count,
        /// integration ratio, two minimum times, Vid and Pid. A record with fewer than nine entries
        /// throws IndexOutOfRangeException, and a non-numeric entry throws FormatException from
        /// Parse. float.Parse uses the current culture's decimal separator.
        /// </summary>
        public Others(CommandControl Cmd, string[] filed)
        {
            lock (locker)
            {
                cmd = Cmd;
                // The device type is fixed by this class and is not read from the record.
                type = DeviceConfig.type_other;
                DeviceIndex = int.Parse(filed[1]);
                DeviceSN = filed[2];
                numberOfPixels = int.Parse(filed[3]);
                integrationRatio = int.Parse(filed[4]);
                minIntegrationTime = float.Parse(filed[5]);
                minReadDataTime = float.Parse(filed[6]);
                Vid = int.Parse(filed[7]);
                Pid = int.Parse(filed[8]);
            }
        }

        /// <summary>
        /// Sends an 18-byte packet: SET, SET_SerialNumber, then up to 16 ASCII bytes of sn,
        /// followed by zeros. DeviceSN changes only when the write succeeds, so after a failed
        /// write it still holds the previous serial. A null sn throws on sn.Length before anything
        /// is sent.
        /// </summary>
        public override bool setSerialNumber(string sn)
        {
            lock (locker)
            {
                // Every exchange in this class starts with a 20 ms pause, which spaces commands
                // apart even when callers issue them back to back.
                System.Threading.Thread.Sleep(20);
                int ii = 0;
                byte[] outData = new byte[18];
                outData[0] = ConstValue.SET;
                outData[1] = ConstValue.SET_SerialNumber;
                // Strings longer than 16 characters are cut to their first 16 for the packet, but
                // DeviceSN below keeps the full string.
                int len = Math.Min(sn.Length, 16);
                byte[] newSN = Encoding.ASCII.GetBytes(sn);
                for (ii = 0; ii < len; ii++)
                {
                    outData[ii + 2] = newSN[ii];
                }
                // After the copy, ii equals len, and adding 2 moves it to the first packet index
                // after the text. For sn = "AB12", ii goes from 4 to 6, and bytes 6 through 17 are
                // set to zero.
                ii += 2;
                for (; ii < 18; ii++)
                {
                    outData[ii] = 0x00;
                }
                if (cmd.EP1Write(outData))
                {
                    DeviceSN = sn;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Only stores the averaging count in the inherited field; nothing is sent to the device.
        /// </summary>
        public override void setScansToAverage(int averagetimes)
        {
            lock (locker)
            {
                Averagetimes = averagetimes;
            }
        }
        /// <summary>
        /// Clamps current to 0..1200 and sends it big-endian after the header 0x04,
        /// SET_LaserCurrent. For 1000: 1000 / 256 = 3 and 1000 % 256 = 232, so the packet ends with
        /// 3, 232. The clamp keeps the high byte at 4 or below, so Convert.ToByte cannot overflow.
        /// </summary>
        public override bool setLaserCurrent(int current)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                if (current < 0)
                    current = 0;
                else if (current > 1200)
                    current = 1200;
                byte[] outData = new byte[4];
                outData[0] = 0x04;
                outData[1] = ConstValue.SET_LaserCurrent;
                outData[2] = Convert.ToByte(current / 256);
                outData[3] = Convert.ToByte(current % 256);
                if (cmd.EP1Write(outData))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Write the GET request, wait 20 ms, then read and convert the reply with Utils.getString.
        /// If the write fails it returns null without reading; otherwise the result is whatever
        /// Utils.getString makes of the raw reply.
        /// </summary>
        public override string getBadPoint()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[2];
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.GET_BadPoint;
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                // This second pause puts 20 ms between the device receiving the request and the
                // reply being read.
                System.Threading.Thread.Sleep(20);
                return Utils.getString(cmd.EP1Read());
            }
        }

        /// <summary>
        /// Same write, wait and read steps as getBadPoint, with selector GET_FirmWareVersion.
        /// getIsSupportedBoarderControl calls this method for its fallback check.
        /// </summary>
        public override string getFirmwareVersion()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[2];
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.GET_FirmWareVersion;
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                return Utils.getString(cmd.EP1Read());
            }
        }

        /// <summary>
        /// Same exchange with selector GET_Wavelength; setLaserWavelength writes the value with
        /// SET_Wavelength.
        /// </summary>
        public override string getLaserWavelength()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[2];
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.GET_Wavelength;
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                return Utils.getString(cmd.EP1Read());
            }
        }

        /// <summary>
        /// Returns 0 without contacting the device.
        /// </summary>
        public override int getMaxValueOfPixel()
        {
            lock (locker)
            {
                return 0;
            }
        }

        /// <summary>
        /// Same exchange with selector GET_NonlinearOrder.
        /// </summary>
        public override string getNonlinearOrder()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[2];
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.GET_NonlinearOrder;
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                return Utils.getString(cmd.EP1Read());
            }
        }

        /// <summary>
        /// Same exchange with selector GET_PowerCalicoeff.
        /// </summary>
        public override string getPowerCalicoeff()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[2];
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.GET_PowerCalicoeff;
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                return Utils.getString(cmd.EP1Read());
            }
        }

        /// <summary>
        /// Same exchange with selector GET_Slit. The request buffer here is three bytes long, and
        /// its third byte stays zero.
        /// </summary>
        public override string getSlit()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[3];
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.GET_Slit;
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                return Utils.getString(cmd.EP1Read());
            }
        }

        /// <summary>
        /// The laser, LD, TEC and MB switches all send a three-byte packet 0x03, 0x00, X and differ
        /// only in X. This one sends X = 0x00 and returns the write result directly.
        /// </summary>
        public override bool setLaserAllOff()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[3];
                outData[0] = 0x03;
                outData[1] = 0x00;
                outData[2] = 0x00;
                return cmd.EP1Write(outData);
            }
        }

        /// <summary>
        /// Same packet as setLaserAllOff, with last byte 0x11.
        /// </summary>
        public override bool setLaserAllOn()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[3];
                outData[0] = 0x03;
                outData[1] = 0x00;
                outData[2] = 0x11;
                return cmd.EP1Write(outData);
            }
        }

        /// <summary>
        /// Clamps power to 0..1000 and sends it big-endian: 1000 = 3 × 256 + 232 becomes 3, 232,
        /// and 0 becomes 0, 0. Any negative value, however large, is sent as 0.
        /// </summary>
        public override bool setLaserPower(int power)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                if (power < 0)
                    power = 0;
                else if (power > 1000)
                    power = 1000;

                byte[] outData = new byte[4];
                outData[0] = 0x04;
                outData[1] = ConstValue.SET_LaserPower;
                outData[2] = Convert.ToByte(power / 256);
                outData[3] = Convert.ToByte(power % 256);
                return cmd.EP1Write(outData);
            }
        }

        /// <summary>
        /// Clamps Period to 0..10000 and splits it the same way as setLaserPower. For 10000 = 39 ×
        /// 256 + 16, bytes 2 and 3 are 39 and 16; the clamp keeps the high byte within a byte's
        /// range.
        /// </summary>
        public override bool setLaserPeriod(int Period)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                if (Period < 0)
                    Period = 0;
                else if (Period > 10000)
                    Period = 10000;

                byte[] outData = new byte[4];
                outData[0] = 0x04;
                outData[1] = ConstValue.SET_Period;
                outData[2] = Convert.ToByte(Period / 256);
                outData[3] = Convert.ToByte(Period % 256);
                return cmd.EP1Write(outData);
            }
        }

        /// <summary>
        /// Packs level into 12 bits across two bytes. Byte 1 holds level / 16, and byte 2 holds the
        /// low four bits moved into its upper nibble, because % binds tighter than &lt;&lt;. For
        /// level 300: 300 / 16 = 18, and (300 % 16) &lt;&lt; 4 = 12 &lt;&lt; 4 = 192. There is no
        /// clamp, so Convert.ToByte throws OverflowException for level 4096 or above and for any
        /// negative level, where the quotient or the shifted remainder is negative.
        /// </summary>
        public override bool LevelSet(int level)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[3];
                outData[0] = 0x04;
                outData[1] = Convert.ToByte(level / 16);
                outData[2] = Convert.ToByte(level % 16 << 4);
                return cmd.EP1Write(outData);
            }
        }

        /// <summary>
        /// Returns false without sending anything, so this device type never reports integration
        /// time as set.
        /// </summary>
        public override bool setIntegrationTime(double time)
        {
            lock (locker)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null without reading; length is not used.
        /// </summary>
        public override byte[] getSingleSpectrumParam(int length)
        {
            lock (locker)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null; no wavelength table is built for this device type.
        /// </summary>
        public override double[] getWavelengths()
        {
            lock (locker)
            {
                return null;
            }
        }

        /// <summary>
        /// Reports false without querying the device.
        /// </summary>
        public override bool SpectrumReadyToReadCheck()
        {
            lock (locker)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns null; no spectrum is read.
        /// </summary>
        public override double[] getSingleSpectrum()
        {
            lock (locker)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns null without any device exchange.
        /// </summary>
        public override double[] getSpectrum()
        {
            lock (locker)
            {
                return null;
            }
        }

        /// <summary>
        /// Reports false without checking anything.
        /// </summary>
        public override bool isSpectrumValid()
        {
            lock (locker)
            {
                return false;
            }
        }

        /// <summary>
        /// Same 18-byte text packet as setSerialNumber, with selector SET_FirmwareVersion. On
        /// success, the inherited firmwareVersion field keeps the full string, even though at most
        /// 16 bytes were sent. getFirmwareVersion queries the device and does not read this field.
        /// </summary>
        public override bool setFirmwareVersion(string FirmwareVersion)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                int ii = 0;
                byte[] outData = new byte[18];
                outData[0] = ConstValue.SET;
                outData[1] = ConstValue.SET_FirmwareVersion;
                int len = Math.Min(FirmwareVersion.Length, 16);
                byte[] newVersion = Encoding.ASCII.GetBytes(FirmwareVersion);
                for (ii = 0; ii < len; ii++)
                {
                    outData[ii + 2] = newVersion[ii];
                }
                ii += 2;
                for (; ii < 18; ii++)
                {
                    outData[ii] = 0x00;
                }
                if (cmd.EP1Write(outData))
                {
                    this.firmwareVersion = FirmwareVersion;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Reads four coefficients in four separate request-reply exchanges, using selectors
        /// Get_WaveLengthCoeff_0 through _3, and stores each reply at the matching index of ret. A
        /// failed write returns null at once, and replies already read are dropped. After all four,
        /// a null entry also makes the whole result null, so callers get either four strings or
        /// null. The seven pauses hold the shared lock for at least 140 ms.
        /// </summary>
        public override string[] getWavelengthCalicoeff()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                var ret = new string[4];
                byte[] outData = new byte[2];
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_WaveLengthCoeff_0;
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[0] = (Utils.getString(cmd.EP1Read()));
                // outData is reused for each exchange; only byte 1 changes, and byte 0 is
                // rewritten with the same GET value.
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_WaveLengthCoeff_1;
                // This pause after a read and before the next write puts 20 ms between consecutive
                // exchanges.
                System.Threading.Thread.Sleep(20);
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[1] = (Utils.getString(cmd.EP1Read()));
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_WaveLengthCoeff_2;
                System.Threading.Thread.Sleep(20);
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[2] = (Utils.getString(cmd.EP1Read()));
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_WaveLengthCoeff_3;
                System.Threading.Thread.Sleep(20);
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                ret[3] = (Utils.getString(cmd.EP1Read()));
                // Only null is rejected; a non-null entry passes whatever its content.
                for (int i = 0; i < 4; i++)
                {
                    if (ret[i] == null)
                    {
                        return null;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Same sequence as getWavelengthCalicoeff, stretched to eight exchanges with selectors
        /// Get_NonlinearCoeff_0 through _7 that fill ret[0] to ret[7]. The result is all or
        /// nothing: a failed write or any null entry returns null. Sixteen 20 ms pauses hold the
        /// shared lock for at least 320 ms per call.
        /// </summary>
        public override string[] getNonLinearCalicoeff()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                var ret = new string[8];
                byte[] outData = new byte[2];
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_NonlinearCoeff_0;
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[0] = (Utils.getString(cmd.EP1Read()));
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_NonlinearCoeff_1;
                System.Threading.Thread.Sleep(20);
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[1] = (Utils.getString(cmd.EP1Read()));
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_NonlinearCoeff_2;
                System.Threading.Thread.Sleep(20);
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[2] = (Utils.getString(cmd.EP1Read()));
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_NonlinearCoeff_3;
                System.Threading.Thread.Sleep(20);
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[3] = (Utils.getString(cmd.EP1Read()));
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_NonlinearCoeff_4;
                System.Threading.Thread.Sleep(20);
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[4] = (Utils.getString(cmd.EP1Read()));
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_NonlinearCoeff_5;
                System.Threading.Thread.Sleep(20);
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[5] = (Utils.getString(cmd.EP1Read()));
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_NonlinearCoeff_6;
                System.Threading.Thread.Sleep(20);
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[6] = (Utils.getString(cmd.EP1Read()));
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_NonlinearCoeff_7;
                System.Threading.Thread.Sleep(20);
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[7] = (Utils.getString(cmd.EP1Read()));
                for (int i = 0; i < 8; i++)
                {
                    if (ret[i] == null)
                    {
                        return null;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Seven exchanges with selectors Get_YCaliCoeff_0 through _6, with the same all-or-nothing
        /// result as the other coefficient getters. Fourteen pauses hold the lock for at least 280
        /// ms.
        /// </summary>
        public override string[] getYCaliCoeff()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                var ret = new string[7];
                byte[] outData = new byte[2];
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_YCaliCoeff_0;
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[0] = (Utils.getString(cmd.EP1Read()));
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_YCaliCoeff_1;
                System.Threading.Thread.Sleep(20);
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[1] = (Utils.getString(cmd.EP1Read()));
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_YCaliCoeff_2;
                System.Threading.Thread.Sleep(20);
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[2] = (Utils.getString(cmd.EP1Read()));
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_YCaliCoeff_3;
                System.Threading.Thread.Sleep(20);
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[3] = (Utils.getString(cmd.EP1Read()));
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_YCaliCoeff_4;
                System.Threading.Thread.Sleep(20);
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[4] = (Utils.getString(cmd.EP1Read()));
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_YCaliCoeff_5;
                System.Threading.Thread.Sleep(20);
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[5] = (Utils.getString(cmd.EP1Read()));
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.Get_YCaliCoeff_6;
                System.Threading.Thread.Sleep(20);
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                ret[6] = (Utils.getString(cmd.EP1Read()));
                for (int i = 0; i < 7; i++)
                {
                    if (ret[i] == null)
                    {
                        return null;
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Same 18-byte text packet as setSerialNumber, with selector SET_Slit. The inherited slit
        /// field is updated only after a successful write; the parameter has the same name, so the
        /// assignment needs this to reach the field.
        /// </summary>
        public override bool setSlit(string slit)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                int ii = 0;
                byte[] outData = new byte[18];
                outData[0] = ConstValue.SET;
                outData[1] = ConstValue.SET_Slit;
                int len = Math.Min(slit.Length, 16);

                byte[] newslit = Encoding.ASCII.GetBytes(slit);
                for (ii = 0; ii < len; ii++)
                {
                    outData[ii + 2] = newslit[ii];
                }
                ii += 2;
                for (; ii < 18; ii++)
                {
                    outData[ii] = 0x00;
                }
                if (cmd.EP1Write(outData))
                {
                    this.slit = slit;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Sends the text like setSlit but keeps no local copy, so the stored value can only be
        /// read back through getLaserWavelength.
        /// </summary>
        public override bool setLaserWavelength(string Laserwavelength)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                int ii = 0;
                byte[] outData = new byte[18];
                outData[0] = ConstValue.SET;
                outData[1] = ConstValue.SET_Wavelength;

                byte[] newstring = Encoding.ASCII.GetBytes(Laserwavelength);
                int len = Math.Min(Laserwavelength.Length, 16);
                for (ii = 0; ii < len; ii++)
                {
                    outData[ii + 2] = newstring[ii];
                }
                ii += 2;
                for (; ii < 18; ii++)
                {
                    outData[ii] = 0x00;
                }
                if (cmd.EP1Write(outData))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Sends each array element as its own 18-byte packet. Byte 1 starts at
        /// Get_NonlinearCoeff_0 and grows by one per element, so element i goes out with that
        /// starting value plus i. ii counts successful writes, and the loop keeps going after a
        /// failure; the result is true only if every element was written. An empty array sends
        /// nothing and returns true, and a null array throws on Length.
        /// </summary>
        public override bool setNonLinearCalicoeff(string[] NonLinearCalicoeff)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                int ii = 0;
                byte[] outData = new byte[18];
                outData[0] = ConstValue.SET;
                outData[1] = ConstValue.Get_NonlinearCoeff_0;
                for (int i = 0; i < NonLinearCalicoeff.Length; i++)
                {
                    int j = 0;
                    // Each element passes through Utils.formatLength before ASCII encoding. The
                    // copy below has no length cap, so it needs the formatted text to be at most
                    // 16 bytes; a longer one would index past byte 17 and throw.
                    byte[] bytes = Encoding.ASCII.GetBytes(Utils.formatLength(NonLinearCalicoeff[i]));
                    int len = bytes.Length;
                    for (j = 0; j < len; j++)
                    {
                        outData[j + 2] = bytes[j];
                    }
                    // The packet is reused across elements, so this zero fill clears what a longer
                    // previous value left behind. After a 10-byte value, a 6-byte value leaves j =
                    // 8, and bytes 8 through 17 are set to zero.
                    j += 2;
                    for (; j < 18; j++)
                    {
                        outData[j] = 0;
                    }
                    if (cmd.EP1Write(outData))
                    {
                        ii++;
                    }
                    System.Threading.Thread.Sleep(20);
                    outData[1]++;
                }
                if (ii == NonLinearCalicoeff.Length)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Same per-element loop as setNonLinearCalicoeff, with byte 1 starting at
        /// Get_YCaliCoeff_0. It returns true only when every element's write succeeded, which
        /// includes an empty array.
        /// </summary>
        public override bool setYCaliCoeff(string[] YCaliCoeff)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                int ii = 0;
                byte[] outData = new byte[18];
                outData[0] = ConstValue.SET;
                outData[1] = ConstValue.Get_YCaliCoeff_0;
                for (int i = 0; i < YCaliCoeff.Length; i++)
                {
                    int j = 0;
                    byte[] bytes = Encoding.ASCII.GetBytes(Utils.formatLength(YCaliCoeff[i]));
                    int len = bytes.Length;
                    for (j = 0; j < len; j++)
                    {
                        outData[j + 2] = bytes[j];
                    }
                    j += 2;
                    for (; j < 18; j++)
                    {
                        outData[j] = 0;
                    }
                    if (cmd.EP1Write(outData))
                    {
                        ii++;
                    }
                    System.Threading.Thread.Sleep(20);
                    outData[1]++;
                }
                if (ii == YCaliCoeff.Length)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Same per-element loop, with byte 1 starting at Get_WaveLengthCoeff_0. Every element is
        /// formatted by Utils.formatLength and must fit in 16 bytes.
        /// </summary>
        public override bool setWavelengthCalicoeff(string[] WavelengthCalicoeff)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                int ii = 0;
                byte[] outData = new byte[18];
                outData[0] = ConstValue.SET;
                outData[1] = ConstValue.Get_WaveLengthCoeff_0;
                for (int i = 0; i < WavelengthCalicoeff.Length; i++)
                {
                    int j = 0;
                    byte[] bytes = Encoding.ASCII.GetBytes(Utils.formatLength(WavelengthCalicoeff[i]));
                    int len = bytes.Length;
                    for (j = 0; j < len; j++)
                    {
                        outData[j + 2] = bytes[j];
                    }
                    j += 2;
                    for (; j < 18; j++)
                    {
                        outData[j] = 0;
                    }
                    if (cmd.EP1Write(outData))
                    {
                        ii++;
                    }

                    // Each packet is followed by a 20 ms pause, so n elements hold the shared lock
                    // for roughly (n + 1) × 20 ms.
                    System.Threading.Thread.Sleep(20);
                    outData[1]++;
                }
                if (ii == WavelengthCalicoeff.Length)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Sends a single 18-byte text packet with SET_NonlinearOrder. Like the coefficient
        /// setters, it formats the text with Utils.formatLength and copies it without a 16-byte
        /// cap. Nothing is kept locally.
        /// </summary>
        public override bool setNonlinearOrder(string NonlinearOrder)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                int ii = 0;
                byte[] outData = new byte[18];
                outData[0] = ConstValue.SET;
                outData[1] = ConstValue.SET_NonlinearOrder;
                byte[] bytes = Encoding.ASCII.GetBytes(Utils.formatLength(NonlinearOrder));
                int len = bytes.Length;
                for (ii = 0; ii < len; ii++)
                {
                    outData[ii + 2] = bytes[ii];
                }
                ii += 2;
                for (; ii < 18; ii++)
                {
                    outData[ii] = 0;
                }
                if (cmd.EP1Write(outData))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Sends up to 16 ASCII bytes with SET_BadPoint. Here the cap comes from the encoded byte
        /// count rather than the character count. No local copy is kept.
        /// </summary>
        public override bool setBadPoint(string BadPoint)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                int ii = 0;
                byte[] outData = new byte[18];
                outData[0] = ConstValue.SET;
                outData[1] = ConstValue.SET_BadPoint;
                byte[] bytes = Encoding.ASCII.GetBytes(BadPoint);
                int len = Math.Min(bytes.Length, 16);
                for (ii = 0; ii < len; ii++)
                {
                    outData[ii + 2] = bytes[ii];
                }
                ii += 2;
                for (; ii < 18; ii++)
                {
                    outData[ii] = 0;
                }
                if (cmd.EP1Write(outData))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Same packet shape and byte-count cap as setBadPoint, with selector SET_PowerCalicoeff.
        /// </summary>
        public override bool setPowerCalicoeff(string PowerCalicoeff)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                int ii = 0;
                byte[] outData = new byte[18];
                outData[0] = ConstValue.SET;
                outData[1] = ConstValue.SET_PowerCalicoeff;
                byte[] bytes = Encoding.ASCII.GetBytes(PowerCalicoeff);
                int len = Math.Min(bytes.Length, 16);
                for (ii = 0; ii < len; ii++)
                {
                    outData[ii + 2] = bytes[ii];
                }
                ii += 2;
                for (; ii < 18; ii++)
                {
                    outData[ii] = 0;
                }
                if (cmd.EP1Write(outData))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Switch packet 0x03, 0x00, 0x31; SetLDOff differs only in the last byte, 0x30.
        /// </summary>
        public override bool SetLDOn()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[3];
                outData[0] = 0x03;
                outData[1] = 0x00;
                outData[2] = 0x31;
                if (cmd.EP1Write(outData))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        /// <summary>
        /// Same packet as SetLDOn, with last byte 0x30; returns whether the write succeeded.
        /// </summary>
        public override bool SetLDOff()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[3];
                outData[0] = 0x03;
                outData[1] = 0x00;
                outData[2] = 0x30;
                if (cmd.EP1Write(outData))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        /// <summary>
        /// Switch packet ending in 0x41; SetTECOff ends in 0x40.
        /// </summary>
        public override bool SetTECOn()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[3];
                outData[0] = 0x03;
                outData[1] = 0x00;
                outData[2] = 0x41;
                if (cmd.EP1Write(outData))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Same three-byte switch packet, with last byte 0x40.
        /// </summary>
        public override bool SetTECOff()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[3];
                outData[0] = 0x03;
                outData[1] = 0x00;
                outData[2] = 0x40;
                if (cmd.EP1Write(outData))
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }

        /// <summary>
        /// Same request-reply steps as the string getters, but returns the raw bytes from EP1Read
        /// without conversion, or null when the request write fails.
        /// </summary>
        public override byte[] ReadLaserState()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[2];
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.GET_LaserState;
                if (!(cmd.EP1Write(outData)))
                {
                    return null;
                }
                System.Threading.Thread.Sleep(20);
                return cmd.EP1Read();
            }
        }

        /// <summary>
        /// Clamps Temperature to -20..60 and sends sign and magnitude separately: byte 2 is 1 for a
        /// negative value and 0 otherwise, and byte 3 is the absolute value. For -5 the bytes are
        /// 1, 5; 75 is clamped to 60 and gives 0, 60.
        /// </summary>
        public override bool SetTECTemperature(int Temperature)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);

                if (Temperature < -20)
                {
                    Temperature = -20;
                }
                else if (Temperature > 60)
                {
                    Temperature = 60;
                }

                byte[] outData = new byte[4];
                outData[0] = 0x04;
                outData[1] = ConstValue.SET_TEC_Tempreture;
                outData[2] = 0x00;
                if (Temperature < 0)
                {
                    outData[2] = 0x01;
                }
                outData[3] = Convert.ToByte(Math.Abs(Temperature));
                if (cmd.EP1Write(outData))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Sends TriggerMode as one byte after 0x0A, 0x00, with no clamp. Convert.ToByte throws
        /// OverflowException for values outside 0..255 before anything is written.
        /// </summary>
        public override bool setTriggerMode(int TriggerMode)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[3];
                outData[0] = 0x0A;
                outData[1] = 0x00;
                outData[2] = Convert.ToByte(TriggerMode);
                if (cmd.EP1Write(outData))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Switch packet ending in 0x12; setMBOff sends 0x10.
        /// </summary>
        public override bool setMBOn()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[3];
                outData[0] = 0x03;
                outData[1] = 0x00;
                outData[2] = 0x12;
                if (cmd.EP1Write(outData))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

        }

        /// <summary>
        /// Same three-byte switch packet, with last byte 0x10.
        /// </summary>
        public override bool setMBOff()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[3];
                outData[0] = 0x03;
                outData[1] = 0x00;
                outData[2] = 0x10;
                if (cmd.EP1Write(outData))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Accepts only 0 and 1; any other flag returns false without contacting the device. The
        /// packet carries 0xA0, then 0x11 for 1 or 0x00 for 0, which are the same byte pairs
        /// getIsSupportedBoarderControl checks in the reply.
        /// </summary>
        public override bool setIsSupportedBoarderControl(int flag)
        {
            lock (locker)
            {
                if (flag == 1 || flag == 0)
                {
                    System.Threading.Thread.Sleep(20);
                    byte[] outData = new byte[4];
                    outData[0] = ConstValue.SET;
                    outData[1] = ConstValue.SET_IS_SUPPORTED_BORAD_CONTROL;
                    outData[2] = 0xA0;
                    outData[3] = (byte)(flag == 1 ? 0x11 : 0x00);
                    return cmd.EP1Write(outData);
                }
                return false;
            }
        }
        /// <summary>
        /// Returns 1 for supported, 0 for not supported, and 2 when the query write fails. It reads
        /// the firmware version first, then sends the flag query. A reply starting 0xA0, 0x11 gives
        /// 1, and one starting 0xA0, 0x00 gives 0. Any other reply, or null, falls back to matching
        /// the firmware version against DeviceConfig.FirmwareVersion_SupportBoardControl.
        /// </summary>
        public override int getIsSupportedBoarderControl()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(20);
                byte[] outData = new byte[2];
                outData[0] = ConstValue.GET;
                outData[1] = ConstValue.GET_IS_SUPPORTED_BORAD_CONTROL;
                // Called while this method already holds the lock, which works because the lock is
                // reentrant. It completes its own write and read before the flag query is written.
                // A null version becomes an empty string, which fails both fallback tests below.
                string FirmwareVersion= getFirmwareVersion() ?? "";
                if (!(cmd.EP1Write(outData)))
                {
                    // 2 is returned only when the write fails; a failed or unexpected read is
                    // handled by the fallback instead.
                    return 2;
                }
                System.Threading.Thread.Sleep(20);
                byte[] ret = cmd.EP1Read();
                // ret[0] and ret[1] are read only after the null check, so a non-null reply must
                // have at least two bytes.
                if (ret != null && ret[0] == 0xA0 && ret[1] == 0x11)
                {
                    return 1;
                }
                else if (ret != null && ret[0] == 0xA0 && ret[1] == 0x00)
                {
                    return 0;
                }
                //强行说明
                //当读取到版本号包含就一定支持固件控制光谱是否包含首尾1位3坏点版
                if (FirmwareVersion.IndexOf("\0") > 1 && DeviceConfig.FirmwareVersion_SupportBoardControl.Contains(FirmwareVersion.Substring(0, FirmwareVersion.IndexOf("\0"))) ||
                    FirmwareVersion.IndexOf(" ") > 1 && DeviceConfig.FirmwareVersion_SupportBoardControl.Contains(FirmwareVersion.Substring(0, FirmwareVersion.IndexOf(" "))))
                {
                    // Reached when the version text up to its first NUL, or up to its first space,
                    // is found in FirmwareVersion_SupportBoardControl. Each cut position must be
                    // greater than 1, so the prefix has at least two characters. Because && binds
                    // tighter than ||, each cut is tested only together with its own position
                    // check.
                    return 1;
                }
                // Both an unrecognised reply and an unmatched version end here, so an unreadable
                // flag counts as unsupported rather than as 2.
                return 0;
            }
        }
    }
}
