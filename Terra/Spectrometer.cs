/*
 * Drives a USB spectrometer through a CommandControl link: command frames go out on EP1 and text
 * replies come back on EP1, vendor control requests go over EP0, and raw pixel data is read from
 * EP2. Calibration data such as wavelength, nonlinear, Y, YJ and power coefficients, bad pixels,
 * slit and firmware text is fetched once and kept in inherited fields. The matching setters write
 * to the device first and change the local copy only when the write succeeds. An acquisition runs
 * getSpectrum into getSingleSpectrum, which polls readiness, decodes 16-bit pixels, reorders them
 * by serial number and applies nonlinear correction, then averages, removes bad pixels and smooths
 * the result. A background thread can repeat getSpectrum and hand each result to registered
 * listeners.
 */
using System;
using System.Linq;

using System.Text;
using System.Windows.Forms;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using Terra.utils;
using System.Collections.Generic;
using System.Threading;

namespace Terra
{
    /// <summary>
    /// Implements the Device operations for one spectrometer; shared state such as integrationTime,
    /// the calibration caches, waveLength, waveNumber and stopSpectrumFlag lives in the base class
    /// and is read and written by the methods below.
    /// </summary>
    class Spectrometer : Device
    {
        /// <summary>
        /// Transport for every request; set once in the constructor and used by every method that
        /// talks to the device.
        /// </summary>
        private CommandControl cmd = null;
        /// <summary>
        /// Set by each acquisition when any decoded or averaged pixel value is non-zero;
        /// isSpectrumValid returns it.
        /// </summary>
        private bool spectrumvalid_flag = false;

        /// <summary>
        /// Starts true and is cleared by the constructor when both firmware version parts reach
        /// their thresholds; it selects the power-coefficient text format in getPowerCalicoeff and
        /// setPowerCalicoeff and the frame layout in setLaserPower.
        /// </summary>
        private bool isOldLaserParamModel = true;
        /// <summary>
        /// True while getSpectrum runs, so checkReadyForSpectrum returns checkReady instead of
        /// sending its own control request.
        /// </summary>
        bool isDetecting = false;
        /// <summary>
        /// Result of the most recent readiness poll, written only by SpectrumReadyToReadCheck.
        /// </summary>
        bool checkReady = false;
        /// <summary>
        /// Listener loop thread; replaced with a new instance when not alive, because a finished
        /// Thread cannot be started a second time.
        /// </summary>
        Thread spectrumHandler = null;
        /// <summary>
        /// Loop condition for Handler; cleared on each startListenSpectrum and set when the last
        /// listener is removed.
        /// </summary>
        bool spectrumHandlerStop = false;

        /// <summary>
        /// Reads the field array by position: 1 index, 2 serial number, 3 pixel count, 4
        /// integration ratio, 5 and 6 minimum and maximum integration time, 7 minimum read time, 8
        /// maximum intensity, 9 and 10 vendor and product id; element 0 is not read. Numeric
        /// entries go through Convert and Parse, so a malformed entry throws here. The constructor
        /// then queries the device, so Cmd must already be able to talk to it.
        /// </summary>
        public Spectrometer(CommandControl Cmd, string[] filed)
        {
            this.cmd = Cmd;
            this.type = DeviceConfig.type_spectrometer;
            //
            this.index = Convert.ToInt32(filed[1]);
            this.serialNumber = filed[2];
            this.excitedWaveLength = EXCITED_WAVELENGTH;
            this.numberOfPixels = Convert.ToInt32(filed[3]);
            this.integrationRatio = double.Parse(filed[4]);
            this.minIntegrationTime = float.Parse(filed[5]);
            this.maxIntegrationTime = float.Parse(filed[6]);
            this.minReadDataTime = float.Parse(filed[7]);
            this.maxIntensity = Convert.ToInt32(filed[8]);
            this.Vid = Convert.ToInt32(filed[9]);
            this.Pid = Convert.ToInt32(filed[10]);

            // The firmware text has to be known before isOldLaserParamModel is decided below;
            // getFirmwareVersion returns the cached field if one is already set, otherwise asks
            // the device.
            firmwareVersion = getFirmwareVersion();

            // Trace: text "2.5.1-1.5.4..." gives the first 11 characters "2.5.1-1.5.4", then
            // "251-154" without dots, then parts 251 and 154, both at or above their thresholds,
            // so the new model is chosen; "2.5.1-1.5.3" gives 153 and keeps the old model. Parts
            // that are not integers make Convert.ToInt32 throw inside the constructor.
            if (firmwareVersion != null && firmwareVersion.Length > 10 && firmwareVersion.Substring(0, 11).Replace(".", "").Contains("-"))
            {
                string[] firms = firmwareVersion.Substring(0, 11).Replace(".", "").Split('-');
                if (firms.Length == 2)
                {
                    if (Convert.ToInt32(firms[0]) >= 251 && Convert.ToInt32(firms[1]) >= 154)
                    {
                        isOldLaserParamModel = false;
                    }
                }
            }

            // Pre-loads the nonlinear coefficients and the bad-pixel list. If the coefficient read
            // fails, NonlinearCoeff stays null and getSingleSpectrum skips the correction; a null
            // bad-pixel list is requested again by getSpectrum.
            this.getNonLinearCalicoeff();
            this.getBadPoint();
        }

