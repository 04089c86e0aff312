/*
 * Drives a USB spectrometer through a CommandControl. Short command packets go out on EP1 and
 * their replies come back on EP1, spectrum data is read in bulk from EP2, and status or version
 * queries use EP0 vendor control requests. The constructor reads the firmware version and the
 * calibration tables first, and most getters cache what they read in inherited fields. Setters
 * write to the device and update their cache only once the write reports success. A spectrum
 * passes from getSingleSpectrum through averaging, bad-pixel removal and boxcar smoothing in
 * getSpectrum, and a background thread can push each result to registered listeners. Two firmware
 * numbers parsed at construction choose the packet formats for laser power and power calibration.
 */
using LibUsbDotNet.Main;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Terra.utils;
namespace Terra
{
 
    /// <summary>
    /// Implements every Device operation with fixed packets. In those packets the first byte groups
    /// the command: 0x05 requests read a stored value, 0x06 requests store one, 0x03 carries switch
    /// commands and 0x04 carries numeric laser and TEC settings.
    /// </summary>
    class Others : Device
    {
        /// <summary>
        /// The only path to the hardware. Every packet and read in this class goes through it, so
        /// it must be set before any other call, which the constructor does on its first line.
        /// </summary>
        private CommandControl cmd;
   
        /// <summary>
        /// Set when the last acquired or averaged spectrum has at least one non-zero pixel.
        /// isSpectrumValid reports it.
        /// </summary>
        bool spectrumvalid_flag = false;
        /// <summary>
        /// Holds the two numeric parts of the firmware version string, parsed once in the
        /// constructor. They stay 0,0 if parsing is skipped. setLaserPower, getPowerCalicoeff and
        /// setPowerCalicoeff compare them against 270, and against 251 together with 156.
        /// </summary>
        private int[] firmwareVersions = new int[2];
        /// <summary>
        /// filed is a pre-split configuration record. Indices 1 to 8 hold index, serial, excitation
        /// wavelength, integration ratio, minimum integration time, minimum read time, VID and PID,
        /// and index 0 is not read. Any non-numeric field makes the Convert or Parse call throw
        /// before any device I/O happens.
        /// </summary>
        public Others(CommandControl Cmd, string[] filed)
        {
            cmd = Cmd;
            type = DeviceConfig.type_other;
            index = Convert.ToInt32(filed[1]);
            serialNumber =filed[2];
            excitedWaveLength = Convert.ToInt32(filed[3]);
            // The pixel count is fixed rather than read from the record. getSingleSpectrum reads
            // 4096 bytes, which is two bytes for each of these pixels.
            numberOfPixels = 2048;
            integrationRatio = double.Parse(filed[4]);
            minIntegrationTime = float.Parse(filed[5]);
            minReadDataTime = float.Parse(filed[6]);
            Vid = Convert.ToInt32(filed[7]);
            Pid = Convert.ToInt32(filed[8]);

            // The firmware must be known before any calibration read, because the
            // power-coefficient format depends on firmwareVersions.
            firmwareVersion = getFirmwareVersion();
            if (firmwareVersion != null && firmwareVersion.Length > 10)
            {
                // Takes the first 11 characters and strips the dots, then splits at the dash. For
                // example "2.7.0-1.5.6" becomes "270-156", which gives firmwareVersions {270,
                // 156}.
                string ver = firmwareVersion.Substring(0, 11).Replace(".", "");
                if (ver.Contains("-"))
                {
                    String[] vers = ver.Split('-');
                    if (vers.Length == 2)
                    {
                        firmwareVersions[0] = Convert.ToInt32(vers[0]);
                        firmwareVersions[1] = Convert.ToInt32(vers[1]);
                    }
                } 
            }
            // These getters run for their side effect: each fills its cached coefficient field, so
            // later spectrum and wavenumber calculations need no further device reads. A failed
            // read leaves the field null, and the getter tries the device again on its next call.
            getYJCalicoeff();
            getYCaliCoeff();
            getNonLinearCalicoeff();
            getLaserWavelength(); //获取激发波长
        }

