/*
 * Implements the device operations of a spectrometer by encoding each request as a small byte
 * packet for CommandControl. Settings, laser and TEC switches and calibration strings are written
 * to endpoint 1. Text parameters come back as ASCII replies from endpoint 1. Spectra are polled
 * for readiness over a control transfer, then read from endpoint 2 as 16-bit little-endian pixel
 * values. Every public method holds one static lock, so only one request is on the wire at a time,
 * even across instances; since the lock is re-entrant, getSpectrum, getWavelengths and
 * getIsSupportedBoarderControl can call other locked methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace LQ_Optics_SDK
{
    class Spectrometer : Device
    {
        #region 变量

        /// <summary>
        /// The channel used for every transfer, set once by the constructor.
        /// </summary>
        private CommandControl cmd;
        /// <summary>
        /// Static, so it serializes requests across all Spectrometer instances, not just calls on
        /// one device.
        /// </summary>
        private static Object locker = new object();
        /// <summary>
        /// True when the most recent spectrum returned by getSingleSpectrum or getSpectrum had at
        /// least one non-zero value; isSpectrumValid reports it.
        /// </summary>
        private bool spectrumvalid_flag = false;

        #endregion 变量

        #region 构造方法

        /// <summary>
        /// Fills the base fields from a split description record, reading fields 1 to 10 in order:
        /// index, serial number, pixel count, integration ratio, minimum and maximum integration
        /// time, minimum read time, maximum intensity, VID and PID. Field 0 is not read. The
        /// numbers go through int.Parse and float.Parse, so a malformed record throws here. The
        /// excitation wavelength is set to 785 and is not read from the record.
        /// </summary>
        public Spectrometer(CommandControl Cmd, string[] filed)
        {
            lock(locker)
            {
                cmd = Cmd;
                type = DeviceConfig.type_spectrometer;
                DeviceIndex = int.Parse(filed[1]);
                DeviceSN = filed[2];
                excitedWaveLength = 785;
                numberOfPixels = int.Parse(filed[3]);
                integrationRatio = int.Parse(filed[4]);
                minIntegrationTime = float.Parse(filed[5]);
                maxIntegrationTime = float.Parse(filed[6]);
                minReadDataTime = float.Parse(filed[7]);
                maxIntensity = int.Parse(filed[8]);
                Vid = int.Parse(filed[9]);
                Pid = int.Parse(filed[10]);
            }           
        }

        #endregion 构造方法

        #region 重写父类方法

        /// <summary>
        /// Sends an 18-byte SET packet: the command byte, the serial-number id, then up to 16 ASCII
        /// bytes of sn, zero-padded. A longer sn is cut to 16, and the cached DeviceSN changes only
        /// when the write succeeds.
        /// </summary>
        public override bool setSerialNumber(string sn)
        {
            lock (locker)
            {
                Thread.Sleep(10);
                int i = 0;
                Byte[] cmds = new Byte[18];
                cmds[0] = ConstValue.SET;
                cmds[1] = ConstValue.SET_SerialNumber;

                // Counted in characters; ASCII encoding yields one byte per character, so this
                // also bounds the bytes copied from the array below.
                int length = Math.Min(sn.Length, 16);

                // Encoding.ASCII turns characters outside ASCII into '?', so such a serial number
                // is sent with question marks.
                Byte[] bytes = Encoding.ASCII.GetBytes(sn);
                i = 0;
                for (; i < length; i++)
                {
                    cmds[i + 2] = bytes[i];
                }
                // Turns i from a string index into a packet index: for "AB" the copy ends with i =
                // 2, so bytes 4 to 17 are zero-filled.
                i += 2;
                for (; i < 18; i++)
                {
                    cmds[i] = (0x00);
                }

                // The cached serial number is updated only after a successful write, so a failed
                // call leaves DeviceSN unchanged.
                if (cmd.EP1Write(cmds))
                {
                    DeviceSN = sn;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Only stores the count, and no transfer is made. getSpectrum reads it on its next call,
        /// and 0 there means a single unaveraged scan.
        /// </summary>
        public override void setScansToAverage(int averagetimes)
        {
            lock (locker)
            {
                Averagetimes = averagetimes;
            }
        }

        /// <summary>
        /// Clamps the current to 0..1200 and sends it as two big-endian bytes after the 0x04
        /// command byte. For 1000 the payload is 3 (1000 / 256) and 232 (1000 % 256). The clamp
        /// keeps the high byte at most 4, inside Convert.ToByte's range.
        /// </summary>
        public override bool setLaserCurrent(int current)
        {
            lock (locker)
            {
                Thread.Sleep(10);
                if (current < 0) { current = 0; }
                else if (current > 1200) { current = 1200; }

                byte[] cmds = new byte[4];
                cmds[0] = 0x04;
                cmds[1] = ConstValue.SET_LaserCurrent;
                cmds[2] = Convert.ToByte(current / 256);
                cmds[3] = Convert.ToByte(current % 256);
                return cmd.EP1Write(cmds);
            }
        }

        /// <summary>
        /// Sends a GET for the bad-point id and returns the whole 28-byte reply as ASCII text with
        /// its trailing NULs. Returns null if the write fails, and getString passes on a null read
        /// as null.
        /// </summary>
        public override String getBadPoint()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[2];
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.GET_BadPoint;
                if (cmd.EP1Write(cmds))
                {
                    Thread.Sleep(10);
                    return Utils.getString(cmd.EP1Read());
                }
                return null;
            }
        }

        /// <summary>
        /// Same GET-and-read exchange as getBadPoint, for the firmware-version id;
        /// getIsSupportedBoarderControl uses this text as its fallback.
        /// </summary>
        public override String getFirmwareVersion()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[2];
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.GET_FirmWareVersion;
                if (cmd.EP1Write(cmds))
                {
                    Thread.Sleep(10);
                    return Utils.getString(cmd.EP1Read());
                }
                return null;
            }
        }

        /// <summary>
        /// Same GET-and-read exchange as getBadPoint, for the laser-wavelength id.
        /// </summary>
        public override String getLaserWavelength()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[2];
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.GET_Wavelength;
                if (cmd.EP1Write(cmds))
                {
                    Thread.Sleep(10);
                    return Utils.getString(cmd.EP1Read());
                }
                return null;
            }
        }

        /// <summary>
        /// Answers 0 without any device exchange.
        /// </summary>
        public override int getMaxValueOfPixel()
        {
            lock (locker)
            {
                return 0;
            }
        }

        /// <summary>
        /// Same GET-and-read exchange as getBadPoint, for the nonlinear-order id.
        /// </summary>
        public override String getNonlinearOrder()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[2];
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.GET_NonlinearOrder;
                if (cmd.EP1Write(cmds))
                {
                    Thread.Sleep(10);
                    return Utils.getString(cmd.EP1Read());
                }
                return null;
            }
        }

        /// <summary>
        /// Same GET-and-read exchange as getBadPoint, for the power-coefficient id.
        /// </summary>
        public override String getPowerCalicoeff()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[2];
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.GET_PowerCalicoeff;
                if (cmd.EP1Write(cmds))
                {
                    Thread.Sleep(10);
                    return Utils.getString(cmd.EP1Read());
                }
                return null;
            }
        }

        /// <summary>
        /// Same exchange as getBadPoint, except that the packet is three bytes long with the last
        /// one left at zero.
        /// </summary>
        public override String getSlit()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[3];
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.GET_Slit;
                if (cmd.EP1Write(cmds))
                {
                    Thread.Sleep(10);
                    return Utils.getString(cmd.EP1Read());
                }
                return null;
            }
        }

        /// <summary>
        /// A three-byte switch packet with command byte 0x03. setLaserAllOn, SetLDOn, SetLDOff,
        /// SetTECOn, SetTECOff, setMBOn and setMBOff send the same shape and differ only in the
        /// last byte.
        /// </summary>
        public override bool setLaserAllOff()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[3];
                cmds[0] = 0x03;
                cmds[1] = 0x00;
                cmds[2] = 0x00;
                return cmd.EP1Write(cmds);
            }
        }

        public override bool setLaserAllOn()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[3];
                cmds[0] = 0x03;
                cmds[1] = 0x00;
                cmds[2] = 0x11;
                return cmd.EP1Write(cmds);
            }
        }

        /// <summary>
        /// Same two-byte big-endian encoding as setLaserCurrent, clamped to 0..1000; 500 is sent as
        /// 1 and 244.
        /// </summary>
        public override bool setLaserPower(int power)
        {
            lock (locker)
            {
                Thread.Sleep(10);
                if (power < 0) { power = 0; }
                else if (power > 1000) { power = 1000; }

                byte[] cmds = new byte[4];
                cmds[0] = 0x04;
                cmds[1] = ConstValue.SET_LaserPower;
                cmds[2] = Convert.ToByte(power / 256);
                cmds[3] = Convert.ToByte(power % 256);
                return cmd.EP1Write(cmds);
            }
        }
        /// <summary>
        /// Clamps the period to 0..10000 and sends the high byte, then the low byte; 10000 gives 39
        /// and 16. The upper bound keeps the high byte below 256.
        /// </summary>
        public override bool setLaserPeriod(int Period)
        {
            lock (locker)
            { 
                Thread.Sleep(10);
                if (Period < 0) Period = 0;
                else if (Period > 10000) Period = 10000;

                byte[] cmds = new byte[4];
                cmds[0] = 0x04;
                cmds[1] = ConstValue.SET_Period;
                cmds[2] = Convert.ToByte(Period / 256);
                cmds[3] = Convert.ToByte(Period % 256);
                return cmd.EP1Write(cmds);
            }
        }

        /// <summary>
        /// Packs level into 12 bits over two bytes: its top 8 bits in byte 1 and its low 4 bits in
        /// the high nibble of byte 2. Level 100 gives 6 and 64 (4 &lt;&lt; 4). There is no clamp,
        /// so a level of 4096 or more, or any negative level, makes Convert.ToByte throw
        /// OverflowException.
        /// </summary>
        public override bool LevelSet(int level)
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[3];
                cmds[0] = 0x04;
                cmds[1] = Convert.ToByte(level / 16);
                cmds[2] = Convert.ToByte((level % 16) << 4);
                return cmd.EP1Write(cmds);
            }
        }

        /// <summary>
        /// Scales the time by integrationRatio, rounds it with Convert.ToInt32 (halves go to the
        /// even neighbour) and sends four big-endian bytes after the command byte. With a ratio of
        /// 1000, time 10 gives 10000 and bytes 0, 0, 39, 16. A product beyond the int range, or a
        /// negative one, throws OverflowException.
        /// </summary>
        public override bool setIntegrationTime(double time)
        {
            lock (locker)
            {
                Thread.Sleep(10);
                int ints = Convert.ToInt32(time * integrationRatio);
                byte[] cmds = new byte[5];
                cmds[0] = ConstValue.SET_INTEGRATION_TIME;
                cmds[1] = Convert.ToByte(ints / 256 / 256 / 256 % 256);
                cmds[2] = Convert.ToByte(ints / 256 / 256 % 256);
                cmds[3] = Convert.ToByte(ints / 256 % 256);
                cmds[4] = Convert.ToByte(ints % 256);
                return cmd.EP1Write(cmds);
            }
        }

        /// <summary>
        /// Sends the one-byte spectrum request and reads exactly length bytes from endpoint 2.
        /// getSingleSpectrum calls this only after SpectrumReadyToReadCheck has reported ready.
        /// Returns null if the write fails or the bulk read reports an error.
        /// </summary>
        public override byte[] getSingleSpectrumParam(int length)
        {
            lock (locker)
            {
                byte[] cmds = new byte[1];
                cmds[0] = ConstValue.GET_SPECTRUMDATA;
                if (cmd.EP1Write(cmds))
                {
                    Thread.Sleep(10);
                    return cmd.EP2Read(length);
                }
                return null;
            }
        }

        /// <summary>
        /// Reads the four wavelength coefficients from the device on every call, costing four
        /// request/reply exchanges. It then evaluates them for each pixel index from 0 to the pixel
        /// count minus 1 through Utils.getWavelengthFromWavelengthCaliCoeff.
        /// </summary>
        public override double[] getWavelengths()
        {
            lock (locker)
            {
                string[] wavelengthCalicoeff = getWavelengthCalicoeff(); ;
                int numberOfPixels = getNumberOfPixels();
                double[] wavelengths = new double[numberOfPixels];
                for (int i = 0; i < numberOfPixels; i++)
                {
                    wavelengths[i] = Utils.getWavelengthFromWavelengthCaliCoeff(i, wavelengthCalicoeff);
                }
                return wavelengths;
            }
        }

        /// <summary>
        /// Issues a control request (request type 192, request 221) and reads a single byte. The
        /// spectrum counts as ready only when that byte equals 0x11; any other value means not yet.
        /// </summary>
        public override bool SpectrumReadyToReadCheck()
        {
            lock (locker)
            {
                LibUsbDotNet.Main.UsbSetupPacket setupPacket = new LibUsbDotNet.Main.UsbSetupPacket();
                setupPacket.RequestType = 192;
                setupPacket.Request = 221;
                setupPacket.Length = 2;
                setupPacket.Index = 0;
                setupPacket.Value = 0;
                Byte[] tempbytes = cmd.GetEP0Data(DeviceIndex, setupPacket, 1);
                if (tempbytes[0] == 0x11)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Polls readiness every 5 ms and gives up with null once maxIntegrationTime, taken as
        /// milliseconds, has passed since the call began. Each pixel is two bytes, low byte first,
        /// so 0x10 then 0x02 gives 16 + 256 * 2 = 528. Serial numbers beginning with "TRET" use a
        /// fixed 1042-pixel layout from a 4096-byte read. Others read exactly getNumberOfPixels() *
        /// 2 bytes.
        /// </summary>
        public override double[] getSingleSpectrum()
        {
            lock (locker)
            {
                // Cleared first, so a timeout or a failed read leaves isSpectrumValid false.
                spectrumvalid_flag = false;
                DateTime deadline = DateTime.Now.AddMilliseconds(maxIntegrationTime);//最长积分时间内仍不可读则放弃

                if (this.DeviceSN.Substring(0, 4) == "TRET")
                {
                    while (!SpectrumReadyToReadCheck())
                    {
                        if (DateTime.Now > deadline) { return null; }
                        Console.WriteLine("光谱还不可读");
                        Thread.Sleep(5);
                    }
                    // Only the first 2084 of the 4096 bytes read are decoded; the rest are
                    // ignored.
                    double[] spectrum = new double[1042];
                    Byte[] dataBuf = getSingleSpectrumParam(4096);
                    if (dataBuf == null)
                    {
                        return null;
                    }
                    for (int i = 0; i < 1042; i++)
                    {
                        spectrum[i] = Convert.ToDouble(dataBuf[2 * i]) + Convert.ToDouble(256 * dataBuf[2 * i + 1]);
                        // A single non-zero pixel is enough to mark the spectrum valid.
                        if (spectrum[i] != 0) spectrumvalid_flag = true;
                    }
                    return spectrum;
                }

                int numberOfPixels = getNumberOfPixels();
                while (!SpectrumReadyToReadCheck())
                {
                    if (DateTime.Now > deadline) { return null; }
                    Console.WriteLine("光谱还不可读");
                    Thread.Sleep(5);
                }
                Console.WriteLine("光谱可读");
                double[] values = new double[numberOfPixels];
                // The read length follows the pixel count, so the loop below never indexes past
                // the returned buffer.
                Byte[] bytes = getSingleSpectrumParam(numberOfPixels * 2);
                if (bytes == null)
                {
                    return null;
                }
                for (int i = 0; i < numberOfPixels; i++)
                {
                    values[i] = Convert.ToDouble(bytes[2 * i]) + Convert.ToDouble(256 * bytes[2 * i + 1]);
                    if (values[i] != 0) spectrumvalid_flag = true;
                }
                return values;
            }
        }

        /// <summary>
        /// Returns one spectrum when Averagetimes is 0. Otherwise it takes Averagetimes spectra in
        /// a row and averages them per pixel. It returns null as soon as any scan fails, so a
        /// partial average is never returned. A negative Averagetimes collects no scans and yields
        /// an array of zeros.
        /// </summary>
        public override double[] getSpectrum()
        {
            lock (locker)
            {
                int numberOfPixels = getNumberOfPixels();
                List<double[]> values = new List<double[]>();
                if (Averagetimes == 0)
                {
                    Console.WriteLine("没有设置平均降噪");
                    return getSingleSpectrum();
                }
                else
                {
                    Console.WriteLine("设置了平均降噪");
                    values.Clear();
                    while (values.Count < Averagetimes)
                    {
                        double[] tempvalues = getSingleSpectrum();
                        if (tempvalues == null)
                        {
                            return null;
                        }
                        values.Add(tempvalues);
                    }

                    // Sized from getNumberOfPixels, so each collected scan must hold at least that
                    // many values for the indexing below.
                    double[] result = new double[numberOfPixels];
                    spectrumvalid_flag = false;
                    for (int i = 0; i < numberOfPixels; i++)
                    {
                        for (int j = 0; j < values.Count; j++)
                        {
                            // Each scan adds its value divided by the count, so the sum is the
                            // mean. Scans of 100, 101 and 103 add up to 101.3333..., which is then
                            // rounded to four places as 101.3333.
                            result[i] += values[j][i] / values.Count;
                            // Validity is recomputed from the averaged values, not carried over
                            // from the last single scan.
                            if (result[i] != 0) spectrumvalid_flag = true;
                        }
                        result[i] = Math.Round(result[i], 4);
                    }
                    return result;
                }
            }
            
        }

        public override bool isSpectrumValid()
        {
            lock (locker)
            {
                return spectrumvalid_flag;
            }
        }

        /// <summary>
        /// Same 18-byte string packet as setSerialNumber with the firmware-version id; the cached
        /// firmwareVersion changes only after a successful write.
        /// </summary>
        public override bool setFirmwareVersion(string FirmwareVersion)
        {
            lock (locker)
            {
                Thread.Sleep(10);
                int i = 0;
                Byte[] cmds = new Byte[18];
                cmds[0] = ConstValue.SET;
                cmds[1] = ConstValue.SET_FirmwareVersion;


                int length = Math.Min(FirmwareVersion.Length, 16);

                Byte[] bytes = Encoding.ASCII.GetBytes(FirmwareVersion);
                i = 0;
                for (; i < length; i++)
                {
                    cmds[i + 2] = bytes[i];
                }
                i += 2;
                for (; i < 18; i++)
                {
                    cmds[i] = (0x00);
                }

                if (cmd.EP1Write(cmds))
                {
                    firmwareVersion = FirmwareVersion;
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Reads the four coefficients in order, one GET-and-read exchange each. A failed write
        /// returns null at once, and a null reply is caught by the final check, so the caller gets
        /// all four strings or null.
        /// </summary>
        public override String[] getWavelengthCalicoeff()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                String[] coeffs = new String[4];
                Byte[] cmds = new byte[2];
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_WaveLengthCoeff_0;
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[0] = Utils.getString(cmd.EP1Read());
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_WaveLengthCoeff_1;
                Thread.Sleep(10);
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[1] = Utils.getString(cmd.EP1Read());
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_WaveLengthCoeff_2;
                Thread.Sleep(10);
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[2] = Utils.getString(cmd.EP1Read());
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_WaveLengthCoeff_3;
                Thread.Sleep(10);
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[3] = Utils.getString(cmd.EP1Read());
                // EP1Read returns null on a read error and getString passes that through, so this
                // check is where a failed read turns into a null result.
                for (int i = 0; i < 4; i++)
                {
                    if (coeffs[i] == null)
                    {
                        return null;
                    }
                }
                return coeffs;
            }
        }

        /// <summary>
        /// Same pattern as getWavelengthCalicoeff, for eight nonlinear coefficients, each with its
        /// own named id.
        /// </summary>
        public override String[] getNonLinearCalicoeff()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                String[] coeffs = new String[8];
                Byte[] cmds = new byte[2];

                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_NonlinearCoeff_0;
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[0] = Utils.getString(cmd.EP1Read());
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_NonlinearCoeff_1;
                Thread.Sleep(10);
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[1] = Utils.getString(cmd.EP1Read());
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_NonlinearCoeff_2;
                Thread.Sleep(10);
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[2] = Utils.getString(cmd.EP1Read());
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_NonlinearCoeff_3;
                Thread.Sleep(10);
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[3] = Utils.getString(cmd.EP1Read());
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_NonlinearCoeff_4;
                Thread.Sleep(10);
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[4] = Utils.getString(cmd.EP1Read());
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_NonlinearCoeff_5;
                Thread.Sleep(10);
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[5] = Utils.getString(cmd.EP1Read());
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_NonlinearCoeff_6;
                Thread.Sleep(10);
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[6] = Utils.getString(cmd.EP1Read());
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_NonlinearCoeff_7;
                Thread.Sleep(10);
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[7] = Utils.getString(cmd.EP1Read());
                for (int i = 0; i < 8; i++)
                {
                    if (coeffs[i] == null)
                    {
                        return null;
                    }
                }
                return coeffs;
            }
        }

        /// <summary>
        /// Same pattern as getWavelengthCalicoeff, for seven Y calibration coefficients.
        /// </summary>
        public override String[] getYCaliCoeff()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                String[] coeffs = new String[7];
                Byte[] cmds = new byte[2];

                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_YCaliCoeff_0;
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[0] = Utils.getString(cmd.EP1Read());
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_YCaliCoeff_1;
                Thread.Sleep(10);
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[1] = Utils.getString(cmd.EP1Read());
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_YCaliCoeff_2;
                Thread.Sleep(10);
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[2] = Utils.getString(cmd.EP1Read());
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_YCaliCoeff_3;
                Thread.Sleep(10);
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[3] = Utils.getString(cmd.EP1Read());
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_YCaliCoeff_4;
                Thread.Sleep(10);
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[4] = Utils.getString(cmd.EP1Read());
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_YCaliCoeff_5;
                Thread.Sleep(10);
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[5] = Utils.getString(cmd.EP1Read());
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.Get_YCaliCoeff_6;
                Thread.Sleep(10);
                if (!cmd.EP1Write(cmds))
                {
                    return null;
                }
                Thread.Sleep(10);
                coeffs[6] = Utils.getString(cmd.EP1Read());
                for (int i = 0; i < 7; i++)
                {
                    if (coeffs[i] == null)
                    {
                        return null;
                    }
                }
                return coeffs;
            }
        }

        /// <summary>
        /// Same 18-byte string packet as setSerialNumber with the slit id; the cached slit field is
        /// updated only on success.
        /// </summary>
        public override bool setSlit(string slit)
        {
            lock (locker)
            {
                Thread.Sleep(10);
                int i = 0;
                Byte[] cmds = new Byte[18];
                cmds[0] = ConstValue.SET;
                cmds[1] = ConstValue.SET_Slit;


                int length = Math.Min(slit.Length, 16);

                Byte[] bytes = Encoding.ASCII.GetBytes(slit);
                i = 0;
                for (; i < length; i++)
                {
                    cmds[i + 2] = bytes[i];
                }
                i += 2;
                for (; i < 18; i++)
                {
                    cmds[i] = (0x00);
                }

                if (cmd.EP1Write(cmds))
                {
                    this.slit = slit;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Same string packet with the wavelength id; only the write result is returned, and no
        /// field is cached.
        /// </summary>
        public override bool setLaserWavelength(string Laserwavelength)
        {
            lock (locker)
            {
                Thread.Sleep(10);
                int i = 0;
                Byte[] cmds = new Byte[18];
                cmds[0] = ConstValue.SET;
                cmds[1] = ConstValue.SET_Wavelength;
                Byte[] bytes = Encoding.ASCII.GetBytes(Laserwavelength);

                int length = Math.Min(Laserwavelength.Length, 16);

                i = 0;
                for (; i < length; i++)
                {
                    cmds[i + 2] = bytes[i];
                }
                i += 2;
                for (; i < 18; i++)
                {
                    cmds[i] = (0x00);
                }

                if (cmd.EP1Write(cmds))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Writes each coefficient as its own 18-byte packet. Element j goes out with id
        /// Get_NonlinearCoeff_0 + j, because cmds[1] is incremented after every element. A failed
        /// write does not stop the loop. The method returns true only if every write succeeded, and
        /// an empty array returns true without any transfer.
        /// </summary>
        public override bool setNonLinearCalicoeff(String[] NonLinearCalicoeff)
        {
            lock (locker)
            {
                int paramsSetRecord = 0;
                Byte[] cmds = new Byte[18];
                cmds[0] = ConstValue.SET;
                cmds[1] = ConstValue.Get_NonlinearCoeff_0;
                for (int j = 0; j < NonLinearCalicoeff.Length; j++)
                {
                    Thread.Sleep(10);
                    int i = 0;

                    // formatLength keeps the text to at most 16 characters, so the copy stays
                    // within packet bytes 2 to 17.
                    Byte[] bytes = Encoding.ASCII.GetBytes(Utils.formatLength(NonLinearCalicoeff[j]));

                    int length = bytes.Length;

                    i = 0;
                    for (; i < length; i++)
                    {
                        cmds[i + 2] = bytes[i];
                    }
                    i += 2;
                    // The packet is reused between elements, so this fill clears bytes left by a
                    // longer earlier value: after a 10-character value, a 6-character one zeroes
                    // bytes 8 to 17.
                    for (; i < 18; i++)
                    {
                        cmds[i] = (0x00);
                    }
                    if (cmd.EP1Write(cmds))
                    {
                        paramsSetRecord++;
                    }
                    cmds[1] += 0x01;
                }

                if (paramsSetRecord == NonLinearCalicoeff.Length)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Same per-element scheme as setNonLinearCalicoeff, starting at the Y coefficient-0 id. It
        /// pauses 20 ms once before the first packet and after each packet, not 10 ms before each.
        /// </summary>
        public override bool setYCaliCoeff(String[] YCaliCoeff)
        {
            lock (locker)
            {
                Thread.Sleep(20);
                int paramsSetRecord = 0;
                Byte[] cmds = new Byte[18];
                cmds[0] = ConstValue.SET;
                cmds[1] = ConstValue.Get_YCaliCoeff_0;
                for (int j = 0; j < YCaliCoeff.Length; j++)
                {

                    int i = 0;

                    Byte[] bytes = Encoding.ASCII.GetBytes(Utils.formatLength(YCaliCoeff[j]));

                    int length = bytes.Length;

                    i = 0;
                    for (; i < length; i++)
                    {
                        cmds[i + 2] = bytes[i];
                    }
                    i += 2;
                    for (; i < 18; i++)
                    {
                        cmds[i] = (0x00);
                    }
                    if (cmd.EP1Write(cmds))
                    {
                        paramsSetRecord++;
                    }
                    Thread.Sleep(20);
                    cmds[1] += 0x01;
                }

                if (paramsSetRecord == YCaliCoeff.Length)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Same per-element scheme as setNonLinearCalicoeff; element j is sent with id
        /// Get_WaveLengthCoeff_0 + j.
        /// </summary>
        public override bool setWavelengthCalicoeff(String[] WavelengthCalicoeff)
        {
            lock (locker)
            {
                int paramsSetRecord = 0;
                Byte[] cmds = new Byte[18];
                cmds[0] = ConstValue.SET;
                cmds[1] = ConstValue.Get_WaveLengthCoeff_0;
                for (int j = 0; j < WavelengthCalicoeff.Length; j++)
                {
                    Thread.Sleep(10);
                    int i = 0;

                    Byte[] bytes = Encoding.ASCII.GetBytes(Utils.formatLength(WavelengthCalicoeff[j]));

                    int length = bytes.Length;

                    i = 0;
                    for (; i < length; i++)
                    {
                        cmds[i + 2] = bytes[i];
                    }
                    i += 2;
                    for (; i < 18; i++)
                    {
                        cmds[i] = (0x00);
                    }
                    if (cmd.EP1Write(cmds))
                    {
                        paramsSetRecord++;
                    }
                    cmds[1] += 0x01;
                }

                if (paramsSetRecord == WavelengthCalicoeff.Length)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A single string packet with the nonlinear-order id. The value passes through
        /// Utils.formatLength, so numeric text longer than 16 characters is reduced in precision,
        /// not cut mid-number.
        /// </summary>
        public override bool setNonlinearOrder(String NonlinearOrder)
        {
            lock (locker)
            {
                Thread.Sleep(10);
                int i = 0;
                Byte[] cmds = new Byte[18];
                cmds[0] = ConstValue.SET;
                cmds[1] = ConstValue.SET_NonlinearOrder;

                Byte[] bytes = Encoding.ASCII.GetBytes(Utils.formatLength(NonlinearOrder));

                int length = bytes.Length;

                i = 0;
                for (; i < length; i++)
                {
                    cmds[i + 2] = bytes[i];
                }

                i += 2;
                for (; i < 18; i++)
                {
                    cmds[i] = (0x00);
                }

                if (cmd.EP1Write(cmds))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A string packet with the bad-point id; unlike the formatLength setters, it simply keeps
        /// the first 16 bytes of the text.
        /// </summary>
        public override bool setBadPoint(String BadPoint)
        {
            lock (locker)
            {
                Thread.Sleep(10);
                int i = 0;
                Byte[] cmds = new Byte[18];
                cmds[0] = ConstValue.SET;
                cmds[1] = ConstValue.SET_BadPoint;


                Byte[] bytes = Encoding.ASCII.GetBytes(BadPoint);

                int length = Math.Min(bytes.Length, 16);

                i = 0;
                for (; i < length; i++)
                {
                    cmds[i + 2] = bytes[i];
                }


                i += 2;
                for (; i < 18; i++)
                {
                    cmds[i] = (0x00);
                }

                if (cmd.EP1Write(cmds))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A string packet with the power-coefficient id, cut to the first 16 bytes like
        /// setBadPoint.
        /// </summary>
        public override bool setPowerCalicoeff(String PowerCalicoeff)
        {
            lock (locker)
            {
                Thread.Sleep(10);
                int i = 0;
                Byte[] cmds = new Byte[18];
                cmds[0] = ConstValue.SET;
                cmds[1] = ConstValue.SET_PowerCalicoeff;


                Byte[] bytes = Encoding.ASCII.GetBytes(PowerCalicoeff);

                int length = Math.Min(bytes.Length, 16);

                i = 0;
                for (; i < length; i++)
                {
                    cmds[i + 2] = bytes[i];
                }

                i += 2;
                for (; i < 18; i++)
                {
                    cmds[i] = (0x00);
                }

                if (cmd.EP1Write(cmds))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A switch packet that differs from SetLDOff only in its last byte; the result is the
        /// write outcome alone.
        /// </summary>
        public override bool SetLDOn()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[3];
                cmds[0] = 0x03;
                cmds[1] = 0x00;
                cmds[2] = 0x31;
                if (cmd.EP1Write(cmds))
                {
                    return true;
                }
                return false;
            }
        }

        public override bool SetLDOff()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[3];
                cmds[0] = 0x03;
                cmds[1] = 0x00;
                cmds[2] = 0x30;
                if (cmd.EP1Write(cmds))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A switch packet that differs from SetTECOff only in its last byte.
        /// </summary>
        public override bool SetTECOn()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[3];
                cmds[0] = 0x03;
                cmds[1] = 0x00;
                cmds[2] = 0x41;
                if (cmd.EP1Write(cmds))
                {
                    return true;
                }
                return false;
            }
        }

        public override bool SetTECOff()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[3];
                cmds[0] = 0x03;
                cmds[1] = 0x00;
                cmds[2] = 0x40;
                if (cmd.EP1Write(cmds))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the raw 28-byte reply to the laser-state GET, not text, or null if the write
        /// fails or the read errors.
        /// </summary>
        public override Byte[] ReadLaserState()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[2];
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.GET_LaserState;
                if (cmd.EP1Write(cmds))
                {
                    Thread.Sleep(10);
                    return cmd.EP1Read();
                }
                return null;
            }
        }

        /// <summary>
        /// Clamps the temperature to -20..60 and sends sign and magnitude separately. Byte 2 is 1
        /// for negative values and 0 otherwise, and byte 3 is the absolute value, so -5 gives 1, 5
        /// and 25 gives 0, 25.
        /// </summary>
        public override bool SetTECTemperature(int Temperature)
        {
            lock (locker)
            {
                Thread.Sleep(10);
                if (Temperature < -20)
                {
                    Temperature = -20;
                }
                else if (Temperature > 60)
                {
                    Temperature = 60;
                }
                byte[] cmds = new byte[4];
                cmds[0] = 0x04;
                cmds[1] = ConstValue.SET_TEC_Tempreture;
                cmds[2] = 0x00;
                if (Temperature < 0)
                {
                    cmds[2] = 0x01;
                }
                cmds[3] = Convert.ToByte(Math.Abs(Temperature));
                return cmd.EP1Write(cmds);
            }
        }

        /// <summary>
        /// Sends the mode as one byte after the 0x0A command; a value outside 0..255 makes
        /// Convert.ToByte throw OverflowException.
        /// </summary>
        public override bool setTriggerMode(int TriggerMode)
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[3];
                cmds[0] = 0x0A;
                cmds[1] = 0x00;
                cmds[2] = Convert.ToByte(TriggerMode);
                return cmd.EP1Write(cmds);
            }
        }

        /// <summary>
        /// A switch packet that differs from setMBOff only in its last byte.
        /// </summary>
        public override bool setMBOn()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[3];
                cmds[0] = 0x03;
                cmds[1] = 0x00;
                cmds[2] = 0x12;
                return cmd.EP1Write(cmds);
            }
        }

        public override bool setMBOff()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[3];
                cmds[0] = 0x03;
                cmds[1] = 0x00;
                cmds[2] = 0x10;
                return cmd.EP1Write(cmds);
            }
        }

        /// <summary>
        /// Accepts only 0 or 1 and returns false without any transfer otherwise. The flag is sent
        /// as 0x11 or 0x00 after a 0xA0 marker, the same pairs getIsSupportedBoarderControl
        /// recognises in a reply.
        /// </summary>
        public override bool setIsSupportedBoarderControl(int flag)
        {
            lock (locker)
            {
                Thread.Sleep(10);
                if (flag == 1 || flag == 0)
                {
                    byte[] cmds = new byte[4];
                    cmds[0] = ConstValue.SET;
                    cmds[1] = ConstValue.SET_IS_SUPPORTED_BORAD_CONTROL;
                    cmds[2] = 0xA0;
                    cmds[3] = (byte)(flag == 1 ? 0x11 : 0x00);
                    return cmd.EP1Write(cmds);
                }
                return false;
            }
        }

        /// <summary>
        /// Returns 1 or 0 from the device's answer, and 2 when the request cannot be written. A
        /// reply of 0xA0 then 0x11 gives 1, and 0xA0 then 0x00 gives 0. Any other reply, including
        /// a failed read, falls back to whether the firmware text, cut at its first NUL or space,
        /// is listed in DeviceConfig.FirmwareVersion_SupportBoardControl.
        /// </summary>
        public override int getIsSupportedBoarderControl()
        {
            lock (locker)
            {
                Thread.Sleep(10);
                byte[] cmds = new byte[2];
                cmds[0] = ConstValue.GET;
                cmds[1] = ConstValue.GET_IS_SUPPORTED_BORAD_CONTROL;
                // Fetched before the GET below, because getFirmwareVersion runs its own write and
                // read, which would otherwise fall between that GET and its reply. A null result
                // becomes empty, so both fallback tests fail.
                String fw = getFirmwareVersion() ?? "";
                if (!cmd.EP1Write(cmds))
                {
                    return 2;
                }
                Thread.Sleep(10);
                Byte[] data = cmd.EP1Read();
                // A non-null reply is the 28-byte buffer from EP1Read, so indexes 0 and 1 always
                // exist here.
                if (data != null && data[0] == 0xA0 && data[1] == 0x11)
                {
                    return 1;
                }
                else if (data != null && data[0] == 0xA0 && data[1] == 0x00)
                {
                    return 0;
                }
                else if (
                    (fw.IndexOf("\0") > 1 && DeviceConfig.FirmwareVersion_SupportBoardControl.Contains(fw.Substring(0, fw.IndexOf("\0")))) ||
                    (fw.IndexOf(" ") > 1 && DeviceConfig.FirmwareVersion_SupportBoardControl.Contains(fw.Substring(0, fw.IndexOf(" "))))
                )
                {
                    // Reached through the fallback, which needs the cut at index 2 or later. For
                    // firmware text "ABCD" followed by NULs, the NUL at index 4 gives the prefix
                    // "ABCD" to look up.
                    return 1;
                }
                return 0;
            }
        }

        #endregion 重写父类方法
    }
}
