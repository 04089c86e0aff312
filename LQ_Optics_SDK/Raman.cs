/*
 * Drives a USB Raman spectrometer through a CommandControl link: nearly every operation builds a
 * short command frame and writes it to endpoint 1, and queries then sleep 10 ms and read the reply
 * back from endpoint 1. Spectrum data alone comes from endpoint 2, after an endpoint-0 control
 * transfer reports it ready. Every method, the constructor included, holds one static lock for its
 * whole run, so calls from any thread on any instance run one at a time; methods that call others
 * (getSpectrum into getSingleSpectrum, getWavelengths into getWavelengthCalicoeff) re-enter that
 * lock on the same thread. Acquisition runs from getSpectrum, which returns one read or averages
 * Averagetimes reads, down to the ready poll and the raw byte read, and spectrumvalid_flag records
 * whether the last result held any nonzero pixel. Text setters send an 18-byte frame of two header
 * bytes plus up to 16 ASCII bytes, padded with zeros.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using LibUsbDotNet.Main;

namespace LQ_Optics_SDK
{
    /// <summary>
    /// Raman variant of Device; fields such as DeviceIndex, integrationRatio, maxIntegrationTime
    /// and Averagetimes are assigned here but not declared in this file.
    /// </summary>
    class Raman : Device
    {
        /// <summary>
        /// Transport for every EP0, EP1 and EP2 transfer; it is set once in the constructor and
        /// never replaced.
        /// </summary>
        private CommandControl cmd;

        /// <summary>
        /// True when the most recent getSingleSpectrum or getSpectrum result had at least one
        /// nonzero pixel; isSpectrumValid reads it back, so it describes only the last acquisition.
        /// </summary>
        bool spectrumvalid_flag = false;


        /// <summary>
        /// Builds the device from one record of text fields: entry 1 is the index, entry 2 the
        /// serial number, and entries 3 to 12 are numeric limits and USB ids; entry 0 is not read
        /// here. A non-numeric entry makes int.Parse or float.Parse throw FormatException, and
        /// fewer than 13 entries throws IndexOutOfRangeException. float.Parse uses the current
        /// culture, so decimal separators in the record must match it.
        /// </summary>
        public Raman( CommandControl Cmd, string[] filed)
        {
            lock (locker)
            {
                this.cmd = Cmd;
                this.type = DeviceConfig.type_raman;
                this.DeviceIndex = int.Parse(filed[1]);
                this.DeviceSN = filed[2];
                this.excitedWaveLength = int.Parse(filed[3]);
                this.numberOfPixels = int.Parse(filed[4]);
                this.integrationRatio = int.Parse(filed[5]);
                this.minIntegrationTime = float.Parse(filed[6]);
                this.maxIntegrationTime = float.Parse(filed[7]);
                this.minReadDataTime = float.Parse(filed[8]);
                this.maxIntensity = int.Parse(filed[9]);
                this.Vid = int.Parse(filed[10]);
                this.Pid = int.Parse(filed[11]);
                this.MaxLaserPower = int.Parse(filed[12]);
            }
        }

        /// <summary>
        /// Writes a new serial number as SET, SET_SerialNumber, then the first 16 characters as
        /// ASCII, zero-padded to 18 bytes. For "AB123", bytes 2 to 6 hold the text and bytes 7 to
        /// 17 stay zero. DeviceSN is updated only when the write succeeds, so a failed call leaves
        /// the cached value unchanged.
        /// </summary>
        public override Boolean setSerialNumber(String sn)
        {
            lock (locker)
            {
                // Each command starts with a 10 ms pause, which spaces consecutive transfers on
                // the link; the same pause appears throughout this class.
                System.Threading.Thread.Sleep(10);
                int i = 0;
                byte[] buf = new byte[18];
                //命令头
                buf[0] = ConstValue.SET;
                buf[1] = ConstValue.SET_SerialNumber;

                // The limit comes from the character count; Encoding.ASCII turns each non-ASCII
                // character into one '?' byte, so characters and bytes line up one to one.
                int length = Math.Min(sn.Length, 16);
                byte[] sb = Encoding.ASCII.GetBytes(sn);
                for (i = 0; i < length; i++)
                {
                    buf[i + 2] = sb[i];
                }
                // After the copy loop i equals length, so adding 2 points at the first byte after
                // the text; the next loop zeros everything up to index 17.
                i = i + 2;
                for (; i < 18; i++)
                {
                    buf[i] = 0;
                }
                // The cached serial number changes only after the device write reports success.
                if (this.cmd.EP1Write(buf) == true)
                {
                    this.DeviceSN = sn;
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Stores how many spectra getSpectrum averages; nothing is sent to the device. Zero means
        /// a single read without averaging, and getSpectrum reads the value on each call.
        /// </summary>
        public override void setScansToAverage(int averagetimes)
        {
            lock (locker)
            {
                this.Averagetimes = averagetimes;
            }
        }
  
        /// <summary>
        /// Sends a laser current clamped to 0..1200 as a big-endian 16-bit number in bytes 2 and 3.
        /// For 1000: 1000/256 = 3 and 1000 % 256 = 232, so the frame is 4, SET_LaserCurrent, 3,
        /// 232. A request of 1500 is sent as 1200, which gives 4, 176.
        /// </summary>
        public override Boolean setLaserCurrent(int current)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                // Clamping keeps both bytes within 0..255, so Convert.ToByte cannot throw
                // OverflowException.
                if (current < 0) { current = 0; }
                else if (current > 1200) { current = 1200; }
                byte[] buf = new byte[4];
                buf[0] = 4;
                buf[1] = ConstValue.SET_LaserCurrent;
                buf[2] = Convert.ToByte(current / 256);
                buf[3] = Convert.ToByte(current % 256);

                return this.cmd.EP1Write(buf);
            }
        }


        /// <summary>
        /// Queries the stored bad-point text: writes GET, GET_BadPoint, waits 10 ms, then reads the
        /// reply from endpoint 1 and converts it with Utils.getString. It returns null when the
        /// write fails; otherwise the read result goes straight to Utils.getString. The string
        /// getters below use the same write, pause and read pattern.
        /// </summary>
        public override String getBadPoint()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                //读取坏点值
                byte[] buf = new byte[2];
                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.GET_BadPoint;

                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                // The pause between the write and the read gives the device time to place its
                // reply before EP1Read is called.
                System.Threading.Thread.Sleep(10);

                return Utils.getString(this.cmd.EP1Read());
            }
        }


        /// <summary>
        /// Same query pattern as getBadPoint, using GET_FirmWareVersion;
        /// getIsSupportedBoarderControl calls this before sending its own query.
        /// </summary>
        public override String getFirmwareVersion()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);

                //读取固件版本号
                byte[] buf = new byte[2];
                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.GET_FirmWareVersion;

                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);

                return Utils.getString(this.cmd.EP1Read());
            }
        }


        /// <summary>
        /// Same query pattern with GET_Wavelength. It returns the device's reply as text, not the
        /// excitedWaveLength value set by the constructor.
        /// </summary>
        public override String getLaserWavelength()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);

                //获取激励光波长
                byte[] buf = new byte[2];
                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.GET_Wavelength;

                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);

                return Utils.getString(this.cmd.EP1Read());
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
        /// Query pattern with GET_NonlinearOrder; the text pairs with setNonlinearOrder.
        /// </summary>
        public override String getNonlinearOrder()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);

                //获取非线性系数的阶数
                byte[] buf = new byte[2];
                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.GET_NonlinearOrder;

                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);

                return Utils.getString(this.cmd.EP1Read());
            }
        }


        /// <summary>
        /// Query pattern with GET_PowerCalicoeff; the text pairs with setPowerCalicoeff.
        /// </summary>
        public override String getPowerCalicoeff()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);

                //获取激光功率k值
                byte[] buf = new byte[2];
                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.GET_PowerCalicoeff;

                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);

                return Utils.getString(this.cmd.EP1Read());
            }
        }


        /// <summary>
        /// Query pattern with GET_Slit, sent in a three-byte frame whose last byte stays zero.
        /// </summary>
        public override String getSlit()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);

                //获取狭缝系数
                byte[] buf = new byte[3];
                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.GET_Slit;

                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);

                return Utils.getString(this.cmd.EP1Read());

            }
        }


        /// <summary>
        /// Sends 3, SET_LaserAllOff, 0. setLaserAllOn, SetLDOn/Off, SetTECOn/Off and setMBOn/Off
        /// use the same command code and differ only in byte 2 (17, 0x31/0x30, 0x41/0x40, 18/16),
        /// so byte 2 alone selects the action.
        /// </summary>
        public override Boolean setLaserAllOff()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);

                //激励光全部关闭
                byte[] buf = new byte[3];
                buf[0] = 3;
                buf[1] = ConstValue.SET_LaserAllOff;
                buf[2] = 0;

                return this.cmd.EP1Write(buf);
            }
        }


        /// <summary>
        /// Sends the SET_LaserAllOff code with byte 2 set to 17; only this argument byte sets it
        /// apart from the frame setLaserAllOff sends.
        /// </summary>
        public override Boolean setLaserAllOn()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);

                //激励光全部打开
                byte[] buf = new byte[3];

                buf[0] = 3;
                buf[1] = ConstValue.SET_LaserAllOff;

                buf[2] = 17;

                return this.cmd.EP1Write(buf);
            }
        }


        /// <summary>
        /// Sends laser power clamped to 0..1000 as a big-endian 16-bit value. For 750: 750/256 = 2
        /// and 750 % 256 = 238, giving 4, SET_LaserPower, 2, 238. The clamp keeps the high byte at
        /// most 3.
        /// </summary>
        public override Boolean setLaserPower(int power)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);

                //设置激励光功率
                if (power < 0) { power = 0; }
                else if (power > 1000) { power = 1000; }

                byte[] buf = new byte[4];
                buf[0] = 4;
                buf[1] = ConstValue.SET_LaserPower;
                buf[2] = Convert.ToByte(power / 256);
                buf[3] = Convert.ToByte(power % 256);

                return this.cmd.EP1Write(buf);
            }
        }


        /// <summary>
        /// Sends the modulation period clamped to 0..10000, big-endian in bytes 2 and 3. At the
        /// upper limit, 10000/256 = 39 and 10000 % 256 = 16, so the bytes are 39, 16.
        /// </summary>
        public override Boolean setLaserPeriod(int Period)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);

                //设置激励光调制周期
                if (Period < 0) Period = 0;
                else if (Period > 10000) Period = 10000;

                byte[] buf = new byte[4];
                buf[0] = 4;
                buf[1] = ConstValue.SET_Period;
                buf[2] = Convert.ToByte(Period / 256);
                buf[3] = Convert.ToByte(Period % 256);

                return this.cmd.EP1Write(buf);
            }
        }


        /// <summary>
        /// Packs level into two bytes after a leading 4: byte 1 holds level/16, and byte 2 holds
        /// level%16 shifted into the high four bits. For 100: 100/16 = 6, and 100%16 = 4 with
        /// 4&lt;&lt;4 = 64, so the frame is 4, 6, 64. Nothing clamps the input, so a level of 4096
        /// or more, or any negative level, makes Convert.ToByte throw OverflowException.
        /// </summary>
        public override Boolean LevelSet(int level)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                byte[] buf = new byte[3];
                buf[0] = 4;
                buf[1] = Convert.ToByte(level / 16);
                buf[2] = Convert.ToByte((level % 16) << 4);
                return this.cmd.EP1Write(buf);
            }
        }


        /// <summary>
        /// Multiplies the requested time by integrationRatio, rounds with Convert.ToInt32 (ties go
        /// to the even integer) and sends the result as a 32-bit big-endian count in bytes 1 to 4,
        /// after the SET_INTEGRATION_TIME code. For time 100 and ratio 1000 the count is 100000,
        /// and the bytes are 0, 1, 134, 160 (100000 % 256 = 160, 390 % 256 = 134, 1 % 256 = 1). A
        /// negative count gives negative remainders, so Convert.ToByte throws OverflowException.
        /// This method does not compare the value with minIntegrationTime or maxIntegrationTime.
        /// </summary>
        public override Boolean setIntegrationTime(double time)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                int delayTime = Convert.ToInt32(time * this.integrationRatio);
                
                byte[] buf = new byte[5];
                buf[0] = ConstValue.SET_INTEGRATION_TIME;
                buf[1] = Convert.ToByte(((delayTime / 256) / 256) / 256 % 256);
                buf[2] = Convert.ToByte((delayTime / 256) / 256 % 256);
                buf[3] = Convert.ToByte(delayTime / 256 % 256);
                buf[4] = Convert.ToByte(delayTime % 256);
                return this.cmd.EP1Write(buf);
            }
        }


        /// <summary>
        /// Raw spectrum fetch: writes the one-byte GET_SPECTRUMDATA command to endpoint 1, waits 10
        /// ms, then reads length bytes from endpoint 2. It returns null if the write fails. It does
        /// not check readiness itself, which is why getSingleSpectrum polls
        /// SpectrumReadyToReadCheck first.
        /// </summary>
        public override byte[] getSingleSpectrumParam(int length)
        {
            lock (locker)
            {
                //读取光谱数据

                byte[] buf = new byte[1];
                buf[0] = ConstValue.GET_SPECTRUMDATA;


                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }

                System.Threading.Thread.Sleep(10);


                return this.cmd.EP2Read(length);
            }
        }


        /// <summary>
        /// Gives one wavelength per pixel: it reads the four wavelength calibration strings once,
        /// then passes each pixel index 0..n-1 with them to
        /// Utils.getWavelengthFromWavelengthCaliCoeff. Each call therefore costs four query round
        /// trips plus the per-pixel computation.
        /// </summary>
        public override double[] getWavelengths()
        {
            lock (locker)
            {
                // Calling another locked method here is allowed because this thread already holds
                // the static lock and C# locks are re-entrant.
                string[] wavelengthCaliCoeff = this.getWavelengthCalicoeff();
                int num = this.getNumberOfPixels();

                double[] wavelength = new double[num];
                for (int i = 0; i < num; i++)
                {
                    wavelength[i] = Utils.getWavelengthFromWavelengthCaliCoeff(i, wavelengthCaliCoeff);
                }
                return wavelength;
            }
        }


        /// <summary>
        /// Asks whether a spectrum is ready through a device-to-host vendor control transfer on
        /// endpoint 0 (request 0xDD, length 2). It reports ready only when the first returned byte
        /// is 0x11; any other value means not ready. getSingleSpectrum calls this in a polling
        /// loop.
        /// </summary>
        public override Boolean SpectrumReadyToReadCheck()
        {
            lock (locker)
            {
                UsbSetupPacket mySetup = new UsbSetupPacket(0xC0, 0xDD, 0x00, 0x00, 0x2);


                byte[] buf = this.cmd.GetEP0Data(this.DeviceIndex, mySetup, 1);//usb_control_transfer

                if (buf[0] == 0x11) { return true; }
                return false;
            }
        }




        /// <summary>
        /// Takes one spectrum: it clears spectrumvalid_flag, polls readiness every 5 ms until the
        /// deadline, fetches numberOfPixels*2 bytes and decodes each pixel as a little-endian
        /// 16-bit count. It returns null on timeout or when the fetch fails, and in both cases
        /// spectrumvalid_flag stays false.
        /// </summary>
        public override double[] getSingleSpectrum()
        {
            lock (locker)
            {
                spectrumvalid_flag = false;
                int numOfPixines = this.getNumberOfPixels();
                // The deadline adds maxIntegrationTime, treated as milliseconds, to the current
                // time; if the device does not report ready within that window, the read is
                // abandoned and null is returned.
                DateTime deadline = DateTime.Now.AddMilliseconds(this.maxIntegrationTime);//最长积分时间内仍不可读则放弃
                // Each poll that finds the spectrum not ready writes a console line and sleeps 5
                // ms, so a long wait produces many log lines.
                while (!this.SpectrumReadyToReadCheck()) { if (DateTime.Now > deadline) { return null; } System.Console.WriteLine("光谱还不可读"); System.Threading.Thread.Sleep(5); }
                System.Console.WriteLine("光谱可读");

                double[] data = new double[numOfPixines];
                // Two bytes per pixel, so 2048 pixels request 4096 bytes.
                byte[] recev = this.getSingleSpectrumParam(numOfPixines * 2);
                if (recev == null) { return null; }
                for (int i = 0; i < numOfPixines; i++)
                {
                    // Low byte first: bytes 0x34 then 0x12 give 52 + 256 * 18 = 4660, so every
                    // value lies in 0..65535.
                    data[i] = Convert.ToDouble(recev[2 * i]) + Convert.ToDouble((256 * recev[2 * i + 1]));
                    // One nonzero pixel is enough to mark the spectrum valid; an all-zero read
                    // leaves the flag false.
                    if (!(data[i] == 0.0)) spectrumvalid_flag = true;
                }
                return data;

            }
        }


        /// <summary>
        /// Returns a single read when Averagetimes is 0; otherwise it collects Averagetimes reads
        /// and averages them pixel by pixel. If any single read returns null, the whole call
        /// returns null and the reads collected so far are discarded. With a negative Averagetimes
        /// no read is taken, the averaging loops never run, and the result is an all-zero array
        /// with the flag false.
        /// </summary>
        public override double[] getSpectrum()
        {

            lock (locker)
            {
                int numOfPixines = this.getNumberOfPixels();
                List<double[]> spectrums = new List<double[]>();

                if (this.Averagetimes == 0)
                {
                    System.Console.WriteLine("没有设置平均降噪");
                    return this.getSingleSpectrum();
                }
                else
                {
                    System.Console.WriteLine("设置了平均降噪");
                    spectrums.Clear();
                    // Each getSingleSpectrum call clears spectrumvalid_flag, so the flag is
                    // cleared again after this loop and recomputed from the averaged data.
                    while (spectrums.Count < this.Averagetimes)
                    {
                        double[] single = this.getSingleSpectrum();
                        if (single == null)
                        {
                            return null;
                        }
                        spectrums.Add(single);
                    }

                    double[] data = new double[numOfPixines];
                    spectrumvalid_flag = false;
                    for (int i = 0; i < numOfPixines; i++)
                    {
                        for (int j = 0; j < spectrums.Count; j++)
                        {
                            // Each sample is divided by the count before it is added. For three
                            // reads of 10, 11 and 13 at one pixel: 3.3333 + 3.6667 + 4.3333 =
                            // 11.3333..., which the rounding below keeps as 11.3333.
                            data[i] += spectrums[j][i] / spectrums.Count;
                            // The flag is tested on the running sum, so any pixel whose partial
                            // sum becomes nonzero marks the average valid.
                            if (!(data[i] == 0.0)) spectrumvalid_flag = true;
                        }

                        // Rounded to 4 decimals, so averaged values carry at most four fractional
                        // digits, while single reads stay whole numbers.
                        data[i] = Math.Round(data[i], 4);
                    }



                    return data;
                }
            }

        }


        /// <summary>
        /// Reports the flag left by the last getSingleSpectrum or getSpectrum call; before any
        /// acquisition it is false.
        /// </summary>
        public override Boolean isSpectrumValid()
        {
            lock (locker)
            {
                return this.spectrumvalid_flag;
            }
        }


        /// <summary>
        /// Same 18-byte text frame as setSerialNumber, under SET_FirmwareVersion. firmwareVersion
        /// is cached only when the write succeeds, and getFirmwareVersion still queries the device
        /// instead of returning this cache.
        /// </summary>
        public override Boolean setFirmwareVersion(String FirmwareVersion)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                int i = 0;
                byte[] buf = new byte[18];
                //命令头
                buf[0] = ConstValue.SET;
                buf[1] = ConstValue.SET_FirmwareVersion;

                int length = Math.Min(FirmwareVersion.Length, 16);

                byte[] sb = Encoding.ASCII.GetBytes(FirmwareVersion);

                for (i = 0; i < length; i++)
                {
                    buf[i + 2] = sb[i];
                }
                i = i + 2;
                for (; i < 18; i++)
                {
                    buf[i] = 0;
                }
                if (this.cmd.EP1Write(buf) == true)
                {
                    this.firmwareVersion = FirmwareVersion;
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Reads the four wavelength calibration strings one at a time, each in its own write,
        /// pause and read exchange, with codes Get_WaveLengthCoeff_0 to _3. It returns null as soon
        /// as a write fails, or at the end if any reply converted to null, so callers get all four
        /// strings or none.
        /// </summary>
        public override string[] getWavelengthCalicoeff()
        {
            lock (locker)
            {

                System.Threading.Thread.Sleep(10);
                string[] recev = new string[4];
                byte[] buf = new byte[2];
                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_WaveLengthCoeff_0;

                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[0] = Utils.getString(this.cmd.EP1Read());


                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_WaveLengthCoeff_1;
                // The extra 10 ms pause before each further write spaces it from the previous
                // read.
                System.Threading.Thread.Sleep(10);
                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[1] = Utils.getString(this.cmd.EP1Read());

                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_WaveLengthCoeff_2;
                System.Threading.Thread.Sleep(10);
                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[2] = Utils.getString(this.cmd.EP1Read());

                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_WaveLengthCoeff_3;
                System.Threading.Thread.Sleep(10);
                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[3] = Utils.getString(this.cmd.EP1Read());
                // This check covers only the Utils.getString results; any write failure has
                // already returned null.
                for (int i = 0; i < 4; i++)
                {
                    if (recev[i] == null)
                    {
                        return null;
                    }
                }
                return recev;
            }
        }


        /// <summary>
        /// Same exchange as getWavelengthCalicoeff, repeated for eight nonlinear coefficients with
        /// codes Get_NonlinearCoeff_0 to _7; the result holds all eight strings or is null.
        /// </summary>
        public override string[] getNonLinearCalicoeff()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                string[] recev = new string[8];
                byte[] buf = new byte[2];
                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_NonlinearCoeff_0;

                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[0] = Utils.getString(this.cmd.EP1Read());


                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_NonlinearCoeff_1;
                System.Threading.Thread.Sleep(10);
                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
               System.Threading.Thread.Sleep(10);
                recev[1] = Utils.getString(this.cmd.EP1Read());

                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_NonlinearCoeff_2;
                System.Threading.Thread.Sleep(10);
                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[2] = Utils.getString(this.cmd.EP1Read());

                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_NonlinearCoeff_3;
                System.Threading.Thread.Sleep(10);
                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[3] = Utils.getString(this.cmd.EP1Read());

                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_NonlinearCoeff_4;
                System.Threading.Thread.Sleep(10);
                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[4] = Utils.getString(this.cmd.EP1Read());

                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_NonlinearCoeff_5;
                System.Threading.Thread.Sleep(10);
                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[5] = Utils.getString(this.cmd.EP1Read());

                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_NonlinearCoeff_6;
                System.Threading.Thread.Sleep(10);
                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[6] = Utils.getString(this.cmd.EP1Read());

                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_NonlinearCoeff_7;
                System.Threading.Thread.Sleep(10);
                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[7] = Utils.getString(this.cmd.EP1Read());
                for (int i = 0; i < 8; i++)
                {
                    if (recev[i] == null)
                    {
                        return null;
                    }
                }
                return recev;
            }
        }


        /// <summary>
        /// Same pattern for seven Y calibration coefficients with codes Get_YCaliCoeff_0 to _6; the
        /// result holds all seven strings or is null.
        /// </summary>
        public override string[] getYCaliCoeff()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                string[] recev = new string[7];
                byte[] buf = new byte[2];
                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_YCaliCoeff_0;

                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[0] = Utils.getString(this.cmd.EP1Read());

                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_YCaliCoeff_1;
                System.Threading.Thread.Sleep(10);
                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[1] = Utils.getString(this.cmd.EP1Read());

                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_YCaliCoeff_2;
                System.Threading.Thread.Sleep(10);
                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[2] = Utils.getString(this.cmd.EP1Read());
                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_YCaliCoeff_3;
                System.Threading.Thread.Sleep(10);
                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[3] = Utils.getString(this.cmd.EP1Read());
                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_YCaliCoeff_4;
                System.Threading.Thread.Sleep(10);
                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[4] = Utils.getString(this.cmd.EP1Read());
                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_YCaliCoeff_5;
                System.Threading.Thread.Sleep(10);
                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[5] = Utils.getString(this.cmd.EP1Read());
                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.Get_YCaliCoeff_6;
                System.Threading.Thread.Sleep(10);
                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);
                recev[6] = Utils.getString(this.cmd.EP1Read());
                for (int i = 0; i < 7; i++)
                {
                    if (recev[i] == null)
                    {
                        return null;
                    }
                }
                return recev;
            }
        }


        /// <summary>
        /// Writes the slit text in the 18-byte frame under SET_Slit, truncated to 16 characters,
        /// and caches it in slit only when the write succeeds.
        /// </summary>
        public override Boolean setSlit(String slit)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                int i = 0;
                byte[] buf = new byte[18];
                //命令头
                buf[0] = ConstValue.SET;
                buf[1] = ConstValue.SET_Slit;

                int length = Math.Min(slit.Length, 16);

                byte[] sb = Encoding.ASCII.GetBytes(slit);

                for (i = 0; i < length; i++)
                {
                    buf[i + 2] = sb[i];
                }
                i = i + 2;
                for (; i < 18; i++)
                {
                    buf[i] = 0;
                }
                if (this.cmd.EP1Write(buf) == true)
                {
                    this.slit = slit;
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Writes the excitation wavelength as text in the 18-byte frame under SET_Wavelength,
        /// truncated to 16 characters. Unlike setSlit, it changes no cached field,
        /// excitedWaveLength included.
        /// </summary>
        public override Boolean setLaserWavelength(String Laserwavelength)
        {

            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                int i = 0;
                byte[] buf = new byte[18];
                buf[0] = ConstValue.SET;
                buf[1] = ConstValue.SET_Wavelength;

                byte[] sb = Encoding.ASCII.GetBytes(Laserwavelength);
                int length = Math.Min(Laserwavelength.Length, 16);
                for (i = 0; i < length; i++)
                {
                    buf[i + 2] = sb[i];
                }
                i = i + 2;
                for (; i < 18; i++)
                {
                    buf[i] = 0;
                }
                if (this.cmd.EP1Write(buf) == true)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Writes each nonlinear coefficient in its own 18-byte frame. Byte 1 goes up by one after
        /// each write, so item cnt goes out under code Get_NonlinearCoeff_0 plus cnt, and the
        /// coefficient codes must be consecutive byte values. A failed write does not stop the
        /// loop; the method returns true only if every write succeeded, and it returns true for an
        /// empty array without sending anything.
        /// </summary>
        public override Boolean setNonLinearCalicoeff(string[] NonLinearCalicoeff)
        {

            lock (locker)
            {
                int flag = 0;
                byte[] buf = new byte[18];
                buf[0] = ConstValue.SET;
                buf[1] = ConstValue.Get_NonlinearCoeff_0;

                //第几项系数
                for (int cnt = 0; cnt < NonLinearCalicoeff.Length; cnt++)
                {
                    System.Threading.Thread.Sleep(10);
                    int i = 0;
                    // The text passes through Utils.formatLength and is copied without a 16-byte
                    // limit, so its encoded length must not exceed 16, or the copy runs past the
                    // 18-byte buffer and throws IndexOutOfRangeException.
                    byte[] sb = Encoding.ASCII.GetBytes(Utils.formatLength(NonLinearCalicoeff[cnt]));
                    int length = sb.Length;
                    for (i = 0; i < length; i++)
                    {
                        buf[i + 2] = sb[i];
                    }
                    // The buffer is reused for every item, so zeroing from here to index 17 clears
                    // bytes left over when a shorter coefficient follows a longer one.
                    i = i + 2;
                    for (; i < 18; i++)
                    {
                        buf[i] = 0;
                    }
                    if (this.cmd.EP1Write(buf) == true)
                    {
                        flag++;
                    }
                    buf[1]++;
                }
                if (flag == NonLinearCalicoeff.Length)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Same loop as setNonLinearCalicoeff for the Y coefficients, starting at Get_YCaliCoeff_0;
        /// the same consecutive-code and 16-byte rules apply.
        /// </summary>
        public override Boolean setYCaliCoeff(string[] YCaliCoeff)
        {

            lock (locker)
            {
                int flag = 0;
                byte[] buf = new byte[18];
                buf[0] = ConstValue.SET;
                buf[1] = ConstValue.Get_YCaliCoeff_0;

                //第几项系数
                for (int cnt = 0; cnt < YCaliCoeff.Length; cnt++)
                {
                    System.Threading.Thread.Sleep(10);
                    int i = 0;
                    byte[] sb = Encoding.ASCII.GetBytes(Utils.formatLength(YCaliCoeff[cnt]));
                    int length = sb.Length;
                    for (i = 0; i < length; i++)
                    {
                        buf[i + 2] = sb[i];
                    }
                    i = i + 2;
                    for (; i < 18; i++)
                    {
                        buf[i] = 0;
                    }
                    if (this.cmd.EP1Write(buf) == true)
                    {
                        flag++;
                    }
                    buf[1]++;
                }
                if (flag == YCaliCoeff.Length)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Same loop for the wavelength coefficients, starting at Get_WaveLengthCoeff_0;
        /// getWavelengths reads these values back through getWavelengthCalicoeff.
        /// </summary>
        public override Boolean setWavelengthCalicoeff(string[] WavelengthCalicoeff)
        {

            lock (locker)
            {
                int flag = 0;
                byte[] buf = new byte[18];
                buf[0] = ConstValue.SET;
                buf[1] = ConstValue.Get_WaveLengthCoeff_0;

                //第几项系数
                for (int cnt = 0; cnt < WavelengthCalicoeff.Length; cnt++)
                {
                    System.Threading.Thread.Sleep(10);
                    int i = 0;
                    byte[] sb = Encoding.ASCII.GetBytes(Utils.formatLength(WavelengthCalicoeff[cnt]));
                    int length = sb.Length;
                    for (i = 0; i < length; i++)
                    {
                        buf[i + 2] = sb[i];
                    }
                    i = i + 2;
                    for (; i < 18; i++)
                    {
                        buf[i] = 0;
                    }
                    if (this.cmd.EP1Write(buf) == true)
                    {
                        flag++;
                    }
                    buf[1]++;
                }
                if (flag == WavelengthCalicoeff.Length)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Sends the order text under SET_NonlinearOrder after Utils.formatLength, with no 16-byte
        /// limit, so the formatted text must fit in 16 bytes. No cached field changes.
        /// </summary>
        public override Boolean setNonlinearOrder(String NonlinearOrder)
        {

            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                int i = 0;
                byte[] buf = new byte[18];
                buf[0] = ConstValue.SET;
                buf[1] = ConstValue.SET_NonlinearOrder;

                byte[] sb = Encoding.ASCII.GetBytes(Utils.formatLength(NonlinearOrder));
                int length = sb.Length;
                for (i = 0; i < length; i++)
                {
                    buf[i + 2] = sb[i];
                }
                i = i + 2;
                for (; i < 18; i++)
                {
                    buf[i] = 0;
                }
                if (this.cmd.EP1Write(buf) == true)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Sends the bad-point text under SET_BadPoint. Here the limit applies to the encoded byte
        /// count, so at most 16 bytes are copied.
        /// </summary>
        public override Boolean setBadPoint(string BadPoint)
        {

            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                int i = 0;
                byte[] buf = new byte[18];
                buf[0] = ConstValue.SET;
                buf[1] = ConstValue.SET_BadPoint;

                byte[] sb = Encoding.ASCII.GetBytes(BadPoint);
                int length = Math.Min(sb.Length, 16);
                for (i = 0; i < length; i++)
                {
                    buf[i + 2] = sb[i];
                }
                i = i + 2;
                for (; i < 18; i++)
                {
                    buf[i] = 0;
                }
                if (this.cmd.EP1Write(buf) == true)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Same as setBadPoint under SET_PowerCalicoeff, again limited to 16 encoded bytes. No
        /// cached field changes.
        /// </summary>
        public override Boolean setPowerCalicoeff(String PowerCalicoeff)
        {

            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                int i = 0;
                byte[] buf = new byte[18];
                buf[0] = ConstValue.SET;
                buf[1] = ConstValue.SET_PowerCalicoeff;

                byte[] sb = Encoding.ASCII.GetBytes(PowerCalicoeff);
                int length = Math.Min(sb.Length, 16);
                for (i = 0; i < length; i++)
                {
                    buf[i + 2] = sb[i];
                }
                i = i + 2;
                for (; i < 18; i++)
                {
                    buf[i] = 0;
                }
                if (this.cmd.EP1Write(buf) == true)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Sends the SET_LaserAllOff code with argument byte 0x31, while SetLDOff sends 0x30 under
        /// the same code; the result is the write's success flag.
        /// </summary>
        public override Boolean SetLDOn()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                //设置激光器开关状态
                byte[] buf = new byte[3];
                buf[0] = 3;
                buf[1] = ConstValue.SET_LaserAllOff;
                buf[2] = 0x31;

                if (this.cmd.EP1Write(buf) == true)
                {
                    return true;
                }
                return false;
            }
        }


        public override Boolean SetLDOff()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                //设置激光器开关状态
                byte[] buf = new byte[3];
                buf[0] = 3;
                buf[1] = ConstValue.SET_LaserAllOff;
                buf[2] = 0x30;

                if (this.cmd.EP1Write(buf) == true)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Sends the SET_LaserAllOff code with argument byte 0x41; SetTECOff uses 0x40.
        /// </summary>
        public override Boolean SetTECOn()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                //设置TEC状态
                byte[] buf = new byte[3];
                buf[0] = 3;
                buf[1] = ConstValue.SET_LaserAllOff;
                buf[2] = 0x41;

                if (this.cmd.EP1Write(buf) == true)
                {
                    return true;
                }
                return false;
            }
        }


        public override Boolean SetTECOff()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                //设置TEC状态
                byte[] buf = new byte[3];
                buf[0] = 3;
                buf[1] = ConstValue.SET_LaserAllOff;
                buf[2] = 0x40;

                if (this.cmd.EP1Write(buf) == true)
                {
                    return true;
                }
                return false;
            }
        }


        /// <summary>
        /// Queries GET_LaserState and returns the reply bytes without parsing them, or null if the
        /// write fails.
        /// </summary>
        public override Byte[] ReadLaserState()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                byte[] buf = new byte[2];
                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.GET_LaserState;

                if (this.cmd.EP1Write(buf) == false)
                {
                    return null;
                }
                System.Threading.Thread.Sleep(10);

                return this.cmd.EP1Read();
            }
        }


        /// <summary>
        /// Sends a TEC setpoint clamped to -20..60 as sign and magnitude: byte 2 is 1 for a
        /// negative value and 0 otherwise, and byte 3 holds the absolute value. For -15 the frame
        /// is 4, SET_TEC_Tempreture, 1, 15; a request of 75 is sent as 60 with sign 0.
        /// </summary>
        public override Boolean SetTECTemperature(int Temperature)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                if (Temperature < -20)
                {
                    Temperature = -20;
                }
                else if (Temperature > 60)
                {
                    Temperature = 60;
                }
                byte[] buf = new byte[4];
                buf[0] = 4;
                buf[1] = ConstValue.SET_TEC_Tempreture;
                buf[2] = 0;
                if (Temperature < 0)
                {
                    buf[2] = 1;
                }

                buf[3] = Convert.ToByte(System.Math.Abs(Temperature));

                return this.cmd.EP1Write(buf);
            }
        }

        /// <summary>
        /// Sends 10, 0, then the trigger mode as one byte; a value outside 0..255 makes
        /// Convert.ToByte throw OverflowException before anything is sent.
        /// </summary>
        public override Boolean setTriggerMode(int TriggerMode)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                byte[] buf = new byte[3];
                buf[0] = 10;
                buf[1] = 0;
                buf[2] = Convert.ToByte(TriggerMode);

                return this.cmd.EP1Write(buf);
            }
        }


        /// <summary>
        /// Sends the SET_LaserAllOff code with argument byte 18; setMBOff uses 16.
        /// </summary>
        public override Boolean setMBOn()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                //设置激光器开关状态
                byte[] buf = new byte[3];
                buf[0] = 3;
                buf[1] = ConstValue.SET_LaserAllOff;
                buf[2] = 18;

                return this.cmd.EP1Write(buf);
            }
        }


        public override Boolean setMBOff()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                //设置激光器开关状态
                byte[] buf = new byte[3];
                buf[0] = 3;
                buf[1] = ConstValue.SET_LaserAllOff;
                buf[2] = 16;

                return this.cmd.EP1Write(buf);
            }
        }


        /// <summary>
        /// Accepts only 0 or 1; any other flag returns false without sending. The frame SET,
        /// SET_IS_SUPPORTED_BORAD_CONTROL, 0xa0, then 0x11 for 1 or 0x00 for 0, matches the
        /// two-byte reply that getIsSupportedBoarderControl recognizes.
        /// </summary>
        public override Boolean setIsSupportedBoarderControl(int flag)
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                //设置是否支持板载数据控制
                if (flag == 1 || flag == 0)
                {
                    byte[] buf = new byte[4];
                    buf[0] = ConstValue.SET;
                    buf[1] = ConstValue.SET_IS_SUPPORTED_BORAD_CONTROL;
                    buf[2] = 0xa0;
                    buf[3] = (byte)(flag == 1 ? 0x11 : 0x00);
                    return this.cmd.EP1Write(buf);
                }
                return false;
            }
        }


        /// <summary>
        /// Returns 2 if the query write fails, and otherwise 1 or 0 from a recognized reply: 0xa0,
        /// 0x11 gives 1 and 0xa0, 0x00 gives 0. A null reply, or any other reply, falls back to the
        /// firmware version list in DeviceConfig.
        /// </summary>
        public override int getIsSupportedBoarderControl()
        {
            lock (locker)
            {
                System.Threading.Thread.Sleep(10);
                //获取是否支持板载数据控制
                byte[] buf = new byte[2];
                buf[0] = ConstValue.GET;
                buf[1] = ConstValue.GET_IS_SUPPORTED_BORAD_CONTROL;

                // The firmware version is fetched before the query is written, so its own write
                // and read on endpoint 1 are finished before this command's reply is read. A null
                // result becomes an empty string, so the string tests below do not hit a null
                // reference.
                string fm_version = this.getFirmwareVersion() ?? "";

                if (this.cmd.EP1Write(buf) == false)
                {
                    return 2;
                }

                System.Threading.Thread.Sleep(10);
                byte[] recev = this.cmd.EP1Read();

                if (recev == null)
                { }
                else
                {
                    if (recev != null && recev[0] == 0xa0 && recev[1] == 0x11) { return 1; }//支持
                    else if (recev != null && recev[0] == 0xa0 && recev[1] == 0x00) { return 0; }
                }

                ///固件指定
                if (fm_version.IndexOf("\0") > 1 && DeviceConfig.FirmwareVersion_SupportBoardControl.Contains(fm_version.Substring(0, fm_version.IndexOf("\0"))) ||
                    fm_version.IndexOf(" ") > 1 && DeviceConfig.FirmwareVersion_SupportBoardControl.Contains(fm_version.Substring(0, fm_version.IndexOf(" "))))
                {
                    // Reached when the version text before the first NUL, or before the first
                    // space, is found in DeviceConfig.FirmwareVersion_SupportBoardControl, with
                    // that delimiter after index 1.
                    return 1;
                }
                return 0;
            }
        }


        /// <summary>
        /// Static, so all Raman instances share one lock object: two spectrometers driven from
        /// different threads still run their commands one at a time.
        /// </summary>
        private static object locker = new object();

    }
}