        /// <summary>
        /// Sends 0x06 0x00 followed by the ASCII serial, zero-padded to 18 bytes. The serial must
        /// fit in the 16 payload bytes, and an empty or null serial is rejected before anything is
        /// sent.
        /// </summary>
        public override bool setSerialNumber(string sn)
        {
            if (sn == null || sn.Equals(""))
                return false;
            int i = 0;
    
            byte[] data = new byte[18];
            data[0] = 0x06;
            data[1] = 0x00;
            byte[] snbytes;
            int len = sn.Length;
            snbytes = System.Text.Encoding.ASCII.GetBytes(sn);
            for (i = 0; i < len; i++)
            {
                data[i + 2] = snbytes[i];
            }
            // After the copy loop, i equals len, so adding 2 moves it past the header. The zero
            // fill then covers the rest of the packet up to byte 17.
            i += 2;
            for (; i < 18; i++)
            {
                data[i] = 0x00;
            }
            if (cmd.EP1Write(data, true))
            {
                serialNumber = sn;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Only stores the width. getSpectrum applies it through Utils.smoothWithBoxer on every
        /// later acquisition.
        /// </summary>
        public override void setBoxcarWidth(int numberOfPixel)
        {
            BoxcarWidth = numberOfPixel;
        }

        /// <summary>
        /// Only stores the count. getSpectrum averages this many single scans when the value is
        /// above 1.
        /// </summary>
        public override void setScansToAverage(int averagetimes)
        {
            Averagetimes = averagetimes;
        }

        /// <summary>
        /// Clamps the current to the range 0 to 1200 and sends it as a big-endian 16-bit value
        /// after 0x04 0x02. For example, 1000 becomes the bytes 3 and 232.
        /// </summary>
        public override bool setLaserCurrent(int current)
        {
            if (current < 0)
            {
                current = 0;
            } else if (current > 1200)
            {
                current = 1200;
            }
           
            byte[] cmd1 = new byte[4];

            cmd1[0] = 0x04;
            cmd1[1] = 0x02;
            cmd1[2] = Convert.ToByte(current / 256);
            cmd1[3] = Convert.ToByte(current % 256);
            return cmd.EP1Write(cmd1, true);
        }

        /// <summary>
        /// Returns the cached list when there is one. Otherwise it reads the stored bad-pixel
        /// string, keeps only digit characters, and cuts them into groups of four digits, each
        /// group being one pixel index.
        /// </summary>
        public override int[] getBadPoint()
        {
            if (Badpoint != null)
            {
                return Badpoint;
            }
            byte[] data = new byte[2];
            data[0] = 0x05;
            data[1] = 0x12;
            if (!cmd.EP1Write(data, true))
            {
                return null;
            }
            string badpointStr = System.Text.Encoding.ASCII.GetString(cmd.EP1Read()).Trim();
            string pixels = "";
            foreach (char c in badpointStr)
            {
                if (Terra.utils.Utils.IsNumber(c.ToString()))
                {
                    pixels += c.ToString();
                }
            }
            Terra.utils.Utils.log(pixels);

            // Rounds up so a short final group still counts. For example, 10 digits give 3 groups,
            // and the last group is read as 10 % 4 = 2 characters.
            int pointNum = (int)Math.Ceiling(pixels.Length / 4.0);
            if (pointNum == 0)
            {
                // With no digits at all it returns {0} without caching, so the next call reads the
                // device again.
                return new int[] { 0 };
            }
            Badpoint = new int[pointNum];
            for (int i = 0; i < pointNum; i++)
            {
                string dataST;

                if (pixels.Length < (i * 4 + 4))
                {
                    dataST = pixels.Substring(i * 4, pixels.Length % 4);
                }else{
                    dataST = pixels.Substring(i * 4, 4);
                }
                // A group of "0000" is stored as 0, which matches what setBadPoint writes for "0".
                if (!"0000".Equals(dataST))
                {
                    Badpoint[i] = int.Parse(dataST);
                }else{
                    Badpoint[i] = 0;
                }
            }
            return Badpoint;
        }

        /// <summary>
        /// Returns the inherited cached string when it is set. Otherwise it sends 0x05 0x11 and
        /// returns the ASCII reply without storing it; callers such as the constructor do the
        /// storing. If the write fails it returns null.
        /// </summary>
        public override String getFirmwareVersion()
        {
            if (firmwareVersion != null)
            {
                return firmwareVersion;
            }
            byte[] data = new byte[2];
            data[0] = 0x05;
            data[1] = 0x11;
            if (!cmd.EP1Write(data,true)){
                return null;
            }
            return System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
        }

        /// <summary>
        /// Vendor IN control request 210 (request type 0xC0 means device-to-host, vendor, device
        /// recipient) reading 10 bytes. A null reply becomes an empty string.
        /// </summary>
        public override String getFpgaVersion()
        {
            UsbSetupPacket setup = new UsbSetupPacket();
            setup.RequestType = 192;
            setup.Request = 210;
            setup.Length = 2;
            setup.Index = 0;
            setup.Value = 0;
            int length = 10;
            byte[] ret = cmd.GetEP0Data(setup, length);
            return (ret == null) ? "" : System.Text.Encoding.ASCII.GetString(ret);
        }

        /// <summary>
        /// Sends the wavelength as a big-endian 16-bit value after 0x06 0x05. On success it clears
        /// the cached wavenumbers, so getWavenumbers recomputes them with the new excitation value.
        /// </summary>
        public override bool setExcitedWaveLength(int excitedWaveLength)
        {
            byte[] data = new byte[4];
            data[0] = 0x06;
            data[1] = 0x05;
            data[2] = Convert.ToByte(excitedWaveLength / 256);
            data[3] = Convert.ToByte(excitedWaveLength % 256);
            if (cmd.EP1Write(data,true))
            {
                this.excitedWaveLength = excitedWaveLength;
                waveNumber = null;
                return true;
            }
            return false;
        }

        public override int getMaxThresholdOfPixels()
        {
            return maxIntensity;
        }

        /// <summary>
        /// Asks with 0x05 0x0E and parses the ASCII reply as an integer. It returns -1 both when
        /// the write fails and when the reply does not parse.
        /// </summary>
        public override int getNonlinearOrder()
        {
            byte[] data = new byte[2];
            data[0] = 0x05;
            data[1] = 0x0E;
            if (!cmd.EP1Write(data,true))
            {
                return (-1);
            }
             
            try {
                return Convert.ToInt32(System.Text.Encoding.ASCII.GetString(cmd.EP1Read()));
            }
            catch
            {
                return -1;
            }
        }

        /// <summary>
        /// Accepts three reply formats. A reply starting with "0000" gives four zeros, which are
        /// not cached. On firmware at or above 251/156 it reads four 4-digit fields. Otherwise a
        /// reply starting with "A0" gives four 2-digit fields, so "A012345678" becomes {12, 34, 56,
        /// 78}.
        /// </summary>
        public override double[] getPowerCalicoeff()
        {
            if (PowerCalicoeff != null)
            {
                return PowerCalicoeff;
            }
            byte[] data = new byte[2];
            data[0] = 0x05;
            data[1] = 0x0F;
            if (cmd.EP1Write(data,true))
            {
                try
                {
                    string resp = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
                    // This check comes before the firmware test, so an all-zero stored table
                    // returns zeros on every firmware version.
                    if (resp.Length > 4 && resp.Substring(0, 4).Equals("0000"))
                    {
                        return new double[4];
                    }
                    else if (firmwareVersions[0] >= 251 && firmwareVersions[1] >= 156)
                    {
                        PowerCalicoeff = new double[4];
                        PowerCalicoeff[0] = int.Parse(resp.Substring(0, 4));
                        PowerCalicoeff[1] = int.Parse(resp.Substring(4, 4));
                        PowerCalicoeff[2] = int.Parse(resp.Substring(8, 4));
                        PowerCalicoeff[3] = int.Parse(resp.Substring(12, 4));
                        return PowerCalicoeff;

                    }
                    else if (resp.StartsWith("A0"))
                    {
                        PowerCalicoeff = new double[4];
                        PowerCalicoeff[0] = int.Parse(resp.Substring(2, 2));
                        PowerCalicoeff[1] = int.Parse(resp.Substring(4, 2));
                        PowerCalicoeff[2] = int.Parse(resp.Substring(6, 2));
                        PowerCalicoeff[3] = int.Parse(resp.Substring(8, 2));
                        return PowerCalicoeff;
                    }
                }
                catch
                {

                }
            }
            // This is the fallback whenever the read fails, throws, or matches no format. It is
            // not cached, so the device is asked again on the next call.
            return new double[] { 28f, 43f, 66f, 89f };
        }
        /// <summary>
        /// 获取狭缝
        /// </summary>
        /// <returns></returns>
        public override string getSlit()
        {
            // Unlike the other packets, the read request here is three bytes long, and its third
            // byte is 0.
            if (slit != null)
            {
                return slit;
            }
            byte[] data = new byte[3];
            data[0] = 0x05;
            data[1] = 0x10;
            if (!cmd.EP1Write(data,true))
            {
                // A failed write returns this literal without caching it.
                return "SLIT25";
            }
            slit = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            return slit;
        }

        /// <summary>
        /// Laser switch commands share the prefix 0x03 0x00, and the last byte picks the action.
        /// The paired on/off commands further down differ only in the low bit of that byte.
        /// </summary>
        public override bool setLaserAllOff()
        {
            byte[] data = new byte[3];
            data[0] = 0x03;
            data[1] = 0x00;
            data[2] = 0x00;
            return cmd.EP1Write(data, true);
        }

        public override bool setLaserAllOn()
        {
            byte[] data = new byte[3];
            data[0] = 0x03;
            data[1] = 0x00;
            data[2] = 17;
            return cmd.EP1Write(data, true);
        }

        /// <summary>
        /// Negative power is raised to 0, but there is no upper clamp here. The firmware version
        /// selects one of three packet layouts, checked from the newest branch downward, and the
        /// value is then sent with a single EP1 write.
        /// </summary>
        public override bool setLaserPower(int power)
        {
            if (power < 0)
            {
                power = 0;
            }
            
            Terra.utils.Utils.log("firmVersion=" + firmwareVersion + ", "+firmwareVersions[0] +"-"+firmwareVersions[1] );
            byte[] cmd1 = new byte[4];
            cmd1[0] = 0x04;
            // Here the requested power is first converted to a level through the power calibration
            // coefficients. That level is sent with the same 0x04 0x06 sub-command that
            // setLaserPWM uses.
            if (firmwareVersions[0] >= 270) //FW-CORE-F1-I-2700+
            {
                double[] coeffs = getPowerCalicoeff();
                int electric = Terra.utils.Utils.calculateLevelByElectricity(coeffs, power);
                Terra.utils.Utils.log("PWM-coeff=" + string.Join(",", coeffs) + ", level=" + electric);
                cmd1[1] = 0x06;
                cmd1[2] = Convert.ToByte(electric / 256);
                cmd1[3] = Convert.ToByte(electric % 256);
            }else if (firmwareVersions[0] >= 251 && firmwareVersions[1] >= 156) //FW-CORE-F1-I-2510+
            {
                // In this middle firmware range the raw power is sent unchanged, as a big-endian
                // 16-bit value under sub-command 0x01.
                cmd1[1] = 0x01;
                cmd1[2] = Convert.ToByte(power / 256);
                cmd1[3] = Convert.ToByte(power % 256);
            }
            else{ //之前的
                double[] coeffs = getPowerCalicoeff();
                int electric = Terra.utils.Utils.calculateLevelByElectricity(coeffs, power);
                // Splits the level across two bytes, and the byte casts drop the overflow bits.
                // For example, level 0x123 gives 0x12 and 0x30. The packet is then shortened to
                // three bytes.
                cmd1[1] = (byte)(electric >> 4);
                cmd1[2] = (byte)(electric << 4);
                Array.Resize(ref cmd1, 3);
            }
            return cmd.EP1Write(cmd1, true);
        }

        /// <summary>
        /// Clamps the value to the range 0 to 4800 and sends it big-endian under 0x04 0x06.
        /// </summary>
        public override bool setLaserPWM(int number)
        {
            if (number < 0)
            {
                number = 0;
            } else if (number > 4800)
            {
                number = 4800;
            }
            byte[] cmd1 = new byte[4];
            cmd1[0] = 0x04;
            cmd1[1] = 0x06;
            cmd1[2] = Convert.ToByte(number / 256);
            cmd1[3] = Convert.ToByte(number % 256);
            return cmd.EP1Write(cmd1, true);
        }

        /// <summary>
        /// Has the same clamp and encoding as setLaserPWM but uses sub-command 0x05.
        /// </summary>
        public override bool setLaserPWMCorrect(int number)
        { 
            if (number < 0)
            {
                number = 0;
            }
            else if (number > 4800)
            {
                number = 4800;
            }
            byte[] cmd1 = new byte[4];
            cmd1[0] = 0x04;
            cmd1[1] = 0x05;
            cmd1[2] = Convert.ToByte(number/ 256);
            cmd1[3] = Convert.ToByte(number % 256);
            return cmd.EP1Write(cmd1, true);
        }

        /// <summary>
        /// 设置PWM周期
        /// </summary>
        /// <param name="Period"></param>
        /// <returns></returns>
        public override bool setLaserPeriod(int Period)
        {
            // Clamps the period to the range 0 to 10000 before it is split into two big-endian
            // bytes under 0x04 0x03.
            if (Period < 0)
                Period = 0;
            else if (Period > 10000)
                Period = 10000;
            byte[] cmd1 = new byte[4];
            cmd1[0] = 0x04;
            cmd1[1] = 0x03;
            cmd1[2] = Convert.ToByte(Period / 256);
            cmd1[3] = Convert.ToByte(Period % 256);
            return cmd.EP1Write(cmd1,true);
        }

        /// <summary>
        /// Raises the time to the configured minimum, stores the requested time, and sends time ×
        /// integrationRatio as a 32-bit big-endian count after 0x02. For example, 300 with ratio
        /// 1.0 sends 0, 0, 1, 44.
        /// </summary>
        public override bool setIntegrationTime(double time)
        {
            if (time < minIntegrationTime)
            {
                time = minIntegrationTime;
            }
            integrationTime = time;
    
            Console.WriteLine("time =" + time + ", integrationRatio=" + integrationRatio );
            // Convert.ToInt32 rounds half to even, so for example 2.5 becomes 2. Because the
            // stored integrationTime is the unscaled value, getIntegrationTime can divide by the
            // ratio to get it back.
            int ms = Convert.ToInt32(time * integrationRatio); 

            byte[] data = new byte[5];
            data[0] = 0x02;
            data[1] = Convert.ToByte((ms / 256 / 256 / 256) % 256);
            data[2] = Convert.ToByte((ms / 256 / 256) % 256);
            data[3] = Convert.ToByte((ms / 256) % 256);
            data[4] = Convert.ToByte(ms % 256);
            return cmd.EP1Write(data, true);
        }

        /**
	     * Set integration without sleep. 
	     * 
	     * @param time integration time in ms
	     * @return 
	     */
        private bool setIntegrationTimeNoSleep(double time)
        {
            if (time < minIntegrationTime)
            {
                time = minIntegrationTime;
            }
            integrationTime = time;
         
            int ms = Convert.ToInt32(time * integrationRatio);

            byte[] data = new byte[5];
            data[0] = 0x02;
            data[1] = Convert.ToByte((ms / 256 / 256 / 256) % 256);
            data[2] = Convert.ToByte((ms / 256 / 256) % 256);
            data[3] = Convert.ToByte((ms / 256) % 256);
            data[4] = Convert.ToByte(ms % 256);
            return cmd.EP1Write(data, false);
        }

        /// <summary>
        /// Vendor IN request 211. The first four reply bytes form a big-endian count, which is
        /// divided by integrationRatio and stored. When there is no reply it returns -1.
        /// </summary>
        public override double getIntegrationTime()
        {
            UsbSetupPacket setup = new UsbSetupPacket();
            setup.RequestType = 192;
            setup.Request = 211;
            setup.Length = 2;
            setup.Index = 0;
            setup.Value = 0;
            int length = 10;
            byte[] resp = cmd.GetEP0Data(setup, length);
            if (resp != null)
            {
                int time = (((resp[0] & 0xff) << 24) | ((resp[1] & 0xff) << 16)
                    | ((resp[2] & 0xff) << 8) | (resp[3] & 0xff));
                integrationTime = time / integrationRatio;
                return integrationTime;
            }
            else
            {
                return (-1.0);
            }
        }

        /// <summary>
        /// Sends the single byte 0x09 to start a readout, then reads the given number of bytes from
        /// EP2. It returns null if the trigger write fails.
        /// </summary>
        private byte[] getSingleSpectrumRaw(int length)
        {
            byte[] data = new byte[1];
            data[0] = 0x09;
            if (!cmd.EP1Write(data, false))
            {
                return null;
            }
            return cmd.EP2Read(length);
        }

    

        /// <summary>
        /// Builds the wavelength array once from the four-term wavelength coefficients, one value
        /// per pixel index, and caches it. If the coefficients are missing or fail
        /// Utils.checkCoeffs, it returns null without caching.
        /// </summary>
        public override double[] getWavelengths()
        {
            if (waveLength != null && waveLength.Length > 0)
            {
                return waveLength;
            }
            double[] YWavelengthCoeff = getWavelengthCalicoeff();
            if (YWavelengthCoeff == null || !Utils.checkCoeffs(YWavelengthCoeff))
            {
                return null;
            }
            int k = getNumberOfPixels();
            double[] waves = new double[k];
            for (int i = 0; i < k; i++)
            {
                waves[i] = Terra.utils.Utils.getWavelengthFromWavelengthCaliCoeff(i, YWavelengthCoeff);
            }
            waveLength = waves;
            return waves;
        }

        /// <summary>
        /// Uses the five YJ coefficients directly when they are present and valid. Otherwise it
        /// derives each wavenumber from the wavelengths and the excitation wavelength. The result
        /// is cached until a setter clears waveNumber.
        /// </summary>
        public override double[] getWavenumbers()
        {
            if (waveNumber != null)
            {
                return waveNumber;
            }
            if (YJCalicoeff != null && Utils.checkCoeffs(YJCalicoeff))
            {
                int pixels = getNumberOfPixels();
                double[] waves = new double[pixels];
                for (int i = 0; i < pixels; i++)
                {
                    // The YJ polynomial goes through the same evaluator as the wavelengths.
                    // Multiplying by 100, rounding and dividing by 100 keeps two decimal places.
                    waves[i] = Math.Round(Utils.getWavelengthFromWavelengthCaliCoeff(i, YJCalicoeff)*100)/100;
                }
                waveNumber = waves;
                return waves;
            }

            double[] wavelengths = getWavelengths();
            if (wavelengths == null)
            {
                return null;
            }
            double[] wavenumbers = new double[wavelengths.Length];
            if (excitedWaveLength==0) {
                // An excitation value of zero is replaced with the inherited default, and that
                // default is stored back in the field.
                excitedWaveLength = EXCITED_WAVELENGTH;
            }
            for (int i = 0; i < wavelengths.Length; i++)
            {
                // This is the Raman shift in cm⁻¹ with wavelengths in nm. For example, excitation
                // 785 and wavelength 800 give 12738.85 − 12500 = 238.85.
                wavenumbers[i] = Math.Round(((10000000.0 / excitedWaveLength) - (10000000 / wavelengths[i]))*100)/100;
            }
            waveNumber = wavenumbers;
            return wavenumbers;
        }

        /// <summary>
        /// While getSpectrum is running it returns the last result of the acquisition loop's own
        /// poll, so it does not send a control request of its own in the middle of that loop.
        /// </summary>
        public override bool checkReadyForSpectrum()
        {
            if (isDetecting) 
                return checkReady;
            return SpectrumReadyToReadCheck();
        }

        /// <summary>
        /// Vendor IN request 221 reading one byte. The answer counts as ready only when that byte
        /// is 0x11, and the result is also stored in checkReady.
        /// </summary>
        private bool SpectrumReadyToReadCheck() {
            UsbSetupPacket setup = new UsbSetupPacket();
            setup.RequestType = 192;
            setup.Request = 221;
            setup.Length = 2;
            setup.Index = 0;
            setup.Value = 0;
            int length = 1;
            byte[] resp = cmd.GetEP0Data(setup, length);
            checkReady = (resp != null &&resp[0] == 0x11);
            return checkReady;
        }
        private bool checkReady = false;

        private bool isDetecting = false;

        /// <summary>
        /// Polls readiness without any delay until data is ready or stopSpectrumFlag is raised,
        /// which cancels the scan and returns null. It then reads 4096 bytes and turns them into
        /// one value per pixel.
        /// </summary>
        private double[] getSingleSpectrum()
        {
            
            stopSpectrumFlag = false;
            spectrumvalid_flag = false;
            int length = getNumberOfPixels();

            while (!SpectrumReadyToReadCheck())
            {
                if (stopSpectrumFlag)
                {
                    stopSpectrumFlag = false;
                    return null;
                }
            }
            double[] specs = new double[length];
            byte[] bytes = getSingleSpectrumRaw(4096);
            if (bytes == null)
            {
                return null;
            }
            for (int num = 0; num < length; num++)
            {
                // Each pixel is a little-endian 16-bit value. For example, the bytes 0x34 and 0x12
                // give 0x1234, which is 4660.
                specs[num] = Convert.ToDouble(bytes[2 * num]) + Convert.ToDouble(256 * bytes[2 * num + 1]);
                if (specs[num] != 0)
                    spectrumvalid_flag = true;
            }

            // Devices whose serial contains this substring deliver their pixels in reverse, so the
            // array is flipped to put them in the common order.
            if (serialNumber.Contains("HINA"))
            {
                Array.Reverse(specs);
            } 

            return specs; 
        }

        /// <summary>
        /// The background thread that runs Handler. A new one is started only when none exists or
        /// the previous one has ended, so registering several listeners shares a single thread.
        /// </summary>
        private Thread spectrumHandler = null;
        private bool spectrumHandlerStop = false;
        /// <summary>
        /// Adds the listener and clears the stop flag, then starts the acquisition thread if it is
        /// not already running. Background threads do not keep the process alive.
        /// </summary>
        public override void startListenSpectrum(DeviceWrapper.ListenSpectrum ls)
        {
            listenSpectrums.Add(ls);
            spectrumHandlerStop = false;
            if (spectrumHandler == null || !spectrumHandler.IsAlive) {
                spectrumHandler = new Thread(new ThreadStart(Handler));
                spectrumHandler.IsBackground = true;
                spectrumHandler.Start();
            }
        }

        /// <summary>
        /// The thread is stopped only when the last listener is removed. Until then the remaining
        /// listeners keep receiving spectra.
        /// </summary>
        public override void stopListenSpectrum(DeviceWrapper.ListenSpectrum ls)
        {
            listenSpectrums.Remove(ls);
            Utils.log("listenSpectrums.Count = " + listenSpectrums.Count);
            if (listenSpectrums.Count == 0)
            {
                spectrumHandlerStop = true;
                if (spectrumHandler != null)
                {
                    spectrumHandler.Abort();
                }
            }
        }

        /// <summary>
        /// Acquires spectra one after another until the stop flag is set and passes each to every
        /// listener. A cancelled scan arrives at the listeners as null.
        /// </summary>
        private void Handler()
        {
            while (!spectrumHandlerStop)
            {
                double[] spectrums = getSpectrum();
                foreach (DeviceWrapper.ListenSpectrum ls in listenSpectrums)
                {
                    ls.OnListenSpectrum(spectrums);
                }
            } 
        }
        /// <summary>
        /// isDetecting stays true for the whole acquisition so checkReadyForSpectrum answers from
        /// the cached flag. The result is smoothed with the boxcar width, after bad pixels are
        /// removed using the list loaded on the first call.
        /// </summary>
        public override double[] getSpectrum()
        {
            isDetecting = true;
            int length = getNumberOfPixels();
            
            List<double[]> spectrums = new List<double[]>();
            double[] resluts;
            if (Averagetimes <= 1)
            {
                resluts = getSingleSpectrum();
            }
            else
            {
                spectrums.Clear();
                // If one scan is cancelled, the whole average is abandoned and null is returned,
                // and isDetecting is cleared before that return.
                while (spectrums.Count < Averagetimes)
                {
                    double[] spectrum = getSingleSpectrum();
                    if (spectrum == null)
                    {
                        isDetecting = false;
                        return null;
                    }
                    spectrums.Add(spectrum);
                }
                double[] average = new double[length];
                spectrumvalid_flag = false;
                for (int i = 0; i < length; i++)
                {
                    for (int c = 0; c < spectrums.Count; c++)
                    {
                        // Each scan is divided by the count before it is added. For example, three
                        // scans of 10, 20 and 30 add 3.333 + 6.667 + 10, which gives 20. Each
                        // value is then rounded to four decimals.
                        average[i] += spectrums[c][i] / spectrums.Count;
                        if (average[i] != 0)
                            spectrumvalid_flag = true;
                    }
                    average[i] = Math.Round(average[i], 4);
                }
                resluts = average;
            }
            if (Badpoint == null) {
                Badpoint = getBadPoint();
            }
            Utils.removeBadPoint(resluts, Badpoint);
            isDetecting = false;
            return Utils.smoothWithBoxer(resluts, BoxcarWidth);
        }

        /// <summary>
        /// Sends the current integration time again through the variant with false as the write
        /// flag, then acquires a normal spectrum.
        /// </summary>
        public override double[] getResetSpectrum()
        {
            setIntegrationTimeNoSleep(integrationTime);
            return getSpectrum();
        }

        public override bool isSpectrumValid()
        {
            return spectrumvalid_flag;
        }

        /// <summary>
        /// Writes the string under 0x06 0x11 in the same 18-byte, zero-padded layout as the serial
        /// number, and on success stores it as the cached version. firmwareVersions is parsed only
        /// in the constructor, so this call does not change it.
        /// </summary>
        public override bool setFirmwareVersion(string FirmwareVersion)
        {
            int i = 0; 
            byte[] data = new byte[18];
            data[0] = 0x06;
            data[1] = 0x11;
            byte[] snbytes;
            int len = FirmwareVersion.Length;
            snbytes = System.Text.Encoding.ASCII.GetBytes(FirmwareVersion);
            for (i = 0; i < len; i++)
            {
                data[i + 2] = snbytes[i];
            }
            i += 2;
            for (; i < 18; i++)
            {
                data[i] = 0x00;
            }
            if (cmd.EP1Write(data, true))
            {
                firmwareVersion = FirmwareVersion;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Reads four ASCII coefficients from registers 0x05 0x01 to 0x05 0x04 in order. Any failed
        /// write returns null at once, and a reply that does not convert returns null through the
        /// catch block. Nothing is cached in either case.
        /// </summary>
        public override double[]  getWavelengthCalicoeff()
        {
            if (WavelengthCalicoeff != null)
            {
                return WavelengthCalicoeff;
            }
             
            string[] ycoeff = new string[4];
            byte[] cmd1 = new byte[2];
            cmd1[0] = 0x05;
            cmd1[1] = 0x01;
            if (!cmd.EP1Write(cmd1,true)){
                return null;
            }
            
            ycoeff[0] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            cmd1[0] = 0x05;
            cmd1[1] = 0x02;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            ycoeff[1] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            cmd1[0] = 0x05;
            cmd1[1] = 0x03;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            ycoeff[2] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            cmd1[0] = 0x05;
            cmd1[1] = 0x04;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            ycoeff[3] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            try
            {
                Terra.utils.Utils.log("WavelengthCalicoeff=" + string.Join(",", ycoeff));
                double[] coeffs = new double[ycoeff.Length];
                for (int i = 0; i < ycoeff.Length; i++)
                {
                    if(ycoeff[i]==null)
                    {
                        return null;
                    }
                    coeffs[i] = Convert.ToDouble(ycoeff[i]);
                }
                WavelengthCalicoeff = coeffs;
                return WavelengthCalicoeff;
            }
            catch
            {
                return null;
            }
        }
         
        
        /// <summary>
        /// Reads five coefficients from registers 0x1B to 0x1F. It rejects the set as null when
        /// more than one of them is zero, so for example {a, 0, 0, d, e} is not cached.
        /// </summary>
        public override double[] getYJCalicoeff()
        {
            if (YJCalicoeff != null)
            {
                return YJCalicoeff;
            }
            int num = 5;
            string[] yjcoeff = new string[num];
            byte[] cmd1 = new byte[2];
            cmd1[0] = 5;
            cmd1[1] = 0x1B;
            if (!cmd.EP1Write(cmd1,true))
            {
                return null;
            }

            yjcoeff[0] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
           

            cmd1[0] = 0x05;
            cmd1[1] = 0x1C;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            yjcoeff[1] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            cmd1[0] = 0x05;
            cmd1[1] = 0x1D;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            yjcoeff[2] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            cmd1[0] = 0x05;
            cmd1[1] = 0x1E;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            yjcoeff[3] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            cmd1[0] = 0x05;
            cmd1[1] = 0x1F;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            yjcoeff[4] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            try 
            {
                Terra.utils.Utils.log("YJCalicoeff=" + string.Join(",", yjcoeff));
                double[] coeffs = new double[num];
                int zeroCount = 0;
                for (int i = 0; i < yjcoeff.Length; i++)
                {
                    if (yjcoeff[i] == null)
                    {
                        return null;
                    }
                    coeffs[i] = Convert.ToDouble(yjcoeff[i]);
                    if (coeffs[i] == 0)
                    {
                        zeroCount++;
                    }
                }
                if (zeroCount > 1)
                {
                    return null;
                }
                YJCalicoeff = coeffs;
                return YJCalicoeff;
            } 
            catch
            {
                return null;
            }
        }
         

        /// <summary>
        /// Reads eight coefficients from registers 0x06 to 0x0D. A cache hit is also logged, and a
        /// read or parse failure returns null without caching.
        /// </summary>
        public override double[] getNonLinearCalicoeff()
        {
            if (NonlinearCoeff != null)
            {
                Terra.utils.Utils.log("NonLinearCalicoeff=" + string.Join(",", NonlinearCoeff));
                return NonlinearCoeff;
            }

            string[] nonlincoef = new string[8];
            byte[] cmd1 = new byte[2];
            cmd1[0] = 0x05;
            cmd1[1] = 0x06;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
             
            nonlincoef[0] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());

            cmd1[0] = 0x05;
            cmd1[1] = 0x07;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            nonlincoef[1] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            cmd1[0] = 0x05;
            cmd1[1] = 0x08;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            nonlincoef[2] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            cmd1[0] = 0x05;
            cmd1[1] = 0x09;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            nonlincoef[3] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            cmd1[0] = 0x05;
            cmd1[1] = 0x0A;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            nonlincoef[4] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            cmd1[0] = 0x05;
            cmd1[1] = 0x0B;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            nonlincoef[5] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            cmd1[0] = 0x05;
            cmd1[1] = 0x0C;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            nonlincoef[6] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            cmd1[0] = 0x05;
            cmd1[1] = 0x0D;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            nonlincoef[7] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            try
            {
                Terra.utils.Utils.log("NonLinearCalicoeff=" + string.Join(",", nonlincoef));
                double[] coeffs = new double[8];
                for (int i = 0; i < nonlincoef.Length; i++)
                {
                    if (nonlincoef[i] == null)
                    {
                        return null;
                    }
                    coeffs[i] = double.Parse(nonlincoef[i]);
                }
                NonlinearCoeff = coeffs;
                return NonlinearCoeff;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads six coefficients from registers 0x15 to 0x1A and parses them with double.Parse.
        /// Any failure returns null and leaves the cache empty.
        /// </summary>
        public override double[] getYCaliCoeff()
        {
            if (YCalicoeff != null)
            {
                return YCalicoeff;
            }

            string[] ycali = new string[6];
            byte[] cmd1 = new byte[2];
            cmd1[0] = 0x05;
            cmd1[1] = 0x15;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }

            ycali[0] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());

            cmd1[0] = 0x05;
            cmd1[1] = 0x16;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            ycali[1] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            cmd1[0] = 0x05;
            cmd1[1] = 0x17;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            ycali[2] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            cmd1[0] = 0x05;
            cmd1[1] = 0x18;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            ycali[3] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            cmd1[0] = 0x05;
            cmd1[1] = 0x19;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            ycali[4] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            cmd1[0] = 0x05;
            cmd1[1] = 0x1A;
            if (!cmd.EP1Write(cmd1, true))
            {
                return null;
            }
            ycali[5] = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            try
            {
                Terra.utils.Utils.log("YCalicoeff==" + string.Join(",", ycali));
                double[] coeffs = new double[6];
                for (int i = 0; i < ycali.Length; i++)
                {
                    if (ycali[i] == null)
                    {
                        return null;
                    }
                    coeffs[i] = double.Parse(ycali[i]);
                }
                YCalicoeff = coeffs;
                return YCalicoeff;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Writes the slit string under 0x06 0x10, zero-padded to 18 bytes. It caches the string
        /// only after the write succeeds, and the string must fit in 16 bytes.
        /// </summary>
        public override bool setSlit(String slit)
        {
            int i = 0;
            byte[] data = new byte[18];
            data[0] = 0x06;
            data[1] = 0x10;
            byte[] slitbytes;
            int len = slit.Length;
            slitbytes = System.Text.Encoding.ASCII.GetBytes(slit);
            for (i = 0; i < len; i++)
            {
                data[i + 2] = slitbytes[i];
            }
            i += 2;
            for (; i < 18; i++)
            {
                data[i] = 0x00;
            }
            if (cmd.EP1Write(data, true))
            {
                this.slit = slit;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Uses the same register (0x06 0x05) as setExcitedWaveLength, but sends ASCII text instead
        /// of two binary bytes. Text containing '*' is refused. On success it parses the text as an
        /// integer for excitedWaveLength and clears the cached wavenumbers.
        /// </summary>
        public override bool setLaserWavelength(string Laserwavelength)
        {
            if (Laserwavelength == null || Laserwavelength.Contains('*'))
            {
                return false;
            }
            int i = 0;
            byte[] data = new byte[18];
            data[0] = 0x06;
            data[1] = 0x05;
            byte[] wbytes;
            wbytes = System.Text.Encoding.ASCII.GetBytes(Laserwavelength);
            int len = Laserwavelength.Length;
            for (i = 0; i < len; i++)
            {
                data[i + 2] = wbytes[i];
            }
            i += 2;
            for (; i < 18; i++)
            {
                data[i] = 0x00;
            }
            if (cmd.EP1Write(data, true))
            {
                excitedWaveLength = Convert.ToInt32(Laserwavelength);
                waveNumber = null;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Reads the ASCII wavelength and, when the reply contains a comma, keeps only the field
        /// before it, so "785,..." gives 785. On a failed write or an unparseable reply it returns
        /// the previous excitedWaveLength unchanged.
        /// </summary>
        public override int getLaserWavelength()
        {
            byte[] data = new byte[2];
            data[0] = 0x05;
            data[1] = 0x05;
            if (!cmd.EP1Write(data,true))
            {
                return excitedWaveLength;
            }
            string laserwave = System.Text.Encoding.ASCII.GetString(cmd.EP1Read());
            int laserF = excitedWaveLength;
            try
            {
                if (laserwave.Contains(','))
                {
                     laserF = int.Parse(laserwave.Split(',')[0]);
                }else{
                    laserF = int.Parse(laserwave);
                }
                excitedWaveLength = laserF;
            }
            catch { }
            return laserF;
        }

        /// <summary>
        /// Writes each coefficient to its own register, starting at 0x06. The register byte
        /// advances for skipped entries too, so element m always goes to 0x06 + m. Blank, null or
        /// '*' entries are skipped, and any skip or failed write makes the method return false
        /// without touching the cache.
        /// </summary>
        public override bool setNonLinearCalicoeff(string[] NonLinearCalicoeff)
        {
            int i = 0;
            byte[] data = new byte[18];
            byte[] nonlinearbytes;
            data[0] = 0x06;
            data[1] = 0x06;
            int m = 0;
            for (; m < NonLinearCalicoeff.Length; m++)
            {
                if (NonLinearCalicoeff[m] == null || NonLinearCalicoeff[m].Length== 0 || NonLinearCalicoeff[m].Contains('*'))
                {
                    data[1]++;
                    continue;
                }
                int j = 0;

                nonlinearbytes = System.Text.Encoding.ASCII.GetBytes(Utils.formatLength(NonLinearCalicoeff[m]));
                int len = nonlinearbytes.Length;
                for (j = 0; j < len; j++)
                {
                    data[j + 2] = nonlinearbytes[j];
                }
                j += 2;
                for (; j < 18; j++)
                {
                    data[j] = 0x00;
                }
                if (cmd.EP1Write(data, true))
                {
                    i++;
                }
                data[1]++;
            }
            if (i == NonLinearCalicoeff.Length)
            {
                if (NonlinearCoeff == null)
                {
                    // The array is allocated only when no cache exists yet, so an existing cache
                    // is overwritten in place, index by index.
                    NonlinearCoeff = new double[i];
                }
                for (int k = 0; k < i; k++)
                {    
                    NonlinearCoeff[k] = double.Parse(NonLinearCalicoeff[k]);
                }
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Uses the same per-register scheme as setNonLinearCalicoeff, starting at register 0x15.
        /// The cache is refreshed only when every element was written successfully.
        /// </summary>
        public override bool setYCaliCoeff(string[] YCaliCoeff)
        {
            int i = 0;
            byte[] data = new byte[18];
            byte[] YCaliCoeffbytes;
            Terra.utils.Utils.log("YCalicoeff===" + string.Join(",", YCaliCoeff));
            data[0] = 0x06;
            data[1] = 0x15;
            int m = 0;
            for (; m < YCaliCoeff.Length; m++)
            {
                if (YCaliCoeff[m] == null || YCaliCoeff[m].Length== 0 || YCaliCoeff[m].Contains('*'))
                {
                    data[1]++;
                    continue;
                }
                int j = 0;

                YCaliCoeffbytes = System.Text.Encoding.ASCII.GetBytes(Utils.formatLength(YCaliCoeff[m]));
                int len = YCaliCoeffbytes.Length;
                for (j = 0; j < len; j++)
                {
                    data[j + 2] = YCaliCoeffbytes[j];
                }
                j += 2;
                for (; j < 18; j++)
                {
                    data[j] = 0x00;
                }
                if (cmd.EP1Write(data, true))
                {
                    i++;
                }
                data[1]++;
                Terra.utils.Utils.log("YCalicoeff=order==" + data[1] );
            }
            if (i == YCaliCoeff.Length)
            {
                if (YCalicoeff == null)
                {
                    YCalicoeff = new double[i];
                }
                for (int k = 0; k < i; k++)
                {
                    YCalicoeff[k] = double.Parse(YCaliCoeff[k]);
                }
                Terra.utils.Utils.log("YCalicoeff===" + string.Join(",", YCalicoeff));
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Follows the same per-register write scheme from register 0x01. On full success it
        /// updates the coefficients, clears both derived arrays, and rebuilds the wavelengths and
        /// wavenumbers at once so they match the new calibration.
        /// </summary>
        public override bool setWavelengthCalicoeff(string[] WavelengthCalicoeff)
        {
            int i = 0;
            byte[] data = new byte[18];
            byte[] wavelengthbytes;
            data[0] = 0x06;
            data[1] = 0x01;
            int m = 0;
            for (; m < WavelengthCalicoeff.Length; m++)
            {
                if (WavelengthCalicoeff[m] == null || WavelengthCalicoeff[m].Length== 0 || WavelengthCalicoeff[m].Contains('*'))
                {
                    data[1]++;
                    continue;
                }
                int j = 0;

                wavelengthbytes = System.Text.Encoding.ASCII.GetBytes(Utils.formatLength(WavelengthCalicoeff[m]));
                int len = wavelengthbytes.Length;
                for (j = 0; j < len; j++)
                {
                    data[j + 2] = wavelengthbytes[j];
                }
                j += 2;
                for (; j < 18; j++)
                {
                    data[j] = 0x00;
                }
                if (cmd.EP1Write(data, true))
                {
                    i++;
                }
                data[1]++;
            }
            if (i == WavelengthCalicoeff.Length)
            {
                if (this.WavelengthCalicoeff == null)
                {
                    this.WavelengthCalicoeff = new double[i];
                }
                for (int k = 0; k < i; k++)
                {
                    this.WavelengthCalicoeff[k] = double.Parse(WavelengthCalicoeff[k]);
                }
                waveLength = null;
                waveNumber = null;
                getWavelengths();
                getWavenumbers();
                return true;
            }
            else
                return false;
        }
           
        /// <summary>
        /// Follows the same per-register scheme from register 0x1B. The cache is allocated with
        /// five slots when empty, and on full success both derived arrays are cleared and rebuilt,
        /// because getWavenumbers prefers these coefficients.
        /// </summary>
        public override bool setYJCalicoeff(string[] yjCoeff)
        {
            int i = 0;
            byte[] data = new byte[18];
            byte[] yjCoeffbytes;
            data[0] = 0x06;
            data[1] = 0x1B;
            Terra.utils.Utils.log("setYJCalicoeff = " + string.Join(",", yjCoeff));
            int n = 0;
            for (; n < yjCoeff.Length; n++)
            {
                if (yjCoeff[n] == null || yjCoeff[n].Length== 0 || yjCoeff[n].Contains('*'))
                {
                    data[1]++;
                    continue;
                }
                int j = 0;

                yjCoeffbytes = System.Text.Encoding.ASCII.GetBytes(Utils.formatLength(yjCoeff[n]));
                int len = yjCoeffbytes.Length;
                for (j = 0; j < len; j++)
                {
                    data[j + 2] = yjCoeffbytes[j];
                }
                j += 2;
                for (; j < 18; j++)
                {
                    data[j] = 0x00;
                }
                if (cmd.EP1Write(data, true))
                {
                    i++;
                }
                data[1]++;
            }
       
            Terra.utils.Utils.log("setYJCalicoeff = " + i);
            if (i == yjCoeff.Length)
            {
                if (YJCalicoeff == null)
                {
                    YJCalicoeff = new double[5];
                }
                for (int k = 0; k < i; k++)
                {
                    YJCalicoeff[k] = double.Parse(yjCoeff[k]);
                }
                waveLength = null;
                waveNumber = null;
                getWavelengths();
                getWavenumbers();
                return true;
            }
            else
                return false;
        }


        /// <summary>
        /// Writes the order string after Utils.formatLength under 0x06 0x0E. Nothing is cached;
        /// getNonlinearOrder always asks the device.
        /// </summary>
        public override bool setNonlinearOrder(string NonlinearOrder)
        {
            int i = 0;
            byte[] data = new byte[18];
            data[0] = 0x06;
            data[1] = 0x0E;
            byte[] NonlinearOrderbytes;
            NonlinearOrderbytes = System.Text.Encoding.ASCII.GetBytes(Utils.formatLength(NonlinearOrder));
   
            int len = NonlinearOrderbytes.Length;
            for (i = 0; i < len; i++)
            {
                data[i + 2] = NonlinearOrderbytes[i];
            }
            i += 2;
            for (; i < 18; i++)
            {
                data[i] = 0x00;
            }
            if (cmd.EP1Write(data, true))
            {
                return true;
            }
            else
                return false;
        }
         


        /// <summary>
        /// Writes the bad-pixel string under 0x06 0x12, mapping "0" to "0000" first. On success it
        /// parses four-digit groups into the cache, so "01230456" becomes {123, 456}. The string
        /// must contain only digits for that parse to succeed.
        /// </summary>
        public override bool setBadPoint(string BadPoint)
        {
            if ("0".Equals(BadPoint)) {
                BadPoint = "0000";
            }
            int i = 0;
            byte[] data = new byte[18];
            data[0] = 0x06;
            data[1] = 0x12;
            byte[] bytes;

            bytes = System.Text.Encoding.ASCII.GetBytes(BadPoint);
            int length = bytes.Length;
            for (i = 0; i < length; i++)
            {
                data[i + 2] = bytes[i];
            }
            i += 2;
            for (; i < 18; i++)
            {
                data[i] = 0x00;
            }
            if (cmd.EP1Write(data, true))
            {
                int pointNum = (int)Math.Ceiling(BadPoint.Length / 4.0);
                int[] points = new int[pointNum];
                for (i = 0; i < pointNum; i++)
                {
                    string dataST = "";

                    if (BadPoint.Length < (i * 4 + 4))
                    {
                        dataST = BadPoint.Substring(i * 4,   BadPoint.Length % 4);
                    } else {
                        dataST = BadPoint.Substring(i * 4, 4);
                    }
                    points[i] = int.Parse(dataST);
                }
                Badpoint = points;
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// The new or old format is chosen with the same firmware test that getPowerCalicoeff uses.
        /// "0" is turned into that format's all-zero form before sending. After a successful write
        /// the cache is refreshed only if the string has the expected length, or for the old format
        /// also the "A0" prefix; otherwise it is left unchanged.
        /// </summary>
        public override bool setPowerCalicoeff(string PowerCalicoeff)
        {
            int i = 0;
            byte[] data = new byte[18];
            data[0] = 0x06;
            data[1] = 0x0F;
            byte[] bytes;
            bool isFWNew = firmwareVersions[0] >= 251 && firmwareVersions[1] >= 156;
            if (PowerCalicoeff.Equals("0"))
            {
                PowerCalicoeff = isFWNew ? "0000000000000000" : "A000000000";
            }

            bytes = System.Text.Encoding.ASCII.GetBytes(PowerCalicoeff);
            int length = bytes.Length;
            for (i = 0; i < length; i++)
            {
                data[i + 2] = bytes[i];
            }
            i += 2;
            for (; i < 18; i++)
            {
                data[i] = 0x00;
            }
            if (cmd.EP1Write(data, true))
            {
                if (isFWNew)
                {
                    if (PowerCalicoeff.Length >= 16)
                    {
                        this.PowerCalicoeff = new double[4];
                        this.PowerCalicoeff[0] = int.Parse(PowerCalicoeff.Substring(0, 4));
                        this.PowerCalicoeff[1] = int.Parse(PowerCalicoeff.Substring(4, 4));
                        this.PowerCalicoeff[2] = int.Parse(PowerCalicoeff.Substring(8, 4));
                        this.PowerCalicoeff[3] = int.Parse(PowerCalicoeff.Substring(12, 4));
                    }
                }
                else
                {
                   
                    if (PowerCalicoeff.StartsWith("A0"))
                    {
                        if (PowerCalicoeff.Length >= 10)
                        {
                            this.PowerCalicoeff = new double[4];
                            this.PowerCalicoeff[0] = int.Parse(PowerCalicoeff.Substring(2, 2));
                            this.PowerCalicoeff[1] = int.Parse(PowerCalicoeff.Substring(4, 2));
                            this.PowerCalicoeff[2] = int.Parse(PowerCalicoeff.Substring(6, 2));
                            this.PowerCalicoeff[3] = int.Parse(PowerCalicoeff.Substring(8, 2));
                        }
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The switch pairs (0x31 and 0x30, 0x21 and 0x20, 0x41 and 0x40, and the later CCD pairs)
        /// send 0x03 0x00 with the last byte's low bit set to turn something on and cleared to turn
        /// it off.
        /// </summary>
        public override bool setLDOn()
        {
            byte[] data = new byte[3];
            data[0] = 0x03;
            data[1] = 0x00;
            data[2] = 0x31;
            if (cmd.EP1Write(data,true))
            {
                return true;
            }
            return false;
        }

        public override bool setLDOff()
        {
            byte[] data = new byte[3];
            data[0] = 0x03;
            data[1] = 0x00;
            data[2] = 0x30;
            if (cmd.EP1Write(data, true))
            {
                return true;
            }
            return false;
        }

        public override bool setLaserPowerOn()
        {
            byte[] data = new byte[3];
            data[0] = 0x03;
            data[1] = 0x00;
            data[2] = 0x21;
            if (cmd.EP1Write(data, true))
            {
                return true;
            }
            return false;
        }

        public override bool setLaserPowerOff()
        {
            byte[] data = new byte[3];
            data[0] = 0x03;
            data[1] = 0x00;
            data[2] = 0x20;
            if (cmd.EP1Write(data, true))
            {
                return true;
            }
            return false;
        }

        public override bool setTECOn()
        {
            byte[] data = new byte[3];
            data[0] = 0x03;
            data[1] = 0x00;
            data[2] = 0x41;
            if (cmd.EP1Write(data, true))
            {
                return true;
            }
            return false;
        }

        public override bool setTECOff()
        {
            byte[] data = new byte[3];
            data[0] = 0x03;
            data[1] = 0x00;
            data[2] = 0x40;
            if (cmd.EP1Write(data, true))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends 0x05 0x13 and returns the raw EP1 reply bytes without interpreting them. It
        /// returns null if the request write fails.
        /// </summary>
        public override byte[] readLaserState()
        {
            byte[] data = new byte[2];
            data[0] = 0x05;
            data[1] = 0x13;
            if (!cmd.EP1Write(data,true))
            {
                return null;
            }
            return cmd.EP1Read();
        }

        /// <summary>
        /// Clamps the temperature to the range −20 to 60 and sends it as a sign byte (1 for
        /// negative) followed by the magnitude. For example, −5 becomes 0x01 and 5.
        /// </summary>
        public override bool setTECTemperature(int Temperature)
        {
            if (Temperature < -20)
            {
                Temperature = -20;
            } else if (Temperature > 60)
            {
                Temperature = 60;
            }
            byte[] data = new byte[4];
            data[0] = 0x04;
            data[1] = 0x04;
            data[2] = 0x00;
            if (Temperature < 0)
            {
                data[2] = 0x01;
            }
            data[3] = Convert.ToByte(Math.Abs(Temperature));
            return cmd.EP1Write(data, true);
        }

        /// <summary>
        /// Passes the mode through as a single byte after 0x0A 0x00. Convert.ToByte throws for
        /// values outside 0 to 255.
        /// </summary>
        public override bool setTriggerMode(int TriggerMode)
        {
            Terra.utils.Utils.log("setTriggerMode = " + TriggerMode);
            byte[] data = new byte[3];
            data[0] = 0x0A;
            data[1] = 0x00;
            data[2] = Convert.ToByte(TriggerMode);
            return cmd.EP1Write(data, true);
        }

        /// <summary>
        /// Runs only when border control is supported. It switches off, waits 100 ms, switches on
        /// with 0x12, waits 500 ms, then polls checkReadyD1 every 100 ms and gives up after 10 s,
        /// which is 100 polls. Once ready, it issues vendor request 239 and discards the reply.
        /// </summary>
        public override bool setMBOn()
        {
            bool d1check = isSupportedBoarderControl();
            if (d1check)
            {
                setMBOff();
                Thread.Sleep(100);
                byte[] data = new byte[3];
                data[0] = 0x03;
                data[1] = 0x00;
                data[2] = 0x12;
                if (cmd.EP1Write(data, true))
                {
                    Thread.Sleep(500);
                    int num = 0;
                    byte[] response = new byte[16];
                    while (!checkReadyD1(response))
                    {
                        try
                        {
                            Thread.Sleep(100);
                            num += 100;
                            if (num >= 10000)
                            {
                                return false;
                            }
                        }
                        catch
                        {
                            return false;
                        }
                    }

                    UsbSetupPacket setup = new UsbSetupPacket();
                    setup.RequestType = 192;
                    setup.Request = 239;
                    setup.Length = 2;
                    setup.Index = 0;
                    setup.Value = 0;
                    int length = 16;
                    cmd.GetEP0Data(setup, length);
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// Vendor IN request 209 reading 10 bytes. The answer counts as ready only when byte index
        /// 4 equals 0xaa.
        /// </summary>
        private bool checkReadyD1(byte[] response)
        {
            UsbSetupPacket setup = new UsbSetupPacket();
            setup.RequestType = 192;
            setup.Request = 209;
            setup.Length = 2;
            setup.Index = 0;
            setup.Value = 0;
            int length = 10;
            byte[] resp = cmd.GetEP0Data(setup, length);

            return resp != null && resp[4] == 0xaa;
        }

        public override bool setMBOff()
        {
            byte[] data = new byte[3];
            data[0] = 0x03;
            data[1] = 0x00;
            data[2] = 0x10;
            return cmd.EP1Write(data, true);
        }

        /// <summary>
        /// Stores the support flag as 0xa0 followed by 0x11 for true or 0x00 for false.
        /// isSupportedBoarderControl checks for exactly these two byte pairs.
        /// </summary>
        public override bool setIsSupportedBoarderControl(bool flag)
        {
            byte[] data = new byte[4];
            data[0] = 0x06;
            data[1] = 0x14;
            data[2] = 0xa0;
            data[3] = (byte)(flag ? 0x11 : 0x00);
            return cmd.EP1Write(data, true);
        }

       

        /// <summary>
        /// Trusts a stored 0xa0 flag when there is one. Otherwise it parses the first three
        /// characters of the firmware string as a number, so "2.5..." gives 2.5, and treats any
        /// value of 2.4 or more as supported. A failed parse counts as 0, which means unsupported.
        /// </summary>
        public override bool isSupportedBoarderControl()
        {
            byte[] data = new byte[2];
            data[0] = 0x05;
            data[1] = 0x14;
           
            if (!cmd.EP1Write(data,true))
            {
                return false;
            }
            byte[] response = cmd.EP1Read();
            if (response != null && response[0] == 0xa0 && response[1] == 0x11)
            {
                return true;
            }
            else if (response != null && response[0] == 0xa0 && response[1] == 0x00)
            {
                return false;
            }
            else
            {
                string fimwareVersion = getFirmwareVersion();
                double borderControlFirmware = 0;
                if (fimwareVersion != null) {
                    try {
                        borderControlFirmware = double.Parse(fimwareVersion.Substring(0, 3));
                    }
                    catch {
                        //ignore
                    }
    
                }
              
                return borderControlFirmware >= 2.4;
            }
        }

        public override bool setCCDTECPowerOn()
        {
            byte[] data = new byte[3];
            data[0] = 0x03;
            data[1] = 0x00;
            data[2] = 0x51;
            return cmd.EP1Write(data, true);
        }

        public override bool setCCDTECPowerOff()
        {
            byte[] data = new byte[3];
            data[0] = 0x03;
            data[1] = 0x00;
            data[2] = 0x50;
            return cmd.EP1Write(data, true);
        }

        public override bool setCCDTECEnable()
        {
            byte[] data = new byte[3];
            data[0] = 0x03;
            data[1] = 0x00;
            data[2] = 0x61;
            return cmd.EP1Write(data, true);
        }

        public override bool setCCDTECUnable()
        {
            byte[] data = new byte[3];
            data[0] = 0x03;
            data[1] = 0x00;
            data[2] = 0x60;
            return cmd.EP1Write(data, true);
        }

        /// <summary>
        /// Clamps the temperature to the range −30 to 60 and appends a sign byte and magnitude to
        /// the 0x03 0x00 0x62 command. For example, −10 becomes 0x01 and 10.
        /// </summary>
        public override bool setCCDTECTemperature(int Temperature)
        {
            if (Temperature < -30)
            {
                Temperature = -30;
            } else if (Temperature > 60)
            {
                Temperature = 60;
            }
            byte[] data = new byte[5];
            data[0] = 0x03;
            data[1] = 0x00;
            data[2] = 0x62;
            data[3] = 0x00;
            if (Temperature < 0)
            {
                data[3] = 0x01;
            }
            data[4] = Convert.ToByte(Math.Abs(Temperature));
            return cmd.EP1Write(data, true);
        }

        /// <summary>
        /// Sends the switch-style query 0x03 0x00 0x63 and returns the raw reply. It returns null
        /// if the write fails.
        /// </summary>
        public override byte[] getCCDTECState()
        {
            byte[] data = new byte[3];
            data[0] = 0x03;
            data[1] = 0x00;
            data[2] = 0x63;
            if (!cmd.EP1Write(data, true))
            {
                return null;
            }
            return cmd.EP1Read();
        }

     

        /// <summary>
        /// Reads 512 bytes as 32 blocks of 16 from registers 0xE0 to 0xFF, waiting 3 ms before each
        /// read. Any failed request write abandons the whole read and returns null.
        /// </summary>
        public override byte[] universalDataRead()
        {
            byte[] result = new byte[512];
            byte[] data = new byte[2];
            data[0] = 0x05;
            data[1] = 0xE0;
            for (int i = 0; i < 32; i++)
            {
                if (cmd.EP1Write(data,true))
                {
                    Thread.Sleep(3);
                    byte[] bytes = cmd.EP1Read();
                    Array.Copy(bytes, 0, result, i * 16, 16);
                    data[1]++;
                } else {
                    return null;
                }
            }
            return result;
        }

        /// <summary>
        /// Requires exactly 512 bytes and splits them into 32 blocks of 16, written to registers
        /// 0xE0 to 0xFF with 3 ms between writes. A failed block does not stop the loop, but the
        /// method then returns false.
        /// </summary>
        public override bool universalDataWrite(byte[] data)
        {
            if (data == null || data.Length != 512)
            {
                return false;
            }
            byte[][] databags = new byte[32][];
            int start = 0;
            int k = 0;
            while (start < data.Length && k < 32)
            {
                byte[] bag = new byte[16];
                Array.Copy(data, start, bag, 0, 16);
                databags[k] = bag;
                start +=16;
                k++;
            }
             
            int num = 0;
            byte[] cmd1 = new byte[18];
            cmd1[0] = 0x06;
            cmd1[1] = 0xE0;
            for (int a = 0; a < 32; a++)
            {
                for (int b = 0; b < 16; b++)
                {
                     cmd1[b +2] = databags[a][b];
                }

                if (cmd.EP1Write(cmd1, true)) 
                {
                    num++;
                }
                cmd1[1]++;
                Thread.Sleep(3);
            }
            Terra.utils.Utils.log("validflag = " + num);
            if (num == databags.GetLength(0))
            {
                return true;
            }
            return false;
        }

    }
}