        /// <summary>
        /// Sends sub-command 0 as an 18-byte frame: byte 0 is 6, byte 1 the sub-command, bytes 2 to
        /// 17 the ASCII text followed by zero padding. Null or empty input returns false without
        /// contacting the device. serialNumber changes only after the write succeeds, and
        /// getSingleSpectrum reads it to choose the pixel layout, so a new value changes decoding
        /// from the next acquisition on.
        /// </summary>
        public override bool setSerialNumber(string sn)
        {
            if (sn == null || "".Equals(sn)) return false;

            int index = 0;
            byte[] buffer = new byte[18];

            buffer[0] = 6;
            buffer[1] = 0;

            byte[] snBytes;

            int nameLength = sn.Length;
            snBytes = Encoding.ASCII.GetBytes(sn);

            //拷贝字符串长度
            for (index = 0; index < nameLength; index++)
            {
                buffer[index + 2] = snBytes[index];
            }

            // After the copy loop index equals the text length; adding the two header bytes makes
            // it the first padding position.
            index += 2;

            for (; index < 18; index++)
            {
                buffer[index] = 0;
            }

            if (cmd.EP1Write(buffer, true))
            {
                this.serialNumber = sn;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Stored only; getSpectrum passes it to Utils.smoothWithBoxer as the smoothing width.
        /// </summary>
        public override void setBoxcarWidth(int numberOfPixel)
        {
            this.BoxcarWidth = numberOfPixel;
        }

        /// <summary>
        /// Stored only; getSpectrum takes this many scans and averages them, and any value of 1 or
        /// less means a single scan.
        /// </summary>
        public override void setScansToAverage(int averagetimes)
        {
            this.Averagetimes = averagetimes;
        }

        public override bool setLaserCurrent(int current)
        {
            // Clamps to 0..1200 and sends the value big-endian after 0x04 0x02; for example 1000
            // becomes bytes 0x03, 0xE8.
            if (current < 0)
                current = 0;
            else if (current > 1200)
                current = 1200;

            //下位机传过来的是10倍速的电流值
            byte[] buffer = new byte[4] { 0x04, 0x02, 0, 0 };

            buffer[2] = System.Convert.ToByte(current / 256);
            buffer[3] = System.Convert.ToByte(current % 256);

            return cmd.EP1Write(buffer, true);
        }

        /// <summary>
        /// Returns the cached list when present, otherwise asks with 0x05 0x12 and parses the text
        /// reply as four-digit pixel numbers. The result is cached only when at least one digit
        /// arrived. Returns null if the request write fails.
        /// </summary>
        public override int[] getBadPoint()
        {
            if (Badpoint != null)
                return Badpoint;

            byte[] request = new byte[2] { 0x05, 0x12 };

            if (!cmd.EP1Write(request, true))
                return null;

            string badpointStr = Encoding.ASCII.GetString(cmd.EP1Read()).Trim();

            string pixels = "";

            //清除无用字符
            foreach (char cc in badpointStr)
            {
                // Keeps only characters that pass IsNumber, so separators and padding in the reply
                // are dropped before grouping.
                if (cc.ToString().IsNumber())
                {
                    pixels += cc;
                }
            }

            Utils.log(pixels);

            //四个一组
            int group = (int)Math.Ceiling(pixels.Length / 4.0);

            //没有坏点
            if (group == 0)
            {
                // No digits at all yields a one-element array holding 0, which is not stored in
                // Badpoint, so the next call queries the device again.
                return new int[1];
            }
            else
            {
                Badpoint = new int[group];
                for (int i = 0; i < group; ++i)
                {
                    string str;
                    // Only a trailing group can be short, and only when the digit count is not a
                    // multiple of 4, so Length % 4 is then 1..3; for ten digits the third group is
                    // the last 2 characters.
                    if (pixels.Length < (i * 4 + 4))//最后一组，不足4位
                        str = pixels.Substring(i * 4, pixels.Length % 4);
                    else
                        str = pixels.Substring(i * 4, 4);

                    // "0000" maps to 0, and int.Parse also turns any other group into its numeric
                    // value with leading zeros dropped.
                    if (!"0000".Equals(str))
                    {
                        Badpoint[i] = int.Parse(str);
                    }
                    else
                    {
                        Badpoint[i] = 0;
                    }
                }

                return Badpoint;
            }
        }

        /// <summary>
        /// Returns the cached text, otherwise asks with 0x05 0x11 and returns the reply decoded as
        /// ASCII. This method does not store the result itself; the constructor and
        /// setFirmwareVersion assign firmwareVersion.
        /// </summary>
        public override string getFirmwareVersion()
        {
            if (firmwareVersion != null)
                return firmwareVersion;

            byte[] request = new byte[2] { 0x05, 0x11 };

            if (!cmd.EP1Write(request, true))
                return null;
            else
                return Encoding.ASCII.GetString(cmd.EP1Read());
        }

        /// <summary>
        /// Vendor control read with request 210; returns the reply bytes as ASCII text, or an empty
        /// string when the transfer returns null.
        /// </summary>
        public override string getFpgaVersion()
        {
            UsbSetupPacket setupPacket = new UsbSetupPacket();

            // Vendor request type combined with the IN direction, so the device sends data back
            // over the control endpoint.
            setupPacket.RequestType = (byte)UsbRequestType.TypeVendor | (byte)UsbEndpointDirection.EndpointIn;
            //控制读写UsbEndpointDirection.EndpointOut，以及读UsbEndpointDirection.EndpointIn。
            setupPacket.Request = 210;
            setupPacket.Length = 2; //Length 字段保留，暂时没有使用
            setupPacket.Index = 0; //Index 字段保留，暂时没有使用。
            setupPacket.Value = 0;  //Value 字段保留，暂时没有使用。

            // Asks for up to 10 bytes and decodes whatever comes back as-is, so zero bytes in the
            // reply remain in the returned string.
            int transferLength = 10;

            byte[] resp = this.cmd.GetEP0Data(setupPacket, transferLength);

            return resp == null ? "" : Encoding.ASCII.GetString(resp);
        }

        /// <summary>
        /// Writes sub-command 0x05 as two binary bytes, big-endian, unlike setLaserWavelength,
        /// which writes the same sub-command as ASCII text. On success the cached wavenumbers are
        /// dropped so getWavenumbers recomputes them with the new wavelength. Values above 65535 or
        /// negative make Convert.ToByte throw OverflowException before anything is sent.
        /// </summary>
        public override bool setExcitedWaveLength(int excitedWaveLength)
        {
            byte[] request = new byte[4] { 0x06, 0x05, 0x00, 0xFF };

            request[2] = System.Convert.ToByte(excitedWaveLength / 256);
            request[3] = System.Convert.ToByte(excitedWaveLength % 256);

            if (cmd.EP1Write(request, true))
            {
                this.excitedWaveLength = excitedWaveLength;
                this.waveNumber = null;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Asks with 0x05 0x05 and parses the text reply; on a failed write it returns the cached
        /// excitedWaveLength.
        /// </summary>
        public override int getLaserWavelength()
        {
            byte[] request = new byte[] { 0x05, 0x05 };

            if (!cmd.EP1Write(request, true))
                return excitedWaveLength;

            string res = Encoding.ASCII.GetString(cmd.EP1Read());

            int wl = excitedWaveLength;
            try
            {
                // Only the text before the first comma is used, e.g. "785,xyz" gives 785. A parse
                // failure is swallowed and the cached wavelength is returned.
                if (res.Contains(','))
                {
                    wl = int.Parse(res.Split(',')[0]);
                }
                else
                {
                    wl = int.Parse(res);
                }

                // A parsed value of zero or less is returned to the caller but does not replace
                // the cached wavelength.
                if (wl > 0)
                {
                    excitedWaveLength = wl;
                }
            }
            catch { }

            return wl;
        }

        /// <summary>
        /// Comes from constructor field 8 and is not read from the device.
        /// </summary>
        public override int getMaxThresholdOfPixels()
        {
            return this.maxIntensity;
        }

        /// <summary>
        /// Asks with 0x05 0x0E; returns -1 when the write fails or the reply is not an integer.
        /// Nothing is cached.
        /// </summary>
        public override int getNonlinearOrder()
        {
            byte[] request = new byte[2] { 0x05, 0x0E };

            if (!cmd.EP1Write(request, true))
                return -1;

            try
            {
                return System.Convert.ToInt32(Encoding.ASCII.GetString(cmd.EP1Read()));
            }
            catch { return -1; }
        }

        /// <summary>
        /// Returns the cached coefficients, otherwise asks with 0x05 0x0F and parses four numbers
        /// in the format chosen by isOldLaserParamModel. Any failure falls through to the fixed
        /// defaults at the end, which are returned but not cached.
        /// </summary>
        public override double[] getPowerCalicoeff()
        {
            if (PowerCalicoeff != null)
                return PowerCalicoeff;

            byte[] request = new byte[] { 0x05, 0x0F };

            if (cmd.EP1Write(request, true))
            {
                try
                {
                    string resp = Encoding.ASCII.GetString(cmd.EP1Read());
                    // A reply beginning "0000" (longer than four characters) gives four zeros
                    // without caching; setPowerCalicoeff writes sixteen zeros for "0" on the new
                    // model, which lands here.
                    if (resp.Length > 4 && resp.Substring(0, 4).Equals("0000"))
                    {
                        return new double[4];
                    }

                    // Old model format: "A0" followed by four two-digit numbers, e.g. "A012345678"
                    // gives 12, 34, 56, 78. A reply without the "A0" prefix skips parsing and
                    // returns the defaults.
                    if (isOldLaserParamModel)
                    {
                        if (resp.StartsWith("A0"))
                        {
                            PowerCalicoeff = new double[4];
                            PowerCalicoeff[0] = int.Parse(resp.Substring(2, 2));
                            PowerCalicoeff[1] = int.Parse(resp.Substring(4, 2));
                            PowerCalicoeff[2] = int.Parse(resp.Substring(6, 2));
                            PowerCalicoeff[3] = int.Parse(resp.Substring(8, 2));
                            return PowerCalicoeff;
                        }
                    }
                    else //raw
                    {
                        // New model format: four four-digit numbers, e.g. "0100020003000400" gives
                        // 100, 200, 300, 400. A reply shorter than 16 characters makes Substring
                        // throw and the catch leads to the defaults.
                        PowerCalicoeff = new double[4];
                        PowerCalicoeff[0] = int.Parse(resp.Substring(0, 4));
                        PowerCalicoeff[1] = int.Parse(resp.Substring(4, 4));
                        PowerCalicoeff[2] = int.Parse(resp.Substring(8, 4));
                        PowerCalicoeff[3] = int.Parse(resp.Substring(12, 4));

                        return PowerCalicoeff;
                    }
                }
                catch { }
            }

            // Fallback values used whenever the device gives no usable reply.
            return new double[] { 28, 43, 66, 89 };
        }

        /// <summary>
        /// Returns the cached slit text, otherwise asks with 0x05 0x10 0x00. A failed write returns
        /// "SLIT25" without caching it, so the next call asks again.
        /// </summary>
        public override string getSlit()
        {
            if (slit != null)
                return slit;

            byte[] request = new byte[3] { 0x05, 0x10, 0x00 };

            if (!cmd.EP1Write(request, true))
                return "SLIT25";
            else
            {
                slit = Encoding.ASCII.GetString(cmd.EP1Read());
                return slit;
            }
        }

        public override bool setLaserAllOff()
        {
            // Three-byte switch frame 0x03 0x00 followed by the state code; this state code is
            // 0x00.
            byte[] buffer = new byte[3] { 0x03, 0x00, 0x00 };

            return cmd.EP1Write(buffer, true);
        }

        public override bool setLaserAllOn()
        {
            // Same switch frame with state code 0x11.
            byte[] buffer = new byte[3] { 0x03, 0x00, 0x11 };

            return cmd.EP1Write(buffer, true);
        }

        /// <summary>
        /// Only the lower bound is clamped. The log line records which firmware branch is taken
        /// before the frame is built.
        /// </summary>
        public override bool setLaserPower(int power)
        {
            if (power < 0)
                power = 0;

            Utils.log("firmVersion=" + firmwareVersion + ", isRaw=" + isOldLaserParamModel);

            byte[] request = new byte[4] { 0x04, 0x00, 0x00, 0x00 };

            if (isOldLaserParamModel)
            {
                // Old model: the power is turned into a level by Utils.calculateLevelByElectricity
                // using the power coefficients, which may come from the defaults if the device
                // reply was unusable.
                double[] coeff = getPowerCalicoeff();
                var level = Utils.calculateLevelByElectricity(coeff, power);

                Utils.log("coeff=" + string.Join(",", coeff) + ", level=" + level);

                // Splits the level across two bytes as high bits then low nibble shifted up, e.g.
                // level 0x5A gives 0x05 and 0xA0; the frame is then shortened to three bytes.
                request[1] = (byte)(level >> 4);
                request[2] = (byte)(level << 4);
                Array.Resize(ref request, 3);
            }
            else
            {
                // New model: sub-command 0x01 and the power as a big-endian 16-bit value, e.g. 300
                // becomes 0x01, 0x2C.
                request[1] = 0x01;
                request[2] = System.Convert.ToByte(power / 256);
                request[3] = System.Convert.ToByte(power % 256);
            }

            return cmd.EP1Write(request, true);
        }

        public override bool setLaserPWM(int number)
        {
            // Clamped to 0..4800, then sent big-endian after 0x04 0x06; e.g. 4800 becomes 0x12,
            // 0xC0.
            if (number < 0)
                number = 0;
            if (number > 4800)
                number = 4800;

            byte[] buffer = new byte[4] { 0x04, 0x06, 0, 0 };

            buffer[2] = System.Convert.ToByte(number / 256);
            buffer[3] = System.Convert.ToByte(number % 256);

            return cmd.EP1Write(buffer, true);
        }

        public override bool setLaserPWMCorrect(int number)
        {
            // Same clamp and encoding as setLaserPWM but with sub-command 0x05.
            if (number < 0)
                number = 0;
            if (number > 4800)
                number = 4800;

            byte[] buffer = new byte[4] { 0x04, 0x05, 0, 0 };

            buffer[2] = System.Convert.ToByte(number / 256);
            buffer[3] = System.Convert.ToByte(number % 256);

            return cmd.EP1Write(buffer, true);
        }

        public override bool setLaserPeriod(int Period)
        {
            // Clamped to 0..10000 and sent big-endian after 0x04 0x03; e.g. 10000 becomes 0x27,
            // 0x10.
            if (Period < 0)
                Period = 0;
            else if (Period > 10000)
                Period = 10000;

            byte[] buffer = new byte[4] { 0x04, 0x03, 0, 0 };

            buffer[2] = System.Convert.ToByte(Period / 256);
            buffer[3] = System.Convert.ToByte(Period % 256);

            return cmd.EP1Write(buffer, true);
        }

        /// <summary>
        /// Only the minimum is enforced; maxIntegrationTime is not checked here. integrationTime is
        /// updated to the clamped value before the write, so it changes even if the write fails.
        /// </summary>
        public override bool setIntegrationTime(double time)
        {
            if (time < minIntegrationTime)
                time = minIntegrationTime;

            integrationTime = time;
            // Device units are time times integrationRatio, rounded by Convert.ToInt32 (halves go
            // to the even number); e.g. 100 with ratio 1000 gives 100000.
            Int32 intergration = Convert.ToInt32(time * integrationRatio);

            byte[] request = new byte[5];

            //设置积分时长
            request[0] = 0x02;
            // Four bytes, most significant first: 100000 is 0x000186A0, sent as 0x00, 0x01, 0x86,
            // 0xA0.
            request[1] = System.Convert.ToByte(intergration / 256 / 256 / 256 % 256);
            request[2] = System.Convert.ToByte(intergration / 256 / 256 % 256);
            request[3] = System.Convert.ToByte(intergration / 256 % 256);
            request[4] = System.Convert.ToByte(intergration % 256);

            return cmd.EP1Write(request, true);
        }

        /// <summary>
        /// Same frame and clamping as setIntegrationTime, but passes false as the second EP1Write
        /// argument where setIntegrationTime passes true; used by getResetSpectrum.
        /// </summary>
        private bool setIntegrationTimeNoSleep(double time)
        {
            if (time < minIntegrationTime)
                time = minIntegrationTime;

            integrationTime = time;
            Int32 intergration = Convert.ToInt32(time * integrationRatio);

            byte[] request = new byte[5];

            //设置积分时长
            request[0] = 0x02;
            request[1] = System.Convert.ToByte(intergration / 256 / 256 / 256 % 256);
            request[2] = System.Convert.ToByte(intergration / 256 / 256 % 256);
            request[3] = System.Convert.ToByte(intergration / 256 % 256);
            request[4] = System.Convert.ToByte(intergration % 256);

            return cmd.EP1Write(request, false);
        }

        /// <summary>
        /// Vendor control read with request 211; the first four reply bytes hold the device value
        /// big-endian, which is divided by integrationRatio and cached in integrationTime. Returns
        /// -1 and leaves the cache when the transfer returns null.
        /// </summary>
        public override double getIntegrationTime()
        {
            UsbSetupPacket setupPacket = new UsbSetupPacket();

            setupPacket.RequestType = (byte)UsbRequestType.TypeVendor | (byte)UsbEndpointDirection.EndpointIn;
            //控制读写UsbEndpointDirection.EndpointOut，以及读UsbEndpointDirection.EndpointIn。
            setupPacket.Request = 211;
            setupPacket.Length = 2; //Length 字段保留，暂时没有使用
            setupPacket.Index = 0; //Index 字段保留，暂时没有使用。
            setupPacket.Value = 0;  //Value 字段保留，暂时没有使用。

            int transferLength = 10;

            byte[] resp = this.cmd.GetEP0Data(setupPacket, transferLength);
            if (resp != null)
            {
                // Example: bytes 00 01 86 A0 give 100000; with ratio 1000 the result is 100.
                int integrationTimeOfMicroseconds = (resp[0] & 0X000000FF) << 24 | (resp[1] & 0x000000FF) << 16 | (resp[2] & 0x000000FF) << 8 | resp[3] & 0x000000FF;
                this.integrationTime = integrationTimeOfMicroseconds / integrationRatio;

                return this.integrationTime;
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Command 0x09 starts the transfer, then exactly length bytes are read from EP2; null when
        /// the command write fails.
        /// </summary>
        private byte[] getSingleSpectrumRaw(int length)
        {
            byte[] request = new byte[1] { 0x09 };

            if (!cmd.EP1Write(request, false))
                return null;
            else
                return cmd.EP2Read(length);
        }

        /// <summary>
        /// Returns the cached array when it is non-empty; otherwise computes one value per pixel
        /// index with Utils.getWavelengthFromWavelengthCaliCoeff and the wavelength coefficients,
        /// which may be fetched from the device. Returns null if the coefficients are unavailable.
        /// </summary>
        public override double[] getWavelengths()
        {
            if (waveLength != null && waveLength.Length > 0)
            {
                return waveLength;
            }

            double[] coeff = this.getWavelengthCalicoeff();

            if (coeff == null)
                return null;

            int pixelsCount = getNumberOfPixels();

            double[] wl = new double[pixelsCount];

            for (int i = 0; i < pixelsCount; ++i)
            {
                wl[i] = Utils.getWavelengthFromWavelengthCaliCoeff(i, coeff);
            }

            waveLength = wl;
            return wl;
        }

        /// <summary>
        /// Two sources: when YJCalicoeff is already loaded, each pixel's value comes straight from
        /// those coefficients; otherwise it is derived from the wavelengths and excitedWaveLength.
        /// Both paths round to two decimals and cache the result until a wavelength or coefficient
        /// setter clears it. This method never fetches YJCalicoeff itself.
        /// </summary>
        public override double[] getWavenumbers()
        {
            if (waveNumber != null)
            {
                return waveNumber;
            }

            // YJCalicoeff is non-null only after getYJCalicoeff or setYJCalicoeff succeeded.
            if (YJCalicoeff != null)
            {
                int m = getNumberOfPixels();
                double[] wavenumbers = new double[m];

                for (int i = 0; i < m; ++i)
                {
                    wavenumbers[i] = Math.Round(Utils.getWavelengthFromWavelengthCaliCoeff(i, YJCalicoeff) * 100) / 100;
                }

                waveNumber = wavenumbers;

                return wavenumbers;
            }
            else
            {
                double[] wl = this.getWavelengths();

                if (wl == null)
                    return null;

                double[] wn = new double[wl.Length];

                for (int i = 0; i < wl.Length; ++i)
                {
                    // 1e7 divided by a wavelength gives reciprocal centimetres when wavelengths
                    // are in nanometres. Example: excitation 785 and pixel 850 give 12738.85 -
                    // 11764.71 = 974.15. A zero wavelength gives 0 rather than dividing by zero.
                    wn[i] = wl[i] == 0 ? 0 : Math.Round((10000000.0 / excitedWaveLength - 10000000 / wl[i]) * 100) / 100;
                }

                waveNumber = wn;

                return wn;
            }
        }

        /// <summary>
        /// While an acquisition is running this returns the flag its polling loop last wrote, so no
        /// second control request is sent during the scan.
        /// </summary>
        public override bool checkReadyForSpectrum()
        {
            if (isDetecting)
                return checkReady;
            else
                return SpectrumReadyToReadCheck();
        }

        /// <summary>
        /// Vendor control read with request 221 and a one-byte reply; ready only when that byte is
        /// 0x11, and a null reply counts as not ready. The result is also stored in checkReady.
        /// </summary>
        private bool SpectrumReadyToReadCheck()
        {
            UsbSetupPacket setupPacket = new UsbSetupPacket();

            setupPacket.RequestType = (byte)UsbRequestType.TypeVendor | (byte)UsbEndpointDirection.EndpointIn;
            //控制读写UsbEndpointDirection.EndpointOut，以及读UsbEndpointDirection.EndpointIn。
            setupPacket.Request = 221;
            setupPacket.Length = 2; //Length 字段保留，暂时没有使用
            setupPacket.Index = 0; //Index 字段保留，暂时没有使用。
            setupPacket.Value = 0;  //Value 字段保留，暂时没有使用。

            int length = 1;
            byte[] resp = cmd.GetEP0Data(setupPacket, length);

            checkReady = resp != null && resp[0] == 0x11;
            return checkReady;
        }

        /// <summary>
        /// Waits for readiness, reads one raw frame, decodes two bytes per pixel little-endian,
        /// reorders the pixels for some serial numbers and applies nonlinear correction. Returns
        /// null when stopped during the wait or when the raw read fails.
        /// </summary>
        private double[] getSingleSpectrum()
        {
            // Both flags are reset at the start, so a stop request made before this call is
            // ignored.
            stopSpectrumFlag = false;
            spectrumvalid_flag = false;
            int numOfPixels = this.getNumberOfPixels();

            // Polls without any delay between control requests until ready; the only way out
            // besides readiness is stopSpectrumFlag being set by another caller.
            while (!SpectrumReadyToReadCheck())
            {
                if (stopSpectrumFlag)
                {
                    stopSpectrumFlag = false;
                    return null;
                }
            }

            double[] Spectrumdata = new double[numOfPixels];

            // Fixed transfer sizes of 4096 and 8192 bytes hold 2048 and 4096 pixels at two bytes
            // each; serials containing "HINN" or "HIN2" instead read exactly two bytes per pixel.
            int length = numOfPixels <= 2048 ? 4096 : 8192;
            if (serialNumber.Contains("HINN") || serialNumber.Contains("HIN2"))
            {
                length = numOfPixels * 2;
            }

            byte[] temp = this.getSingleSpectrumRaw(length);

            if (temp == null)
                return null;

            // For "BAAP" and "HINN" serials, neighbouring pixels arrive swapped in pairs: output i
            // takes raw pixel i+1 and output i+1 takes raw pixel i. An odd final pixel is copied
            // unchanged.
            if (serialNumber.Contains("BAAP") || serialNumber.Contains("HINN"))
            {
                for (int i = 0; i < numOfPixels; i += 2)
                {
                    if (i + 1 < numOfPixels)
                    {
                        int n = i + 1;
                        // Example: bytes 0x34, 0x12 decode to 52 + 256*18 = 4660, that is 0x1234.
                        Spectrumdata[i] = Convert.ToDouble(temp[2 * n]) + Convert.ToDouble(256 * temp[2 * n + 1]);
                        Spectrumdata[n] = Convert.ToDouble(temp[2 * (i)]) + Convert.ToDouble(256 * temp[(2 * i) + 1]);
                    }
                    else
                    {
                        Spectrumdata[i] = Convert.ToDouble(temp[2 * (i)]) + Convert.ToDouble(256 * temp[(2 * i) + 1]);
                    }

                    if (Spectrumdata[i] != 0)
                    {
                        spectrumvalid_flag = true;
                    }
                }
            }
            else
            {
                for (int i = 0; i < numOfPixels; ++i)
                {
                    Spectrumdata[i] = Convert.ToDouble(temp[2 * (i)]) + Convert.ToDouble(256 * temp[(2 * i) + 1]);

                    if (Spectrumdata[i] != 0)
                        spectrumvalid_flag = true;
                }
            }

            // The reversal runs after the pair swap, so for "BAAP" and "HINN" both steps apply;
            // "HINA" serials are only reversed.
            if (serialNumber.Contains("HINA") || serialNumber.Contains("BAAP") || serialNumber.Contains("HINN"))
            {
                Array.Reverse(Spectrumdata);
            }

            if (NonlinearCoeff != null)
            {
                // The correction gets the same array that is returned, so it only has an effect if
                // it changes that array in place.
                wrench.MathWrapper.iNLCorrect(Spectrumdata, NonlinearCoeff);
            }

            return Spectrumdata;
        }

        /// <summary>
        /// Registers the listener and makes sure one background loop is running; calling it again
        /// with the loop alive only adds the listener.
        /// </summary>
        public override void startListenSpectrum(DeviceWrapper.ListenSpectrum ls)
        {
            listenSpectrums.Add(ls);

            // A Thread that has finished cannot be restarted, so a new one is created;
            // IsBackground keeps it from holding the process open.
            if (spectrumHandler == null || !spectrumHandler.IsAlive)
            {
                spectrumHandler = new Thread(Handler);
                spectrumHandler.IsBackground = true;
            }

            // Cleared before the alive check so a loop that is still running keeps going after a
            // pending stop.
            spectrumHandlerStop = false;
            if (!spectrumHandler.IsAlive)
                spectrumHandler.Start();
        }

        /// <summary>
        /// Removing the last listener sets the stop flag and aborts the loop thread; with other
        /// listeners left, the loop keeps running.
        /// </summary>
        public override void stopListenSpectrum(DeviceWrapper.ListenSpectrum ls)
        {
            listenSpectrums.Remove(ls);
            Utils.log("listenSpectrums.Count = " + listenSpectrums.Count);

            if (listenSpectrums.Count == 0)
            {
                spectrumHandlerStop = true;
                if (spectrumHandler != null)
                    spectrumHandler.Abort();
            }
        }

        /// <summary>
        /// Repeats full acquisitions back to back; a null spectrum from a stopped or failed scan is
        /// passed to the listeners as-is.
        /// </summary>
        void Handler()
        {
            while (!spectrumHandlerStop)
            {
                double[] spectrum = getSpectrum();

                foreach (var ls in listenSpectrums)
                {
                    ls.OnListenSpectrum(spectrum);
                }
            }
        }

        /// <summary>
        /// Marks an acquisition as running, takes one scan or the average of Averagetimes scans,
        /// removes bad pixels and returns the boxcar-smoothed result. In the averaging path a null
        /// scan ends the whole call with null.
        /// </summary>
        public override double[] getSpectrum()
        {
            isDetecting = true;
            int numOfPixels = getNumberOfPixels();
            List<double[]> tmpList = new List<double[]>();

            double[] finalSpectrum;

            // With one scan the validity flag comes from getSingleSpectrum; the averaging path
            // below recomputes it.
            if (Averagetimes <= 1)
            {
                finalSpectrum = getSingleSpectrum();
            }
            else
            {
                tmpList.Clear();

                // Scans are taken strictly one after another; each waits for readiness on its own.
                while (tmpList.Count < Averagetimes)
                {
                    var temp = getSingleSpectrum();

                    if (temp == null)
                    {
                        isDetecting = false;
                        return null;
                    }
                    else
                        tmpList.Add(temp);
                }

                double[] spec = new double[numOfPixels];

                spectrumvalid_flag = false;

                for (int i = 0; i < numOfPixels; ++i)
                {
                    for (int j = 0; j < tmpList.Count; ++j)
                    {
                        // Each scan is divided by the count before adding, then rounded to four
                        // decimals; e.g. scans 10, 11 and 12 give 3.3333 + 3.6667 + 4 = 11.
                        spec[i] += tmpList[j][i] / tmpList.Count;
                        if (spec[i] != 0)
                            spectrumvalid_flag = true;
                    }
                    spec[i] = Math.Round(spec[i], 4);
                }

                finalSpectrum = spec;
            }

            // The bad-pixel list is fetched here if the constructor could not load it.
            if (Badpoint == null)
            {
                Badpoint = getBadPoint();
            }

            Utils.removeBadPoint(finalSpectrum, Badpoint);

            // isDetecting is cleared before smoothing, so checkReadyForSpectrum goes back to
            // querying the device while the result is still being processed.
            isDetecting = false;

            return Utils.smoothWithBoxer(finalSpectrum, this.BoxcarWidth);
        }

        /// <summary>
        /// Resends the current integrationTime through the variant that passes false to EP1Write,
        /// then runs a normal acquisition.
        /// </summary>
        public override double[] getResetSpectrum()
        {
            setIntegrationTimeNoSleep(integrationTime);
            return getSpectrum();
        }

        /// <summary>
        /// Reflects only the most recent acquisition; false before any scan or when every value was
        /// zero.
        /// </summary>
        public override bool isSpectrumValid()
        {
            return spectrumvalid_flag;
        }

        /// <summary>
        /// Sends sub-command 0x11, the same id getFirmwareVersion reads, in the 18-byte text frame.
        /// On success the cached text is replaced, but isOldLaserParamModel is not re-evaluated;
        /// only the constructor sets it.
        /// </summary>
        public override bool setFirmwareVersion(string FirmwareVersion)
        {
            int index = 0;
            byte[] buffer = new byte[18];

            buffer[0] = 6;
            buffer[1] = 0x11;

            byte[] fw;

            int nameLength = FirmwareVersion.Length;
            fw = Encoding.ASCII.GetBytes(FirmwareVersion);

            //拷贝字符串长度
            for (index = 0; index < nameLength; index++)
            {
                buffer[index + 2] = fw[index];
            }

            index += 2;

            for (; index < 18; index++)
            {
                buffer[index] = 0;
            }

            if (cmd.EP1Write(buffer, true))
            {
                firmwareVersion = FirmwareVersion;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads four coefficients, one request each with sub-commands 0x01 to 0x04, and caches
        /// them. Any failed write returns null with nothing cached.
        /// </summary>
        public override double[] getWavelengthCalicoeff()
        {
            if (WavelengthCalicoeff != null)
                return WavelengthCalicoeff;

            string[] wlcoeff = new string[4];
            byte[] request = new byte[2] { 0x05, 0x01 };

            //获取当前波长校正系数
            if (!cmd.EP1Write(request, true))
                return null;

            wlcoeff[0] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x02;
            if (!cmd.EP1Write(request, true))
                return null;
            wlcoeff[1] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x03;
            if (!cmd.EP1Write(request, true))
                return null;
            wlcoeff[2] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x04;
            if (!cmd.EP1Write(request, true))
                return null;
            wlcoeff[3] = Encoding.ASCII.GetString(cmd.EP1Read());

            for (int i = 0; i < 4; ++i)
            {
                if ((wlcoeff[i]) == null)
                    return null;
            }

            try
            {
                Utils.log("WavelengthCalicoeff=" + string.Join(",", wlcoeff));
                double[] coeff = new double[wlcoeff.Length];
                for (int i = 0; i < wlcoeff.Length; ++i)
                {
                    coeff[i] = Convert.ToDouble(wlcoeff[i]);
                }

                WavelengthCalicoeff = coeff;

                return WavelengthCalicoeff;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same pattern as getWavelengthCalicoeff but with five coefficients from sub-commands 0x1B
        /// to 0x1F. A cached result switches getWavenumbers to the coefficient-based path only when
        /// it is called before the wavenumbers are cached.
        /// </summary>
        public override double[] getYJCalicoeff()
        {
            if (YJCalicoeff != null)
                return YJCalicoeff;

            int arrLength = 5;
            string[] wlcoeff = new string[arrLength];
            byte[] request = new byte[2] { 0x05, 0x1B };

            //获取当前波长校正系数
            if (!cmd.EP1Write(request, true))
                return null;

            wlcoeff[0] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x1C;
            if (!cmd.EP1Write(request, true))
                return null;
            wlcoeff[1] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x1D;
            if (!cmd.EP1Write(request, true))
                return null;
            wlcoeff[2] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x1E;
            if (!cmd.EP1Write(request, true))
                return null;
            wlcoeff[3] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x1F;
            if (!cmd.EP1Write(request, true))
                return null;
            wlcoeff[4] = Encoding.ASCII.GetString(cmd.EP1Read());

            for (int i = 0; i < arrLength; ++i)
            {
                if ((wlcoeff[i]) == null)
                    return null;
            }

            try
            {
                Utils.log("YJCalicoeff=" + string.Join(",", wlcoeff));
                double[] coeff = new double[arrLength];
                for (int i = 0; i < wlcoeff.Length; ++i)
                {
                    coeff[i] = Convert.ToDouble(wlcoeff[i]);
                }

                YJCalicoeff = coeff;

                return coeff;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads eight coefficients from sub-commands 0x06 to 0x0D and caches them; a cached array
        /// is logged and returned directly. getSingleSpectrum applies whatever is cached here.
        /// </summary>
        public override double[] getNonLinearCalicoeff()
        {
            if (NonlinearCoeff != null)
            {
                Utils.log("NonLinearCalicoeff=" + String.Join(",", NonlinearCoeff));
                return NonlinearCoeff;
            }

            string[] nlcoeff = new string[8];
            byte[] request = new byte[2] { 0x05, 0x06 };

            //获取当前非线性校正系数
            if (!cmd.EP1Write(request, true))
                return null;

            nlcoeff[0] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x07;
            if (!cmd.EP1Write(request, true))
                return null;
            nlcoeff[1] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x08;
            if (!cmd.EP1Write(request, true))
                return null;
            nlcoeff[2] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x09;
            if (!cmd.EP1Write(request, true))
                return null;
            nlcoeff[3] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x0A;
            if (!cmd.EP1Write(request, true))
                return null;
            nlcoeff[4] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x0B;
            if (!cmd.EP1Write(request, true))
                return null;
            nlcoeff[5] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x0C;
            if (!cmd.EP1Write(request, true))
                return null;
            nlcoeff[6] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x0D;
            if (!cmd.EP1Write(request, true))
                return null;
            nlcoeff[7] = Encoding.ASCII.GetString(cmd.EP1Read());

            for (int i = 0; i < 8; ++i)
            {
                if ((nlcoeff[i]) == null)
                    return null;
            }

            try
            {
                Utils.log("NonLinearCalicoeff=" + string.Join(",", nlcoeff));
                double[] coeff = new double[8];
                for (int i = 0; i < nlcoeff.Length; ++i)
                {
                    coeff[i] = Double.Parse(nlcoeff[i]);
                }

                NonlinearCoeff = coeff;

                return NonlinearCoeff;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Reads six coefficients from sub-commands 0x15 to 0x1A and caches them.
        /// </summary>
        public override double[] getYCaliCoeff()
        {
            if (YCalicoeff != null)
                return YCalicoeff;

            string[] ycoeff = new string[6];
            byte[] request = new byte[2] { 0x05, 0x15 };

            //获取当前y轴校正系数
            if (!cmd.EP1Write(request, true))
                return null;

            ycoeff[0] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x16;
            if (!cmd.EP1Write(request, true))
                return null;
            ycoeff[1] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x17;
            if (!cmd.EP1Write(request, true))
                return null;
            ycoeff[2] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x18;
            if (!cmd.EP1Write(request, true))
                return null;
            ycoeff[3] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x19;
            if (!cmd.EP1Write(request, true))
                return null;
            ycoeff[4] = Encoding.ASCII.GetString(cmd.EP1Read());

            request[0] = 0x05;
            request[1] = 0x1A;
            if (!cmd.EP1Write(request, true))
                return null;
            ycoeff[5] = Encoding.ASCII.GetString(cmd.EP1Read());

            for (int i = 0; i < 6; ++i)
            {
                if ((ycoeff[i]) == null)
                    return null;
            }

            try
            {
                Utils.log("YCalicoeff=" + string.Join(",", ycoeff));
                double[] coeff = new double[6];
                for (int i = 0; i < ycoeff.Length; ++i)
                {
                    coeff[i] = Double.Parse(ycoeff[i]);
                }

                YCalicoeff = coeff;

                return YCalicoeff;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Sends sub-command 16 (0x10), the same id getSlit reads, in the 18-byte text frame; the
        /// cached slit changes only on success.
        /// </summary>
        public override bool setSlit(string slit)
        {
            int index = 0;
            byte[] buffer = new byte[18];

            buffer[0] = 6;
            buffer[1] = 16;

            byte[] slitBytes;

            int nameLength = slit.Length;
            slitBytes = Encoding.ASCII.GetBytes(slit);

            //拷贝字符串长度
            for (index = 0; index < nameLength; index++)
            {
                buffer[index + 2] = slitBytes[index];
            }

            index += 2;

            for (; index < 18; index++)
            {
                buffer[index] = 0;
            }

            if (cmd.EP1Write(buffer, true))
            {
                this.slit = slit;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Text containing '*' or null is rejected without sending. The text goes into sub-command
        /// 5 as ASCII, the same id getLaserWavelength reads.
        /// </summary>
        public override bool setLaserWavelength(string Laserwavelength)
        {
            if (Laserwavelength == null || Laserwavelength.Contains('*'))
                return false;

            int index = 0;
            byte[] buffer = new byte[18];

            //写入有效数字头
            buffer[0] = 06;
            buffer[1] = 05;

            byte[] wl;
            wl = Encoding.ASCII.GetBytes(Laserwavelength);

            int nameLength = Laserwavelength.Length;
            //拷贝激光波长长度
            for (index = 0; index < nameLength; index++)
            {
                buffer[index + 2] = wl[index];
            }

            index += 2;

            for (; index < 18; index++)
            {
                buffer[index] = 0;
            }

            if (cmd.EP1Write(buffer, true))
            {
                // The text is converted to an integer only after the device accepted it, so
                // non-numeric text throws here after the write; the wavenumber cache is cleared so
                // it is recomputed.
                this.excitedWaveLength = Convert.ToInt32(Laserwavelength);
                this.waveNumber = null;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Writes each element as its own 18-byte frame, starting at sub-command 6. Elements that
        /// are null, empty or contain '*' are not sent. Text is normalised by Utils.formatLength
        /// before sending.
        /// </summary>
        public override bool setNonLinearCalicoeff(string[] NonLinearCalicoeff)
        {
            int count = 0; //记录成功发送的系数个数
            int index = 0;
            byte[] buffer = new byte[18];

            byte[] nlc;

            //写入非线性系数头
            buffer[0] = 06;
            buffer[1] = 06;

            for (int i = 0; i < NonLinearCalicoeff.Length; ++i)
            {
                if ((NonLinearCalicoeff[i]) == null || NonLinearCalicoeff[i].Length == 0 || NonLinearCalicoeff[i].Contains('*'))
                {
                    // Sub-commands still advance for skipped elements, so element i is always sent
                    // as 6+i; eight elements go to 0x06..0x0D, the ids getNonLinearCalicoeff
                    // reads.
                    buffer[1]++;
                    continue;
                }

                nlc = Encoding.ASCII.GetBytes(Utils.formatLength(NonLinearCalicoeff[i]));

                int length = nlc.Length;

                //拷贝非线性校正系数长度
                for (index = 0; index < length; index++)
                {
                    buffer[index + 2] = nlc[index];
                }

                index += 2;

                for (; index < 18; index++)
                {
                    buffer[index] = 0;
                }

                if (cmd.EP1Write(buffer, true))
                {
                    count++;
                }

                //写入下一个非线性系数命令
                buffer[1]++;
            }

            // Skipped elements and failed writes both lower count, so the cache is updated only
            // when every element was sent; otherwise false is returned although earlier elements
            // may already be on the device.
            if (count == NonLinearCalicoeff.Length) //全部发送成功
            {
                // An existing array is reused and overwritten in place; the values come from the
                // input text, not from the formatLength output.
                if (NonlinearCoeff == null)
                    NonlinearCoeff = new double[count];

                for (int i = 0; i < count; ++i)
                {
                    NonlinearCoeff[i] = Double.Parse(NonLinearCalicoeff[i]);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Same scheme as setNonLinearCalicoeff, starting at sub-command 21 (0x15) so six elements
        /// map onto the ids 0x15..0x1A that getYCaliCoeff reads.
        /// </summary>
        public override bool setYCaliCoeff(string[] YCaliCoeff)
        {
            int count = 0;
            int index = 0;
            byte[] buffer = new byte[18];

            byte[] ycc;

            //写入y校正系数头
            buffer[0] = 06;
            buffer[1] = 21;

            Utils.log("YCalicoeff===" + string.Join(",", YCaliCoeff));
            for (int i = 0; i < YCaliCoeff.Length; ++i)
            {
                if ((YCaliCoeff[i]) == null || YCaliCoeff[i].Length == 0 || YCaliCoeff[i].Contains('*'))
                {
                    buffer[1]++;
                    continue;
                }

                ycc = Encoding.ASCII.GetBytes(Utils.formatLength(YCaliCoeff[i]));

                int length = ycc.Length;

                //拷贝y轴校正系数长度
                for (index = 0; index < length; index++)
                {
                    buffer[index + 2] = ycc[index];
                }

                index += 2;

                for (; index < 18; index++)
                {
                    buffer[index] = 0;
                }

                if (cmd.EP1Write(buffer, true))
                {
                    count++;
                }

                //写入下一个y轴校正系数命令
                buffer[1]++;
                // Logs the sub-command for the next element, one past the one just written.
                Utils.log("YCalicoeff=order==" + buffer[1] + "");

            }

            if (count == YCaliCoeff.Length)//全部发送成功
            {
                if (YCalicoeff == null)
                    YCalicoeff = new double[count];

                for (int i = 0; i < count; ++i)
                {
                    YCalicoeff[i] = Double.Parse(YCaliCoeff[i]);
                }

                Utils.log("YCalicoeff===" + string.Join(",", YCalicoeff));

                return true;
            }

            return false;
        }

        /// <summary>
        /// Same scheme starting at sub-command 1, so four elements map onto 0x01..0x04 read by
        /// getWavelengthCalicoeff.
        /// </summary>
        public override bool setWavelengthCalicoeff(string[] WavelengthCalicoeff)
        {
            int count = 0; //记录成功发送的系数个数
            int index = 0;
            byte[] buffer = new byte[18];

            byte[] wlc;

            //写入波长校正系数头
            buffer[0] = 06;
            buffer[1] = 01;

            for (int i = 0; i < WavelengthCalicoeff.Length; ++i)
            {
                if ((WavelengthCalicoeff[i]) == null || WavelengthCalicoeff[i].Length == 0 || WavelengthCalicoeff[i].Contains('*'))
                {
                    buffer[1]++;
                    continue;
                }

                wlc = Encoding.ASCII.GetBytes(Utils.formatLength(WavelengthCalicoeff[i]));

                int length = wlc.Length;

                //拷贝波长校正系数长度
                for (index = 0; index < length; index++)
                {
                    buffer[index + 2] = wlc[index];
                }

                index += 2;

                for (; index < 18; index++)
                {
                    buffer[index] = 0;
                }

                if (cmd.EP1Write(buffer, true))
                {
                    count++;
                }

                //写入下一个波长校正系数命令
                buffer[1]++;
            }

            if (count == WavelengthCalicoeff.Length)//全部发送成功
            {
                if (this.WavelengthCalicoeff == null)
                    this.WavelengthCalicoeff = new double[count];

                for (int i = 0; i < count; ++i)
                {
                    this.WavelengthCalicoeff[i] = Double.Parse(WavelengthCalicoeff[i]);
                }

                // Both derived caches are cleared and rebuilt right away; getWavelengths reuses
                // the coefficients just stored, so no further device reads occur for them.
                this.waveLength = null;
                this.waveNumber = null;

                getWavelengths();
                getWavenumbers();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Same scheme starting at sub-command 27 (0x1B), matching the ids 0x1B..0x1F read by
        /// getYJCalicoeff.
        /// </summary>
        public override bool setYJCalicoeff(string[] yjCoeff)
        {
            int count = 0; //记录成功发送的系数个数
            int index = 0;
            byte[] buffer = new byte[18];

            byte[] ycc;

            //写入Y校正系数头
            buffer[0] = 6;
            buffer[1] = 27;

            Utils.log("setYJCalicoeff = " + string.Join(",", yjCoeff));

            for (int i = 0; i < yjCoeff.Length; ++i)
            {
                if ((yjCoeff[i]) == null || yjCoeff[i].Length == 0 || yjCoeff[i].Contains('*'))
                {
                    buffer[1]++;
                    continue;
                }

                ycc = Encoding.ASCII.GetBytes(Utils.formatLength(yjCoeff[i]));

                int length = ycc.Length;

                //拷贝Y校正系数长度
                for (index = 0; index < length; index++)
                {
                    buffer[index + 2] = ycc[index];
                }

                index += 2;

                for (; index < 18; index++)
                {
                    buffer[index] = 0;
                }

                if (cmd.EP1Write(buffer, true))
                {
                    count++;
                }

                //写入下一个Y校正系数命令
                buffer[1]++;
            }

            Utils.log("setYJCalicoeff = " + count);

            if (count == yjCoeff.Length)//全部发送成功
            {
                if (YJCalicoeff == null)
                    YJCalicoeff = new double[count];

                for (int i = 0; i < count; ++i)
                {
                    //yjCoeff[i]：字符类型
                    YJCalicoeff[i] = Double.Parse(yjCoeff[i]);
                }

                // With YJCalicoeff now set, the rebuilt wavenumbers come from these coefficients
                // instead of the wavelength formula.
                this.waveLength = null;
                this.waveNumber = null;

                getWavelengths();
                getWavenumbers();

                return true;
            }

            return false;
        }

        /// <summary>
        /// Sends sub-command 14 (0x0E), the id getNonlinearOrder reads, as formatted text; nothing
        /// is cached locally.
        /// </summary>
        public override bool setNonlinearOrder(string NonlinearOrder)
        {
            int index = 0;
            byte[] buffer = new byte[18];

            //写入有效数字头
            buffer[0] = 06;
            buffer[1] = 14;

            byte[] order;
            order = Encoding.ASCII.GetBytes(Utils.formatLength(NonlinearOrder));

            int nameLength = order.Length;
            //拷贝非线性阶数长度
            for (index = 0; index < nameLength; index++)
            {
                buffer[index + 2] = order[index];
            }

            index += 2;

            for (; index < 18; index++)
            {
                buffer[index] = 0;
            }

            if (cmd.EP1Write(buffer, true))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Sends the text unchanged as sub-command 18 (0x12), the id getBadPoint reads, then parses
        /// it locally in four-digit groups the same way getBadPoint does, but without dropping
        /// non-digit characters.
        /// </summary>
        public override bool setBadPoint(string BadPoint)
        {
            int index = 0;
            byte[] buffer = new byte[18];

            // A single "0" is widened to one four-digit group, which parses to a list holding 0.
            if ("0".Equals(BadPoint))
            {
                BadPoint = "0000";
            }

            //写入有效数字头
            buffer[0] = 06;
            buffer[1] = 18;

            byte[] bp;
            bp = Encoding.ASCII.GetBytes(BadPoint);

            int nameLength = bp.Length;
            //拷贝坏点个数长度
            for (index = 0; index < nameLength; index++)
            {
                buffer[index + 2] = bp[index];
            }

            index += 2;

            for (; index < 18; index++)
            {
                buffer[index] = 0;
            }

            if (cmd.EP1Write(buffer, true))
            {
                //解析坏点

                int count = (int)Math.Ceiling(BadPoint.Length / 4.0);
                int[] newBadpoint = new int[count];
                // Example: "01230456" gives [123, 456]; a non-digit inside a group makes int.Parse
                // throw after the device already received the text.
                for (index = 0; index < count; ++index)
                {
                    string str = "";
                    if (BadPoint.Length < (index * 4 + 4))//最后一组，不足4位
                        str = BadPoint.Substring(index * 4, BadPoint.Length % 4);
                    else
                        str = BadPoint.Substring(index * 4, 4);
                    newBadpoint[index] = int.Parse(str);
                }
                Badpoint = newBadpoint;

                return true;
            }

            return false;
        }

        /// <summary>
        /// Sends sub-command 15 (0x0F), the id getPowerCalicoeff reads, as raw text and then parses
        /// the same text into the cache using the format for the current model.
        /// </summary>
        public override bool setPowerCalicoeff(string PowerCalicoeff)
        {
            int index = 0;
            byte[] buffer = new byte[18];

            //写入有效数字头
            buffer[0] = 06;
            buffer[1] = 15;

            byte[] pc;

            // "0" becomes the all-zero text for the current format: "A0" plus eight zeros, or
            // sixteen zeros. The sixteen-zero form is later returned as zeros by getPowerCalicoeff
            // through its "0000" check, without caching.
            if (PowerCalicoeff.Equals("0"))
            {
                PowerCalicoeff = isOldLaserParamModel ? "A000000000" : "0000000000000000";
            }

            pc = Encoding.ASCII.GetBytes(PowerCalicoeff);

            int nameLength = pc.Length;
            //拷贝功率校正系数长度
            for (index = 0; index < nameLength; index++)
            {
                buffer[index + 2] = pc[index];
            }

            index += 2;

            for (; index < 18; index++)
            {
                buffer[index] = 0;
            }

            if (cmd.EP1Write(buffer, true))
            {
                // The cache is replaced only when the text fits the format; a text that does not
                // fit is still sent and still returns true, leaving the previous cache in place.
                if (isOldLaserParamModel)
                {
                    if (PowerCalicoeff.StartsWith("A0") && PowerCalicoeff.Length >= 10)
                    {
                        this.PowerCalicoeff = new double[4];
                        this.PowerCalicoeff[0] = int.Parse(PowerCalicoeff.Substring(2, 2));
                        this.PowerCalicoeff[1] = int.Parse(PowerCalicoeff.Substring(4, 2));
                        this.PowerCalicoeff[2] = int.Parse(PowerCalicoeff.Substring(6, 2));
                        this.PowerCalicoeff[3] = int.Parse(PowerCalicoeff.Substring(8, 2));
                    }
                }
                else //raw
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

                return true;
            }

            return false;
        }

        //LifeSpan
        public override bool setLDOn()
        {
            // Switch frame 0x03 0x00 with state code 0x31; setLDOff below uses 0x30.
            byte[] buffer = new byte[3] { 0x03, 0x00, 0x31 };

            if (cmd.EP1Write(buffer, true))
            {
                return true;
            }

            return false;
        }

        //LifeSpan
        public override bool setLDOff()
        {
            byte[] buffer = new byte[3] { 0x03, 0x00, 0x30 };

            if (cmd.EP1Write(buffer, true))
            {
                return true;
            }

            return false;
        }

        //LifeSpan
        public override bool setLaserPowerOn()
        {
            // State code 0x21; setLaserPowerOff uses 0x20.
            byte[] buffer = new byte[3] { 0x03, 0x00, 0x21 };

            if (cmd.EP1Write(buffer, true))
            {
                return true;
            }

            return false;
        }

        //LifeSpan
        public override bool setLaserPowerOff()
        {
            byte[] buffer = new byte[3] { 0x03, 0x00, 0x20 };

            if (cmd.EP1Write(buffer, true))
            {
                return true;
            }

            return false;
        }

        //LifeSpan
        public override bool setTECOn()
        {
            // State code 0x41; setTECOff uses 0x40.
            byte[] buffer = new byte[3] { 0x03, 0x00, 0x41 };

            if (cmd.EP1Write(buffer, true))
            {
                return true;
            }

            return false;
        }

        //LifeSpan
        public override bool setTECOff()
        {
            byte[] buffer = new byte[3] { 0x03, 0x00, 0x40 };

            if (cmd.EP1Write(buffer, true))
            {
                return true;
            }

            return false;
        }

        //LifeSpan
        public override byte[] readLaserState()
        {
            // Asks with 0x05 0x13 and returns the raw reply bytes unparsed, or null if the write
            // fails.
            byte[] buffer = new byte[2] { 0x05, 0x13 };

            if (!cmd.EP1Write(buffer, true))
            {
                return null;
            }

            return cmd.EP1Read();
        }

        //LifeSpan
        public override bool setTECTemperature(int Temperature)
        {
            // Clamped to -20..60 and sent as a sign byte plus magnitude after 0x04 0x04; e.g. -5
            // gives 0x04 0x04 0x01 0x05 and 25 gives 0x04 0x04 0x00 0x19.
            if (Temperature < -20)
                Temperature = -20;
            else if (Temperature > 60)
                Temperature = 60;
            byte a1 = System.Convert.ToByte(Math.Abs(Temperature));
            byte[] buffer = new byte[4] { 0x04, 0x04, 0x00, 0x00 };
            if (Temperature < 0)
            {
                buffer[2] = 0x01;
            }
            else
            {
                buffer[2] = 0x00;
            }
            buffer[3] = a1;

            return cmd.EP1Write(buffer, true);
        }

        //LifeSpan
        public override bool setTriggerMode(int TriggerMode)
        {
            Utils.log("setTriggerMode = " + TriggerMode);
            // Sent as a single byte after 0x0A 0x00; values outside 0..255 make Convert.ToByte
            // throw before sending.
            byte[] buffer = new byte[3] { 0x0A, 0x00, 0x00 };

            buffer[2] = System.Convert.ToByte(TriggerMode);

            return cmd.EP1Write(buffer, true);
        }

        public override bool setMBOn()
        {
            // Devices that do not report border-control support get no command and the method
            // returns false.
            bool boarderflag = this.isSupportedBoarderControl();
            if (boarderflag)
            {
                // The off command goes first and is followed by a 100 ms pause before the on
                // command with state code 0x12.
                setMBOff();
                System.Threading.Thread.Sleep(100);

                byte[] mbonCmd = new byte[3];
                mbonCmd[0] = 0x03;
                mbonCmd[1] = 0x00;
                mbonCmd[2] = 0x12;

                if (cmd.EP1Write(mbonCmd, true))
                {
                    System.Threading.Thread.Sleep(500);

                    // After a 500 ms pause, readiness is polled every 100 ms; minuts counts only
                    // the sleep time, so false comes after 100 failed polls plus however long the
                    // polls themselves took.
                    int minuts = 0;
                    byte[] response = new byte[16];
                    while (!checkReadyD1(response))
                    {
                        try
                        {
                            System.Threading.Thread.Sleep(100);
                            minuts += 100;
                            if (minuts >= 10000)
                            {
                                return false;
                            }
                        }
                        catch
                        {
                            return false;
                        }
                    }

                    // Once ready, vendor request 239 reads 16 bytes; the return value does not
                    // depend on this reply.
                    UsbSetupPacket setupPacket = new UsbSetupPacket();

                    setupPacket.RequestType = (byte)UsbRequestType.TypeVendor | (byte)UsbEndpointDirection.EndpointIn;
                    //控制读写UsbEndpointDirection.EndpointOut，以及读UsbEndpointDirection.EndpointIn。
                    setupPacket.Request = 239;
                    setupPacket.Length = 2; //Length 字段保留，暂时没有使用
                    setupPacket.Index = 0; //Index 字段保留，暂时没有使用。
                    setupPacket.Value = 0;  //Value 字段保留，暂时没有使用。

                    int length = 16;
                    byte[] resp = cmd.GetEP0Data(setupPacket, length);

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Vendor control read with request 209 and a 10-byte transfer; ready only when byte 4 of
        /// the reply is 0xAA, and a null reply counts as not ready.
        /// </summary>
        private bool checkReadyD1(byte[] response)
        {
            UsbSetupPacket setupPacket = new UsbSetupPacket();

            setupPacket.RequestType = (byte)UsbRequestType.TypeVendor | (byte)UsbEndpointDirection.EndpointIn;
            //控制读写UsbEndpointDirection.EndpointOut，以及读UsbEndpointDirection.EndpointIn。
            setupPacket.Request = 209;
            setupPacket.Length = 2; //Length 字段保留，暂时没有使用
            setupPacket.Index = 0; //Index 字段保留，暂时没有使用。
            setupPacket.Value = 0;  //Value 字段保留，暂时没有使用。

            int length = 10;
            byte[] resp = cmd.GetEP0Data(setupPacket, length);
            if (resp == null)
                return false;
            Utils.log("checkReadyD1 = " + resp[4]);
            return resp[4] == 0xAA;
        }

        /// <summary>
        /// Switch frame with state code 0x10.
        /// </summary>
        public override bool setMBOff()
        {
            byte[] data = new byte[3];
            data[0] = 0x03;
            data[1] = 0x00;
            data[2] = 0x10;
            return cmd.EP1Write(data, true);
        }

        /// <summary>
        /// Writes 0x06 0x14 0xA0 followed by 0x11 for true or 0x00 for false, the same pair
        /// isSupportedBoarderControl checks in its reply.
        /// </summary>
        public override bool setIsSupportedBoarderControl(bool flag)
        {
            byte[] data = new byte[4];
            data[0] = 0x06;
            data[1] = 0x14;
            data[2] = 0xA0;
            data[3] = flag ? (byte)0x11 : (byte)0x00;

            return cmd.EP1Write(data, true);
        }

        /// <summary>
        /// Asks with 0x05 0x14; a reply of 0xA0 0x11 means supported and 0xA0 0x00 not supported.
        /// Any other reply, including null, falls back to the firmware text.
        /// </summary>
        public override bool isSupportedBoarderControl()
        {
            byte[] cmdData = new byte[2];
            cmdData[0] = 0x05;
            cmdData[1] = 0x14;
            if (!cmd.EP1Write(cmdData, true))
            {
                return false;
            }
            byte[] data = cmd.EP1Read();
            if (data != null && data[0] == 0xA0 && data[1] == 0x11)
            {
                return true;
            }
            else if (data != null && data[0] == 0xA0 && data[1] == 0x00)
            {
                return false;
            }
            else
            {
                // Fallback: the first three characters are parsed as a number and compared with
                // 2.4, e.g. "2.5..." gives true and "2.3..." false; unparsable or missing text
                // leaves 0 and gives false.
                string fv = getFirmwareVersion();
                double v = 0.0d;
                if (fv != null)
                {
                    try
                    {
                        v = Double.Parse(fv.Substring(0, 3));
                    }
                    catch { }
                }
                return v >= 2.4;
            }
        }

        //LifeSpan
        public override bool setCCDTECPowerOn()
        {
            // Switch frame state codes 0x51 here and 0x50 in setCCDTECPowerOff.
            byte[] buffer = new byte[3] { 0x03, 0x00, 0x51 };

            return cmd.EP1Write(buffer, true);
        }

        //LifeSpan
        public override bool setCCDTECPowerOff()
        {
            byte[] buffer = new byte[3] { 0x03, 0x00, 0x50 };

            return cmd.EP1Write(buffer, true);
        }

        //LifeSpan
        public override bool setCCDTECEnable()
        {
            // State codes 0x61 here and 0x60 in setCCDTECUnable.
            byte[] buffer = new byte[3] { 0x03, 0x00, 0x61 };

            return cmd.EP1Write(buffer, true);
        }

        //LifeSpan
        public override bool setCCDTECUnable()
        {
            byte[] buffer = new byte[3] { 0x03, 0x00, 0x60 };

            return cmd.EP1Write(buffer, true);
        }

        //LifeSpan
        public override bool setCCDTECTemperature(int Temperature)
        {
            // Clamped to -30..60 and sent as sign byte and magnitude after 0x03 0x00 0x62; e.g.
            // -10 gives 0x01 0x0A and 25 gives 0x00 0x19.
            if (Temperature < -30)
                Temperature = -30;
            else if (Temperature > 60)
                Temperature = 60;

            byte a1 = System.Convert.ToByte(Math.Abs(Temperature));
            byte[] buffer = new byte[5] { 0x03, 0x00, 0x62, 0x00, 0x00 };

            if (Temperature < 0)
            {
                buffer[3] = 0x01;
            }
            else
            {
                buffer[3] = 0x00;
            }
            buffer[4] = a1;

            return cmd.EP1Write(buffer, true);
        }

        //LifeSpan
        public override byte[] getCCDTECState()
        {
            // Requests state code 0x63 with the switch frame and returns the raw reply, or null if
            // the write fails.
            byte[] buffer = new byte[3] { 0x03, 0x00, 0x63 };

            if (!cmd.EP1Write(buffer, true))
            {
                return null;
            }

            return cmd.EP1Read();
        }

        //LifeSpan
        public override byte[] universalDataRead()
        {
            // Reads 512 bytes as 32 blocks of 16: sub-commands 0xE0 through 0xFF, each followed by
            // a 3 ms wait and a read; any failed write returns null.
            byte[] retData = new byte[512];
            byte[] request = new byte[2] { 0x05, 0xE0 };

            for (int i = 0; i < 32; ++i)
            {
                if (cmd.EP1Write(request, true))
                {
                    Thread.Sleep(3);
                    byte[] resp = cmd.EP1Read();

                    // Only the first 16 bytes of each reply are used; block i lands at offset
                    // i*16.
                    Array.Copy(resp, 0, retData, i * 16, 16);
                    request[1]++;
                }
                else
                {
                    return null;
                }
            }

            return retData;
        }

        //LifeSpan
        public override bool universalDataWrite(byte[] data)
        {
            // Requires exactly 512 bytes, split into 32 blocks of 16 and written to sub-commands
            // 0xE0 through 0xFF, mirroring universalDataRead.
            if (data == null || data.Length != 512)
                return false;

            byte[][] tmpArray = new byte[32][];
            int j = 0;
            for (int i = 0; i < data.Length && j < 32; i += 16, ++j)
            {
                byte[] temp = new byte[16];
                Array.Copy(data, i, temp, 0, 16);
                tmpArray[j] = temp;
            }

            int flag = 0;
            byte[] buffer = new byte[18];
            buffer[0] = 0x06;
            buffer[1] = 0xE0;
            for (int i = 0; i < 32; ++i)
            {
                for (int j2 = 0; j2 < 16; ++j2)
                {
                    buffer[j2 + 2] = tmpArray[i][j2];
                }

                // A failed write does not stop the loop: every block is attempted, with a 3 ms
                // wait after each, and failures only lower flag.
                if (cmd.EP1Write(buffer, true))
                {
                    flag++;
                }

                buffer[1]++;

                Thread.Sleep(3);
            }

            Utils.log("validflag = " + flag);

            // True only when all 32 block writes succeeded.
            if (flag == tmpArray.GetLength(0))
            {
                return true;
            }

            return false;
        }
    }
}
