/*
 * Drives a USB Raman spectrometer through a CommandControl. Short byte packets sent with EP1Write
 * set or query device fields, and EP1Read returns the answers to queries. EP0 vendor control
 * requests poll status and a few registers, and EP2Read fetches the raw spectrum bytes. Command
 * byte 5 with a sub-code queries a field, and command 6 with the same sub-code writes it, usually
 * as ASCII text zero-padded to an 18-byte packet. Calibration tables, bad pixels, the slit and the
 * firmware version are cached in inherited fields once they are read successfully, and the setters
 * refresh them. getSpectrum waits for the device, decodes and averages the frames, then removes
 * bad points and smooths the result, and a background thread can feed each spectrum to registered
 * listeners.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using LibUsbDotNet.Main;
using Terra.utils;
using wrench;

namespace Terra {

    /// <summary>
    ///     拉曼光谱仪类
    /// </summary>
    internal class Raman : Device {
        /// <summary>
        /// Transport shared by every method; every packet and control request in this class goes
        /// through it.
        /// </summary>
        private CommandControl cmd;

        /// <summary>
        /// Two numbers parsed from the firmware version string in the constructor, left as {0, 0}
        /// when parsing does not match. setLaserPower, getPowerCalicoeff and setPowerCalicoeff pick
        /// their wire format from them. setFirmwareVersion does not update them.
        /// </summary>
        private int[] firmwareVersions = new int[2];
        /// <summary>
        ///     光谱有效性的标志，不为0
        /// </summary>
        private bool spectrumvalid_flag = false;

        /// <summary>
        /// True only while getSpectrum is running. During that time checkReadyForSpectrum returns
        /// the cached poll result instead of sending a new control request.
        /// </summary>
        private bool isDetecting = false;

        /// <summary>
        /// Last answer from SpectrumReadyToReadCheck, which is the only place that writes it.
        /// </summary>
        private bool checkReady = false;

        /// <summary>
        /// Background thread running Handler. One thread serves all listeners, and a new one is
        /// created only when none is alive.
        /// </summary>
        private Thread spectrumHandler = null;
        /// <summary>
        /// Loop condition for Handler. startListenSpectrum clears it and stopListenSpectrum sets it
        /// once the last listener is removed.
        /// </summary>
        private bool spectrumHandlerStop = false;

        /// <summary>
        /// Builds the device from a split descriptor line. Fields 1 to 12 are parsed in fixed
        /// positions and field 0 is not read. The order matters: the firmware version is read first
        /// so that firmwareVersions is set before any power-protocol decision. Then each
        /// calibration table is loaded into its cache, and the device's laser wavelength overwrites
        /// the one taken from the descriptor when the device answers. Any non-numeric field makes
        /// Convert or Parse throw.
        /// </summary>
        public Raman (CommandControl Cmd, string[] filed) {
            cmd = Cmd;
            type = DeviceConfig.type_raman;
            index = Convert.ToInt32 (filed[1]);
            serialNumber = filed[2];
            excitedWaveLength = Convert.ToInt32 (filed[3]);
            numberOfPixels = Convert.ToInt32 (filed[4]);
            integrationRatio = double.Parse (filed[5]);
            minIntegrationTime = float.Parse (filed[6]);
            maxIntegrationTime = float.Parse (filed[7]);
            minReadDataTime = float.Parse (filed[8]);
            maxIntensity = Convert.ToInt32 (filed[9]);
            Vid = Convert.ToInt32 (filed[10]);
            Pid = Convert.ToInt32 (filed[11]);
            maxLaserPower = Convert.ToInt32 (filed[12]);
            // firmwareVersion is still unset at this point, so this call queries the device with
            // 5/17 instead of returning a cache.
            firmwareVersion = getFirmwareVersion ();
            // Only the first 11 characters are used, and dots are dropped before splitting on '-'.
            // For example, a string starting "2.7.0-1.5.6" becomes "270-156", giving 270 and 156.
            // Any other shape leaves both numbers at 0.
            if (firmwareVersion != null && firmwareVersion.Length > 10) {
                string version = firmwareVersion.Substring (0, 11).Replace (".", "");
                if (version.Contains ("-")) {
                    string[] versionParts = version.Split ('-');
                    if (versionParts.Length == 2) {
                        firmwareVersions[0] = Convert.ToInt32 (versionParts[0]);
                        firmwareVersions[1] = Convert.ToInt32 (versionParts[1]);
                    }
                }
            }

            // The return values are ignored; these calls fill the cached tables that
            // getWavenumbers and getSingleSpectrum later use.
            getYJCalicoeff ();
            getYCaliCoeff ();
            getNonLinearCalicoeff ();
            getLaserWavelength ();
        }

        /// <summary>
        /// Writes sub-code 0 with the serial as ASCII in bytes 2 to 17 and zeros after it, so the
        /// text must fit in 16 bytes. An empty or null serial returns false without sending
        /// anything. The local serialNumber changes only after a successful write, which matters
        /// because getSingleSpectrum chooses its decoding from it.
        /// </summary>
        public override bool setSerialNumber (string sn) {
            if (sn == null || "".Equals (sn)) {
                return false;
            }
            int i = 0;
            byte[] cmdRespone = new byte[18];
            cmdRespone[0] = 6;
            cmdRespone[1] = 0;
            byte[] serialbyte;
            int count = sn.Length;
            serialbyte = System.Text.Encoding.ASCII.GetBytes (sn);
            for (i = 0; i < count; i++) {
                cmdRespone[i + 2] = serialbyte[i];
            }
            // The loop leaves i equal to the text length, so adding 2 moves it to the first byte
            // after the text, where zero padding starts.
            i += 2;
            for (; i < 18; i++) {
                cmdRespone[i] = 0;
            }
            if (cmd.EP1Write (cmdRespone, true)) {
                serialNumber = sn;
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Stored only locally; getSpectrum passes it to Utils.smoothWithBoxer on every
        /// acquisition.
        /// </summary>
        public override void setBoxcarWidth (int numberOfPixel) {
            BoxcarWidth = numberOfPixel;
        }

        /// <summary>
        /// Stored only locally; getSpectrum reads it to decide how many frames to average, and any
        /// value of 1 or less means a single frame.
        /// </summary>
        public override void setScansToAverage (int averagetimes) {
            Averagetimes = averagetimes;
        }

        /// <summary>
        /// Clamps the current to 0–1200 and sends it big-endian after the bytes 4 and 2. For
        /// example, 1000 is sent as 3 and 232, because 3 × 256 + 232 = 1000.
        /// </summary>
        public override bool setLaserCurrent (int current) {
            if (current < 0) {
                current = 0;
            } else if (current > 1200) {
                current = 1200;
            }
            byte[] cmdRespone = new byte[4];
            cmdRespone[0] = 4;
            cmdRespone[1] = 2;
            cmdRespone[2] = System.Convert.ToByte (current / 256);
            cmdRespone[3] = System.Convert.ToByte (current % 256);
            return cmd.EP1Write (cmdRespone, true);
        }

        /// <summary> 存储坏点，只读取一次 </summary>
        public override int[] getBadPoint () {
            if (Badpoint != null) {
                return Badpoint;
            } else {
                byte[] cmdRespone = new byte[2];
                cmdRespone[0] = 5; //命令码
                cmdRespone[1] = 18;
                if (!cmd.EP1Write (cmdRespone, true)) {
                    return null;
                } else {
                    /* 获取到的数据，需要去除非数字的部分，这里规定数据不会用'*'分割 */
                    string badpointString = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ()).Trim ();
                    /* 数据需要单独分离出来 */
                    string realbadpointString = "";
                    foreach (char c in badpointString) {
                        if (Utils.IsNumber (c.ToString ())) {
                            realbadpointString += c.ToString ();
                        }
                    }
                    Utils.log (realbadpointString);
                    // 格式:int *4 每个int的值可能为空 则不读取
                    int size = (int) Math.Ceiling (realbadpointString.Length / 4.0);
                    if (size == 0) {
                        return new int[1];
                    } else {
                        Badpoint = new int[size];
                        for (int i = 0; i < size; i++) {
                            string subString;
                            if (realbadpointString.Length < i * 4 + 4) {
                                subString = realbadpointString.Substring (i * 4, realbadpointString.Length % 4);
                            } else {
                                subString = realbadpointString.Substring (i * 4, 4);
                            }
                            if (!"0000".Equals (subString)) {
                                Badpoint[i] = int.Parse (subString);
                            } else {
                                Badpoint[i] = 0;
                            }
                        }
                        return Badpoint;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the cached string when present. Otherwise it queries sub-code 17 and returns the
        /// raw ASCII answer without storing it; only the constructor and setFirmwareVersion assign
        /// firmwareVersion.
        /// </summary>
        public override string getFirmwareVersion () {
            if (firmwareVersion != null) {
                return firmwareVersion;
            } else {
                byte[] cmdRespone = new byte[2];
                cmdRespone[0] = 5; //命令码
                cmdRespone[1] = 17;
                if (!cmd.EP1Write (cmdRespone, true)) {
                    return null;
                } else {
                    return System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                }
            }
        }

        /// <summary>
        ///     获取fpga版本
        /// </summary>
        public override string getFpgaVersion () {
            LibUsbDotNet.Main.UsbSetupPacket packet = new LibUsbDotNet.Main.UsbSetupPacket ();
            packet.RequestType = (byte) (LibUsbDotNet.Main.UsbCtrlFlags.Direction_In | LibUsbDotNet.Main.UsbCtrlFlags.RequestType_Vendor | LibUsbDotNet.Main.UsbCtrlFlags.Recipient_Device);
            packet.Request = 210;
            packet.Length = 2;
            packet.Index = 0;
            packet.Value = 0;
            int len = 10;
            byte[] respons = cmd.GetEP0Data (packet, len);
            return respons == null?"":System.Text.Encoding.ASCII.GetString (respons);
        }

        /// <summary> 设置激发光波长 </summary>
        public override bool setExcitedWaveLength (int excitedWaveLength) {
            if (excitedWaveLength == 0) {
                return false;
            }
            byte[] cmdRespone = new byte[4];
            cmdRespone[0] = 6; //命令码
            cmdRespone[1] = 5;
            cmdRespone[2] = System.Convert.ToByte (excitedWaveLength / 256);
            cmdRespone[3] = System.Convert.ToByte (excitedWaveLength % 256);
            if (cmd.EP1Write (cmdRespone, true)) {
                this.excitedWaveLength = excitedWaveLength;
                waveNumber = null;
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        ///  获取最大饱和阈值
        /// </summary>
        public override int getMaxThresholdOfPixels () {
            // Returns the saturation limit from the descriptor without asking the device.
            return maxIntensity;
        }

        /// <summary>
        /// Queries sub-code 14 and parses the whole ASCII answer as an integer. The result is not
        /// cached, and both a failed write and an unparseable answer return -1.
        /// </summary>
        public override int getNonlinearOrder () {
            byte[] cmdRespone = new byte[2];
            cmdRespone[0] = 5;

            cmdRespone[1] = 14;

            if (!cmd.EP1Write (cmdRespone, true)) {
                return -1;
            } else {
                try {
                    return System.Convert.ToInt32 (System.Text.Encoding.ASCII.GetString (cmd.EP1Read ()));
                } catch {
                    return -1;
                }
            }
        }

        /// <summary>
        /// Parses the four laser-power coefficients from sub-code 15. An answer of more than four
        /// characters starting "0000" returns zeros without caching. Firmware meeting both 251 and
        /// 156 uses four 4-digit fields. Older firmware expects "A0" followed by four 2-digit
        /// fields; for example, "A028436689" gives 28, 43, 66, 89. Any other answer, a write
        /// failure or a parse exception falls through to the fixed default set, which is not
        /// cached.
        /// </summary>
        public override double[] getPowerCalicoeff () {
            if (PowerCalicoeff != null) {
                return PowerCalicoeff;
            }

            byte[] cmdRespone = new byte[2];
            cmdRespone[0] = 5; //命令码
            cmdRespone[1] = 15;
            if (cmd.EP1Write (cmdRespone, true)) {
                try {
                    string resp = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                    if (resp.Length > 4) {
                        string prefix = resp.Substring (0, 4);
                        if (prefix.Equals ("0000")) {
                            return new double[] { 0, 0, 0, 0 };
                        }
                    }
                    // Both parts are tested separately, so 260-100 fails this test and is treated
                    // as the older format.
                    if (firmwareVersions[0] >= 251 && firmwareVersions[1] >= 156) {
                        PowerCalicoeff = new double[] { 0, 0, 0, 0 };
                        PowerCalicoeff[0] = int.Parse (resp.Substring (0, 4));
                        PowerCalicoeff[1] = int.Parse (resp.Substring (4, 4));
                        PowerCalicoeff[2] = int.Parse (resp.Substring (8, 4));
                        PowerCalicoeff[3] = int.Parse (resp.Substring (12, 4));
                        return PowerCalicoeff;
                    } else {
                        if (resp.StartsWith ("A0")) {
                            PowerCalicoeff = new double[] { 0, 0, 0, 0 };
                            PowerCalicoeff[0] = int.Parse (resp.Substring (2, 2));
                            PowerCalicoeff[1] = int.Parse (resp.Substring (4, 2));
                            PowerCalicoeff[2] = int.Parse (resp.Substring (6, 2));
                            PowerCalicoeff[3] = int.Parse (resp.Substring (8, 2));
                            return PowerCalicoeff;
                        }
                    }
                } catch {}
            }
            return new double[] { 28, 43, 66, 89 };
        }

        /// <summary>
        /// Answers are cached only after a successful query. A failed write returns the fixed text
        /// "SLIT25" without caching, so later calls try the device again.
        /// </summary>
        public override string getSlit () {
            if (slit != null) {
                return slit;
            } else {
                byte[] cmdRespone = new byte[3];
                cmdRespone[0] = 5; //命令码
                cmdRespone[1] = 16;
                if (!cmd.EP1Write (cmdRespone, true)) {
                    return "SLIT25";
                } else {
                    slit = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                    return slit;
                }
            }
        }

        /// <summary>
        /// Command 3, sub-byte 0, value 0. The matching "on" method sends 0x11 in the same
        /// position.
        /// </summary>
        public override bool setLaserAllOff () {
            byte[] cmdRespone = new byte[3];
            cmdRespone[0] = 3;
            cmdRespone[1] = 0;
            cmdRespone[2] = 0;
            return cmd.EP1Write (cmdRespone, true);
        }

        public override bool setLaserAllOn () {
            byte[] cmdRespone = new byte[3];
            cmdRespone[0] = 3;
            cmdRespone[1] = 0;
            cmdRespone[2] = 0x11;
            return cmd.EP1Write (cmdRespone, true);
        }

        /// <summary>
        ///     设置激光功率
        /// </summary>
        /// <param name="power"> 只能是正数 </param>
        public override bool setLaserPower (int power) {
            if (power < 0) {
                power = 0;
            }
            Utils.log ("firmVersion=" + firmwareVersion + ", "+ firmwareVersions[0] + "-" + firmwareVersions[1]);
            byte[] cmdRespone = new byte[4];
            cmdRespone[0] = 4;
            if (firmwareVersions[0] >= 270) {
                // 获取电流
                double[] PowerCalicoeff = getPowerCalicoeff ();

                // 计算pwm
                int pwm = Utils.calculateLevelByElectricity (PowerCalicoeff, power);
                Utils.log ("PWM-coeff=" + string.Join (",", PowerCalicoeff) + ", level="+ pwm);
                cmdRespone[1] = 6;
                cmdRespone[2] = Convert.ToByte (pwm / 256);
                cmdRespone[3] = Convert.ToByte (pwm % 256);
            }
            else if (firmwareVersions[0] >= 251 && firmwareVersions[1] >= 156) {
                cmdRespone[1] = 1;
                cmdRespone[2] = Convert.ToByte (power / 256);
                cmdRespone[3] = Convert.ToByte (power % 256);
            } else {
                double[] PowerCalicoeff = getPowerCalicoeff ();

                // 计算pwm
                int pwm = Utils.calculateLevelByElectricity (PowerCalicoeff, power);

                // Splits the level across two bytes: the high bits go in the first byte and the
                // low four bits in the upper half of the second. For example, 1443 (0x5A3) gives
                // 0x5A and 0x30. The resize then drops the unused fourth byte.
                cmdRespone[1] = (byte) (pwm >> 4);
                cmdRespone[2] = (byte) (pwm << 4);
                Array.Resize (ref cmdRespone, 3);
            }
            return cmd.EP1Write (cmdRespone, true);
        }

        /// <summary>
        ///     设置pwm，laser enable true
        /// </summary>
        /// <param name="number"> [0 ~ 4800] </param>
        public override bool setLaserPWM (int number) {
            if (number < 0) {
                number = 0;
            }
            if (number > 4800) {
                number = 4800;
            }
            byte[] cmdRespone = new byte[4];
            cmdRespone[0] = 4;

            cmdRespone[1] = 6;

            cmdRespone[2] = Convert.ToByte (number / 256);
            cmdRespone[3] = Convert.ToByte (number % 256);
            return cmd.EP1Write (cmdRespone, true);
        }

        /// <summary>
        /// Same clamping and byte layout as setLaserPWM, but with sub-code 5.
        /// </summary>
        public override bool setLaserPWMCorrect (int number) {
            if (number < 0) {
                number = 0;
            }
            if (number > 4800) {
                number = 4800;
            }
            byte[] cmdRespone = new byte[4];
            cmdRespone[0] = 4;

            cmdRespone[1] = 5; //LPWMC

            cmdRespone[2] = Convert.ToByte (number / 256);
            cmdRespone[3] = Convert.ToByte (number % 256);

            return cmd.EP1Write (cmdRespone, true);
        }

        /// <summary>
        /// Clamps the period to 0–10000 and sends it big-endian with sub-code 3; for example, 10000
        /// becomes 39 and 16.
        /// </summary>
        public override bool setLaserPeriod (int Period) {
            if (Period < 0) {
                Period = 0;
            } else if (Period > 10000) {
                Period = 10000;
            }
            byte[] cmdRespone = new byte[4];
            cmdRespone[0] = 4;

            cmdRespone[1] = 3;

            cmdRespone[2] = Convert.ToByte (Period / 256);
            cmdRespone[3] = Convert.ToByte (Period % 256);
            return cmd.EP1Write (cmdRespone, true);
        }

        /// <summary>
        /// Stores the requested time and sends it multiplied by integrationRatio as a 4-byte
        /// big-endian count. Times below minIntegrationTime are raised to it, and no upper limit is
        /// applied. For example, 100 with a ratio of 1000 gives 100000, which is sent as 0, 1, 134
        /// and 160.
        /// </summary>
        public override bool setIntegrationTime (double time) {
            if (time < minIntegrationTime) {
                time = minIntegrationTime;
            }

            integrationTime = time;
            Console.WriteLine ("time =" + time + ", integrationRatio=" + integrationRatio);
            int TintNew = Convert.ToInt32 (time * integrationRatio);
            byte[] cmdRespone = new byte[5];
            cmdRespone[0] = 2;

            cmdRespone[1] = Convert.ToByte ((TintNew / 256 / 256 / 256) % 256); //高位
            cmdRespone[2] = Convert.ToByte ((TintNew / 256 / 256) % 256);
            cmdRespone[3] = Convert.ToByte ((TintNew / 256) % 256);
            cmdRespone[4] = Convert.ToByte (TintNew % 256); //低位

            return cmd.EP1Write (cmdRespone, true);
        }

        /// <summary>
        /// Same encoding as setIntegrationTime, minus the console log. It passes false as
        /// EP1Write's second argument, as getSingleSpectrumRaw also does, and only getResetSpectrum
        /// calls it.
        /// </summary>
        private bool setIntegrationTimeNoSleep (double time) {
            if (time < minIntegrationTime) {
                time = minIntegrationTime;
            }

            integrationTime = time;
            int TintNew = Convert.ToInt32 (time * integrationRatio);
            byte[] cmdRespone = new byte[5];
            cmdRespone[0] = 2;

            cmdRespone[1] = Convert.ToByte ((TintNew / 256 / 256 / 256) % 256); //高位
            cmdRespone[2] = Convert.ToByte ((TintNew / 256 / 256) % 256);
            cmdRespone[3] = Convert.ToByte ((TintNew / 256) % 256);
            cmdRespone[4] = Convert.ToByte (TintNew % 256); //低位

            return cmd.EP1Write (cmdRespone, false);
        }

        /// <summary>
        /// Vendor IN request 211. The first four bytes are read as a big-endian count and divided
        /// by integrationRatio, which undoes the setter's scaling: bytes 0, 1, 134, 160 with a
        /// ratio of 1000 give 100. The result also updates the cached integrationTime. It returns
        /// -1 when the transfer yields null.
        /// </summary>
        public override double getIntegrationTime () {
            LibUsbDotNet.Main.UsbSetupPacket packet = new LibUsbDotNet.Main.UsbSetupPacket ();
            packet.RequestType = (byte) (LibUsbDotNet.Main.UsbCtrlFlags.Direction_In | LibUsbDotNet.Main.UsbCtrlFlags.RequestType_Vendor | LibUsbDotNet.Main.UsbCtrlFlags.Recipient_Device);
            packet.Request = 211;
            packet.Length = 2;
            packet.Index = 0;
            packet.Value = 0;
            int len = 10;
            byte[] respons = cmd.GetEP0Data (packet, len);
            if (respons != null) {
                int inttime = ((respons[0] & 0xff) << 24) | ((respons[1] & 0xff) << 16) | ((respons[2] & 0xff) << 8) | (respons[3] & 0xff);
                integrationTime = inttime / integrationRatio;
                return integrationTime;
            } else {
                return -1;
            }
        }

        /// <summary>
        /// Command 9 starts the transfer, and the pixel bytes are then read from EP2 in one read of
        /// the given length. It returns null when the command write fails.
        /// </summary>
        private byte[] getSingleSpectrumRaw (int length) {
            byte[] cmdRespone = new byte[1];
            cmdRespone[0] = 9;
            if (!cmd.EP1Write (cmdRespone, false)) {
                return null;
            } else {
                return cmd.EP2Read (length);
            }
        }

        /// <summary>
        /// Evaluates the wavelength calibration polynomial once per pixel index and caches the
        /// array. A non-empty cache is returned directly. It returns null when the coefficients
        /// cannot be read or Utils.checkCoeffs rejects them. Both calibration setters clear this
        /// cache and rebuild it.
        /// </summary>
        public override double[] getWavelengths () {
            if (waveLength != null && waveLength.Length != 0) {
                return waveLength;
            } else {
                double[] xData = getWavelengthCalicoeff ();
                if (xData == null || !Utils.checkCoeffs(xData)) {
                    return null;
                } else {
                    int yDataLen = getNumberOfPixels ();
                    double[] result = new double[yDataLen];
                    for (int i = 0; i < yDataLen; i++) {
                        result[i] = Utils.getWavelengthFromWavelengthCaliCoeff (i, xData);
                    }
                    waveLength = result;
                    return result;
                }
            }
        }

        /// <summary>
        /// Valid YJ coefficients take priority: they are evaluated per pixel directly and rounded
        /// to two decimals. Otherwise each wavelength is converted to a Raman shift of
        /// 1e7/excitation minus 1e7/λ. For example, with 785 and 850 this gives 12738.85 − 11764.71
        /// ≈ 974.15. Pixels with zero wavelength stay 0. Either result is cached until a setter
        /// clears it.
        /// </summary>
        public override double[] getWavenumbers () {
            if (waveNumber != null) {
                return waveNumber;
            } else {
                if (YJCalicoeff != null && Utils.checkCoeffs(YJCalicoeff)) {
                    // 波数，保留两位小数
                    int yDataLen = getNumberOfPixels ();
                    double[] result = new double[yDataLen];
                    for (int i = 0; i < yDataLen; i++) {
                        double wavelength = Utils.getWavelengthFromWavelengthCaliCoeff (i, YJCalicoeff);
                        result[i] = Math.Round (wavelength * 100.0) / 100.0;
                    }
                    waveNumber = result;
                    return result;
                } else {
                    double[] xData = getWavelengths ();
                    if (xData == null) {
                        return null;
                    }
                    double[] returnValue = new double[xData.Length];
                    // A zero excitation wavelength is replaced with the inherited default so the
                    // division cannot be by zero.
                    if (excitedWaveLength == 0) {
                        excitedWaveLength = EXCITED_WAVELENGTH;
                    }
                    for (int i = 0; i < xData.Length; i++) {
                        returnValue[i] = xData[i] == 0 ? 0 : Math.Round ((10000000.0 / excitedWaveLength - 10000000.0 / xData[i]) * 100.0) / 100.0;
                    }
                    waveNumber = returnValue;
                    return returnValue;
                }
            }
        }

        /// <summary>
        /// While getSpectrum runs, this returns the poll result it last cached instead of sending a
        /// new control request. Otherwise it polls the device.
        /// </summary>
        public override bool checkReadyForSpectrum () {
            if (isDetecting) {
                return checkReady;
            } else {
                return SpectrumReadyToReadCheck();
            }
        }

        /// <summary>
        /// Vendor IN request 221 with a one-byte reply. Ready means that byte is 0x11; a null reply
        /// counts as not ready. Every call overwrites checkReady.
        /// </summary>
        private bool SpectrumReadyToReadCheck () {
            LibUsbDotNet.Main.UsbSetupPacket packet = new LibUsbDotNet.Main.UsbSetupPacket ();
            packet.RequestType = (byte) (LibUsbDotNet.Main.UsbCtrlFlags.Direction_In | LibUsbDotNet.Main.UsbCtrlFlags.RequestType_Vendor | LibUsbDotNet.Main.UsbCtrlFlags.Recipient_Device);
            packet.Request = 221;
            packet.Length = 2;
            packet.Index = 0;
            packet.Value = 0;
            int len = 1;
            byte[] respons = cmd.GetEP0Data (packet, len);

            checkReady = respons != null && respons[0] == 0x11;
            return checkReady;
        }

        /// <summary>
        /// Acquires one frame. It first busy-polls the device until it reports ready; only a
        /// stopSpectrumFlag raised during that loop ends the wait, with null. Each pixel is two
        /// little-endian bytes; for example, 0x34, 0x12 gives 52 + 256 × 18 = 4660. Some
        /// serial-number families swap neighbouring pixels or reverse the array. Nonlinear
        /// correction is applied last, when coefficients are cached.
        /// </summary>
        private double[] getSingleSpectrum () {
            // The stop flag is cleared on entry, so a stop request made before this call has no
            // effect on it.
            stopSpectrumFlag = false;
            spectrumvalid_flag = false;
            int pixelSize = getNumberOfPixels ();
            while (!SpectrumReadyToReadCheck ()) {
                if (stopSpectrumFlag) {
                    stopSpectrumFlag = false;
                    return null;
                }
            }
            double[] returnValue = new double[pixelSize];
            // The raw read size is 4096 bytes for up to 2048 pixels and 8192 bytes above that.
            // Serials containing "HINN" or "HIN2" read exactly two bytes per pixel instead.
            int readLenth = pixelSize <= 2048 ? 4096 : 8192; // 读取长度
            if (serialNumber.Contains ("HINN") || serialNumber.Contains ("HIN2")) {
                readLenth = pixelSize * 2;
            }
            byte[] spectrumData = getSingleSpectrumRaw (readLenth); //读取光谱数据
            if (spectrumData == null) {
                return null;
            }
            // For these serials each pair of pixels arrives swapped, so pixel i takes the value
            // sent for i+1 and the reverse. With an odd pixel count, the last pixel has no partner
            // and is decoded in place.
            if (serialNumber.Contains ("BAAP") || serialNumber.Contains ("HINN")) { // 双数据翻转
                for (int i = 0; i < pixelSize; i = i + 2) {
                    if (i + 1 < pixelSize) {
                        int odd = i + 1;
                        returnValue[i] = (Convert.ToDouble (spectrumData[2 * odd]) + Convert.ToDouble (256 * spectrumData[2 * odd + 1]));
                        returnValue[odd] = (Convert.ToDouble (spectrumData[2 * i]) + Convert.ToDouble (256 * spectrumData[2 * i + 1]));
                    } else {
                        returnValue[i] = (Convert.ToDouble (spectrumData[2 * i]) + Convert.ToDouble (256 * spectrumData[2 * i + 1]));
                    }
                    // In this branch only even indices are checked, so a frame whose nonzero
                    // values are all at odd positions leaves the flag false.
                    if (returnValue[i] != 0) {
                        spectrumvalid_flag = true;
                    }
                }
            } else {
                for (int i = 0; i < pixelSize; i++) {
                    returnValue[i] = (Convert.ToDouble (spectrumData[2 * i]) + Convert.ToDouble (256 * spectrumData[2 * i + 1]));
                    if (returnValue[i] != 0) { //唤醒成功
                        spectrumvalid_flag = true;
                    }
                }
            }
            // Reversal runs after the pair swap, so "BAAP" and "HINN" serials get both transforms.
            if (serialNumber.Contains ("HINA") || serialNumber.Contains ("BAAP") || serialNumber.Contains ("HINN")) { //HINA反转
                Array.Reverse (returnValue);
            }
            // MathWrapper.iNLCorrect receives the array itself and its return value is not used.
            if (NonlinearCoeff != null) {
                MathWrapper.iNLCorrect (returnValue, NonlinearCoeff);
            }
            return returnValue;
        }

        /// <summary>
        ///     开始光谱侦听，多次开始只需要一次停止，在停止前都可用监听
        /// </summary>
        /// <param name="ls"></param>
        public override void startListenSpectrum (DeviceWrapper.ListenSpectrum ls) {
            listenSpectrums.Add (ls);
            spectrumHandlerStop = false;
            if (spectrumHandler == null || !spectrumHandler.IsAlive) {
                spectrumHandler = new Thread (Handler);
                spectrumHandler.IsBackground = true;
                spectrumHandler.Start ();
            }
        }

        /// <summary>
        ///     停止光谱侦听
        /// </summary>
        /// <param name="ls"></param>
        public override void stopListenSpectrum (DeviceWrapper.ListenSpectrum ls) {
            listenSpectrums.Remove (ls);
            Utils.log ("listenSpectrums.Count = " + listenSpectrums.Count + "");
            if (listenSpectrums.Count == 0) {
                spectrumHandlerStop = true;
                if (spectrumHandler != null) {
                    spectrumHandler.Abort ();
                }
            }
        }

        /// <summary>
        /// Loops until the stop flag is set: it acquires a spectrum and passes the same array,
        /// including a null result, to each current listener in order.
        /// </summary>
        private void Handler () {
            while (!spectrumHandlerStop) {
                double[] spectrumResult = getSpectrum ();
                foreach (DeviceWrapper.ListenSpectrum ls in listenSpectrums) {
                    ls.OnListenSpectrum (spectrumResult);
                }
            }
        }

        /// <summary>
        /// Marks acquisition as running, then takes one frame or averages Averagetimes frames. Any
        /// null frame during averaging ends the call with null. Each pixel is summed as value/count
        /// and rounded to four decimals; for example, 10, 11 and 13 over three frames give 11.3333.
        /// Bad points are loaded on first use, removed, and the result is smoothed with
        /// BoxcarWidth.
        /// </summary>
        public override double[] getSpectrum () {
            isDetecting = true;
            int pixelsSize = getNumberOfPixels ();
            List<double[]> source = new List<double[]> ();
            double[] results;
            if (Averagetimes <= 1) { // 不需要平均
                results = getSingleSpectrum ();
            } else {
                source.Clear ();
                while (source.Count < Averagetimes) {
                    double[] tempData = getSingleSpectrum ();
                    if (tempData == null) {
                        isDetecting = false;
                        return null;
                    }
                    source.Add (tempData);
                }
                double[] spectrumdata = new double[pixelsSize];
                // Validity is recomputed from the averaged values, which replaces whatever the
                // individual frames set.
                spectrumvalid_flag = false;
                for (int i = 0; i < pixelsSize; i++) {
                    for (int j = 0; j < source.Count; j++) {
                        spectrumdata[i] += source[j][i] / source.Count;
                        if (spectrumdata[i] != 0) {
                            spectrumvalid_flag = true;
                        }
                    }
                    spectrumdata[i] = Math.Round (spectrumdata[i], 4);
                }
                results = spectrumdata;
            }
            // 消除坏点
            if (Badpoint == null) {
                Badpoint = getBadPoint ();
            }
            Utils.removeBadPoint (results, Badpoint);
            isDetecting = false;
            return Utils.smoothWithBoxer (results, BoxcarWidth);
        }

        /// <summary>
        /// Sends the cached integration time again through the variant that passes false to
        /// EP1Write, then acquires normally.
        /// </summary>
        public override double[] getResetSpectrum () {
            setIntegrationTimeNoSleep (integrationTime);
            return getSpectrum ();
        }

        public override bool isSpectrumValid () {
            return spectrumvalid_flag;
        }

        /// <summary>
        /// Writes the text with sub-code 0x11, which is 17, the same sub-code getFirmwareVersion
        /// queries. On success the cached string is replaced, but firmwareVersions keeps the
        /// numbers parsed at construction, so protocol choices do not change.
        /// </summary>
        public override bool setFirmwareVersion (string FirmwareVersion) {
            int i = 0;
            byte[] cmdRespone = new byte[18];
            cmdRespone[0] = 6;
            cmdRespone[1] = 0x11;
            byte[] firmware;
            int count = FirmwareVersion.Length;
            firmware = System.Text.Encoding.ASCII.GetBytes (FirmwareVersion);
            for (i = 0; i < count; i++) {
                cmdRespone[i + 2] = firmware[i];
            }
            i += 2;
            for (; i < 18; i++) {
                cmdRespone[i] = 0;
            }
            if (cmd.EP1Write (cmdRespone, true)) {
                firmwareVersion = FirmwareVersion;
                return true;
            } else {
                return false;
            }
        }

        public override double[] getWavelengthCalicoeff () {
            if (WavelengthCalicoeff != null) {
                return WavelengthCalicoeff;
            } else {
                string[] returnValue = new string[4];
                byte[] cmdRespone = new byte[2];
                cmdRespone[0] = 5; //命令码
                cmdRespone[1] = 1;
                if (!cmd.EP1Write (cmdRespone, true)) {
                    return null;
                } else {
                    returnValue[0] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                    cmdRespone[0] = 5; //命令码
                    cmdRespone[1] = 2;
                    if (!cmd.EP1Write (cmdRespone, true)) {
                        return null;
                    } else {
                        returnValue[1] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                        cmdRespone[0] = 5; //命令码
                        cmdRespone[1] = 3;
                        if (!cmd.EP1Write (cmdRespone, true)) {
                            return null;
                        } else {
                            returnValue[2] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                            cmdRespone[0] = 5; //命令码
                            cmdRespone[1] = 4;
                            if (!cmd.EP1Write (cmdRespone, true)) {
                                return null;
                            } else {
                                returnValue[3] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                                try {
                                    Utils.log ("WavelengthCalicoeff=" + String.Join(",", returnValue));
                                    double[] result = new double[returnValue.Length];
                                    for (int i = 0; i < returnValue.Length; i++) {
                                        if (returnValue[i] == null) {
                                            return null;
                                        }
                                        result[i] = Convert.ToDouble (returnValue[i]);
                                    }
                                    WavelengthCalicoeff = result;
                                    return WavelengthCalicoeff;
                                } catch {
                                    return null;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as the wavelength coefficients, but with five values from sub-codes 27 to
        /// 31. It also rejects a set with more than one zero: for example, 1, 0, 2, 3, 4 is
        /// accepted, while 1, 0, 0, 3, 4 returns null and is not cached.
        /// </summary>
        public override double[] getYJCalicoeff () {
            if (YJCalicoeff != null) {
                return YJCalicoeff;
            } else {
                int lenCoeffi = 5;
                string[] returnValue = new string[lenCoeffi];
                byte[] cmdRespone = new byte[2];
                cmdRespone[0] = 5; //命令码
                cmdRespone[1] = 27;
                if (!cmd.EP1Write (cmdRespone, true)) {
                    return null;
                } else {
                    returnValue[0] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                    cmdRespone[0] = 5; //命令码
                    cmdRespone[1] = 28;
                    if (!cmd.EP1Write (cmdRespone, true)) {
                        return null;
                    } else {
                        returnValue[1] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                        cmdRespone[0] = 5; //命令码
                        cmdRespone[1] = 29;
                        if (!cmd.EP1Write (cmdRespone, true)) {
                            return null;
                        } else {
                            returnValue[2] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                            cmdRespone[0] = 5; //命令码
                            cmdRespone[1] = 30;
                            if (!cmd.EP1Write (cmdRespone, true)) {
                                return null;
                            } else {
                                returnValue[3] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                                cmdRespone[0] = 5; //命令码
                                cmdRespone[1] = 31;
                                if (!cmd.EP1Write (cmdRespone, true)) {
                                    return null;
                                } else {
                                    returnValue[4] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                                    try {
                                        Utils.log ("YJCalicoeff=" + String.Join(",", returnValue));
                                        double[] result = new double[lenCoeffi];
                                        int countZero = 0;
                                        for (int i = 0; i < returnValue.Length; i++) {
                                            if (returnValue[i] == null) {
                                                return null;
                                            }
                                            result[i] = Convert.ToDouble (returnValue[i]);
                                            if (result[i] == 0) {
                                                countZero++;
                                            }
                                        }
                                        if (countZero > 1) {
                                            return null;
                                        }
                                        YJCalicoeff = result;
                                        return YJCalicoeff;
                                    } catch {
                                        return null;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Eight coefficients from sub-codes 6 to 13, read and cached in the same way.
        /// getSingleSpectrum applies this cache to every frame, so whatever is cached here shapes
        /// all later spectra.
        /// </summary>
        public override double[] getNonLinearCalicoeff () {
            if (NonlinearCoeff != null) {
                Utils.log ("NonLinearCalicoeff=" +  string.Join(",", NonlinearCoeff));
                return NonlinearCoeff;
            } else {
                string[] returnValue = new string[8];
                byte[] cmdRespone = new byte[2];
                cmdRespone[0] = 5; //命令码
                cmdRespone[1] = 6;
                if (!cmd.EP1Write (cmdRespone, true)) {
                    return null;
                } else {
                    returnValue[0] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                    cmdRespone[0] = 5; //命令码
                    cmdRespone[1] = 7;
                    if (!cmd.EP1Write (cmdRespone, true)) {
                        return null;
                    } else {
                        returnValue[1] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                        cmdRespone[0] = 5; //命令码
                        cmdRespone[1] = 8;
                        if (!cmd.EP1Write (cmdRespone, true)) {
                            return null;
                        } else {
                            returnValue[2] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                            cmdRespone[0] = 5; //命令码
                            cmdRespone[1] = 9;
                            if (!cmd.EP1Write (cmdRespone, true)) {
                                return null;
                            } else {
                                returnValue[3] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                                cmdRespone[0] = 5;
                                cmdRespone[1] = 10;
                                if (!cmd.EP1Write (cmdRespone, true)) {
                                    return null;
                                } else {
                                    returnValue[4] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                                    cmdRespone[0] = 5;
                                    cmdRespone[1] = 11;
                                    if (!cmd.EP1Write (cmdRespone, true)) {
                                        return null;
                                    } else {
                                        returnValue[5] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                                        cmdRespone[0] = 5;
                                        cmdRespone[1] = 12;
                                        if (!cmd.EP1Write (cmdRespone, true)) {
                                            return null;
                                        } else {
                                            returnValue[6] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                                            cmdRespone[0] = 5;
                                            cmdRespone[1] = 13;
                                            if (!cmd.EP1Write (cmdRespone, true)) {
                                                return null;
                                            } else {
                                                returnValue[7] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                                                try {
                                                    Utils.log ("NonLinearCalicoeff=" + String.Join(",", returnValue));
                                                    double[] result = new double[8];
                                                    for (int i = 0; i < returnValue.Length; i++) {
                                                        if (returnValue[i] == null) {
                                                            return null;
                                                        }
                                                        result[i] = Convert.ToDouble (returnValue[i]);
                                                    }
                                                    NonlinearCoeff = result;
                                                    return NonlinearCoeff;
                                                } catch {
                                                    return null;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Six coefficients from sub-codes 21 to 26, read and cached in the same way as the other
        /// tables.
        /// </summary>
        public override double[] getYCaliCoeff () {
            if (YCalicoeff != null) {
                return YCalicoeff;
            } else {
                string[] returnValue = new string[6];
                byte[] cmdRespone = new byte[2];
                cmdRespone[0] = 5; //命令码
                cmdRespone[1] = 21;
                if (!cmd.EP1Write (cmdRespone, true)) {
                    return null;
                } else {
                    returnValue[0] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                    cmdRespone[0] = 5; //命令码
                    cmdRespone[1] = 22;
                    if (!cmd.EP1Write (cmdRespone, true)) {
                        return null;
                    } else {
                        returnValue[1] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                        cmdRespone[0] = 5; //命令码
                        cmdRespone[1] = 23;
                        if (!cmd.EP1Write (cmdRespone, true)) {
                            return null;
                        } else {
                            returnValue[2] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                            cmdRespone[0] = 5; //命令码
                            cmdRespone[1] = 24;
                            if (!cmd.EP1Write (cmdRespone, true)) {
                                return null;
                            } else {
                                returnValue[3] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                                cmdRespone[0] = 5;
                                cmdRespone[1] = 25;
                                if (!cmd.EP1Write (cmdRespone, true)) {
                                    return null;
                                } else {
                                    returnValue[4] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                                    cmdRespone[0] = 5;
                                    cmdRespone[1] = 26;
                                    if (!cmd.EP1Write (cmdRespone, true)) {
                                        return null;
                                    } else {
                                        returnValue[5] = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                                        try {
                                            Utils.log ("YCalicoeff==" + String.Join(",", returnValue));
                                            double[] result = new double[6];
                                            for (int i = 0; i < returnValue.Length; i++) {
                                                if (returnValue[i] == null) {
                                                    return null;
                                                }
                                                result[i] = Convert.ToDouble (returnValue[i]);
                                            }
                                            YCalicoeff = result;
                                            return YCalicoeff;
                                        } catch {
                                            return null;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the slit text with sub-code 16, the code getSlit queries, and caches it only when
        /// the write succeeds. The text must fit in the 16 payload bytes.
        /// </summary>
        public override bool setSlit (string slit) {
            int i = 0;
            byte[] cmdRespone = new byte[18];
            cmdRespone[0] = 6;
            cmdRespone[1] = 16;
            byte[] slitbyte;
            int count = slit.Length;
            slitbyte = System.Text.Encoding.ASCII.GetBytes (slit);
            for (i = 0; i < count; i++) {
                cmdRespone[i + 2] = slitbyte[i];
            }
            i += 2;
            for (; i < 18; i++) {
                cmdRespone[i] = 0;
            }
            if (cmd.EP1Write (cmdRespone, true)) {
                this.slit = slit;
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Writes the wavelength as ASCII text under sub-code 5; setExcitedWaveLength uses the same
        /// sub-code but sends two binary bytes. After a successful write the text is converted to
        /// an integer and the wavenumber cache is cleared. Zero falls back to the inherited
        /// default. Text containing '*' is refused before sending.
        /// </summary>
        public override bool setLaserWavelength (string Laserwavelength) {
            if (Laserwavelength == null || Laserwavelength.Contains ('*')) {
                return false;
            }
            int i = 0;
            byte[] cmdRespone = new byte[18];
            cmdRespone[0] = 6;
            cmdRespone[1] = 5;
            byte[] Laserwavelengthbyte;
            Laserwavelengthbyte = System.Text.Encoding.ASCII.GetBytes (Laserwavelength);
            int count = Laserwavelength.Length;
            for (i = 0; i < count; i++) {
                cmdRespone[i + 2] = Laserwavelengthbyte[i];
            }
            i += 2;
            for (; i < 18; i++) {
                cmdRespone[i] = 0;
            }
            if (cmd.EP1Write (cmdRespone, true)) {
                excitedWaveLength = Convert.ToInt32 (Laserwavelength);
                waveNumber = null;
                if (excitedWaveLength == 0) {
                    excitedWaveLength = EXCITED_WAVELENGTH;
                }
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Queries sub-code 5 and parses the ASCII answer, keeping only the part before the first
        /// comma; for example, "785,0" gives 785. A zero answer makes excitedWaveLength the default
        /// while 0 itself is returned. A failed write or a parse error returns the current value
        /// unchanged.
        /// </summary>
        public override int getLaserWavelength () {
            byte[] cmdRespone = new byte[2];
            cmdRespone[0] = 5; //命令码
            cmdRespone[1] = 5;
            if (!cmd.EP1Write (cmdRespone, true)) {
                return excitedWaveLength;
            } else {
                string wavelength = System.Text.Encoding.ASCII.GetString (cmd.EP1Read ());
                int result = excitedWaveLength;
                try {
                    if (wavelength.Contains (',')) {
                        result = int.Parse (wavelength.Split (',') [0]);
                    } else {
                        result = int.Parse (wavelength);
                    }
                    excitedWaveLength = result == 0?EXCITED_WAVELENGTH:result;
                    return result;
                } catch {}
                return result;
            }
        }

        /// <summary>
        /// Sends each entry with its own sub-code, starting at 6 for the first entry. Blank, null
        /// or '*' entries are skipped, but the sub-code still advances, so each position keeps its
        /// slot: "1.2", "*", "3.4" writes sub-codes 6 and 8. The cache is updated only when the
        /// number of successful writes equals the array length, so any skipped entry makes the call
        /// return false.
        /// </summary>
        public override bool setNonLinearCalicoeff (string[] NonLinearCalicoeff) {
            int returnValue = 0;
            byte[] cmdRespone = new byte[18];
            byte[] databyte;
            cmdRespone[0] = 6; //命令码
            cmdRespone[1] = 6;
            for (int j = 0; j < NonLinearCalicoeff.Length; j++) {
                if (NonLinearCalicoeff[j] == null || NonLinearCalicoeff[j].Length == 0 || NonLinearCalicoeff[j].Contains ('*')) {
                    cmdRespone[1]++;
                    continue;
                }
                int i = 0;
                databyte = System.Text.Encoding.ASCII.GetBytes (Utils.formatLength (NonLinearCalicoeff[j]));
                int count = databyte.Length;
                for (i = 0; i < count; i++) {
                    cmdRespone[i + 2] = databyte[i];
                }
                i += 2;
                for (; i < 18; i++) {
                    cmdRespone[i] = 0;
                }
                if (cmd.EP1Write (cmdRespone, true)) {
                    returnValue++;
                }
                cmdRespone[1]++;
            }
            if (returnValue == NonLinearCalicoeff.Length) {
                if (NonlinearCoeff == null) {
                    // An existing cache is overwritten in place, index by index, without being
                    // resized. A new one is sized to the number of entries written.
                    NonlinearCoeff = new double[returnValue];
                }
                for (int i = 0; i < returnValue; i++) {
                    NonlinearCoeff[i] = double.Parse (NonLinearCalicoeff[i]);
                }

                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Same slot-per-position scheme as the nonlinear setter, starting at sub-code 21. Unlike
        /// the wavelength setters, a success here does not clear or recompute the wavelength or
        /// wavenumber arrays.
        /// </summary>
        public override bool setYCaliCoeff (string[] YCaliCoeff) {
            int returnValue = 0;
            byte[] cmdRespone = new byte[18];
            byte[] databyte;
            Utils.log ("YCalicoeff===" + string.Join(",", YCaliCoeff));
            cmdRespone[0] = 6; //命令码
            cmdRespone[1] = 21;
            for (int j = 0; j < YCaliCoeff.Length; j++) {
                if (YCaliCoeff[j] == null || YCaliCoeff[j].Length == 0 || YCaliCoeff[j].Contains ('*')) {
                    cmdRespone[1]++;
                    continue;
                }
                int i = 0;
                databyte = System.Text.Encoding.ASCII.GetBytes (Utils.formatLength (YCaliCoeff[j]));
                int count = databyte.Length;
                for (i = 0; i < count; i++) {
                    cmdRespone[i + 2] = databyte[i];
                }
                i += 2;
                for (; i < 18; i++) {
                    cmdRespone[i] = 0;
                }
                if (cmd.EP1Write (cmdRespone, true)) {
                    returnValue++;
                }
                cmdRespone[1]++;
                Utils.log ("YCalicoeff=order==" + cmdRespone[1]);
            }
            if (returnValue == YCaliCoeff.Length) {
                if (YCalicoeff == null) {
                    YCalicoeff = new double[returnValue];
                }
                for (int i = 0; i < returnValue; i++) {
                    YCalicoeff[i] = double.Parse (YCaliCoeff[i]);
                }

                Utils.log ("YCalicoeff===" + string.Join(",", YCalicoeff));
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Same slot-per-position scheme starting at sub-code 1. After all writes succeed it
        /// updates the coefficient cache, clears the wavelength and wavenumber arrays and rebuilds
        /// both immediately. Because YJ coefficients take priority in getWavenumbers, the
        /// wavenumbers change only when no valid YJ set is cached.
        /// </summary>
        public override bool setWavelengthCalicoeff (string[] WavelengthCalicoeff) {
            int returnValue = 0;
            byte[] cmdRespone = new byte[18];
            byte[] databyte;
            cmdRespone[0] = 6; //命令码
            cmdRespone[1] = 1;
            for (int j = 0; j < WavelengthCalicoeff.Length; j++) {
                if (WavelengthCalicoeff[j] == null || WavelengthCalicoeff[j].Length == 0 || WavelengthCalicoeff[j].Contains ('*')) {
                    cmdRespone[1]++;
                    continue;
                }
                int i = 0;
                databyte = System.Text.Encoding.ASCII.GetBytes (Utils.formatLength (WavelengthCalicoeff[j]));
                int count = databyte.Length;
                for (i = 0; i < count; i++) {
                    cmdRespone[i + 2] = databyte[i];
                }
                i += 2;
                for (; i < 18; i++) {
                    cmdRespone[i] = 0;
                }
                if (cmd.EP1Write (cmdRespone, true)) {
                    returnValue++;
                }
                cmdRespone[1]++;
            }
            if (returnValue == WavelengthCalicoeff.Length) {
                if (this.WavelengthCalicoeff == null) {
                    this.WavelengthCalicoeff = new double[returnValue];
                }
                for (int i = 0; i < returnValue; i++) {
                    this.WavelengthCalicoeff[i] = double.Parse (WavelengthCalicoeff[i]);
                }
                waveLength = null;
                waveNumber = null;
                getWavelengths ();
                getWavenumbers ();
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Same scheme starting at sub-code 27. A new cache always has five slots whatever the
        /// input length. Wavelengths and wavenumbers are then cleared and rebuilt, so the new YJ
        /// values take effect at once when Utils.checkCoeffs accepts them.
        /// </summary>
        public override bool setYJCalicoeff (string[] yjCoeff) {
            int returnValue = 0;
            byte[] cmdRespone = new byte[18];
            byte[] databyte;
            cmdRespone[0] = 6;
            cmdRespone[1] = 27;
            Utils.log ("setYJCalicoeff = " + string.Join(",", yjCoeff));
            for (int j = 0; j < yjCoeff.Length; j++) {
                if (yjCoeff[j] == null || yjCoeff[j].Length == 0 || yjCoeff[j].Contains ('*')) {
                    cmdRespone[1]++;
                    continue;
                }
                int i = 0;
                databyte = System.Text.Encoding.ASCII.GetBytes (Utils.formatLength (yjCoeff[j]));
                int count = databyte.Length;
                for (i = 0; i < count; i++) {
                    cmdRespone[i + 2] = databyte[i];
                }
                i += 2;
                for (; i < 18; i++) {
                    cmdRespone[i] = 0;
                }
                if (cmd.EP1Write (cmdRespone, true)) {
                    returnValue++;
                }
                cmdRespone[1]++;
            }
            Utils.log ("setYJCalicoeff = "+ returnValue);
            if (returnValue == yjCoeff.Length) {
                if (YJCalicoeff == null) {
                    YJCalicoeff = new double[5];
                }
                for (int i = 0; i < returnValue; i++) {
                    YJCalicoeff[i] = double.Parse (yjCoeff[i]);
                }
                waveLength = null;
                waveNumber = null;
                getWavelengths ();
                getWavenumbers ();
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Sends the order formatted by Utils.formatLength under sub-code 14, the code
        /// getNonlinearOrder reads back. Nothing is cached locally.
        /// </summary>
        public override bool setNonlinearOrder (string NonlinearOrder) {
            int i = 0;
            byte[] cmdRespone = new byte[18];
            cmdRespone[0] = 6;
            cmdRespone[1] = 14;
            byte[] NonlinearOrderByte;
            NonlinearOrderByte = System.Text.Encoding.ASCII.GetBytes (Utils.formatLength (NonlinearOrder));
            int count = NonlinearOrderByte.Length;
            for (i = 0; i < count; i++) {
                cmdRespone[i + 2] = NonlinearOrderByte[i];
            }
            i += 2;
            for (; i < 18; i++) {
                cmdRespone[i] = 0;
            }
            if (cmd.EP1Write (cmdRespone, true)) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Writes the text under sub-code 18, the same code getBadPoint reads, with "0" first
        /// expanded to "0000". After a successful write the text is split into 4-character groups,
        /// with a short last group, and parsed the same way as the reader does; for example,
        /// "00120345" gives 12 and 345. The parsed list replaces the cache used by getSpectrum.
        /// </summary>
        public override bool setBadPoint (string BadPoint) {
            if ("0".Equals (BadPoint)) {
                BadPoint = "0000";
            }
            int i = 0;
            byte[] cmdRespone = new byte[18];
            cmdRespone[0] = 6; //命令码
            cmdRespone[1] = 18;
            byte[] BadPointByte;

            BadPointByte = System.Text.Encoding.ASCII.GetBytes (BadPoint);
            int count = BadPointByte.Length;
            for (i = 0; i < count; i++) {
                cmdRespone[i + 2] = BadPointByte[i];
            }

            i += 2;
            for (; i < 18; i++) {
                cmdRespone[i] = 0;
            }
            if (cmd.EP1Write (cmdRespone, true)) {
                int size = (int) Math.Ceiling (BadPoint.Length / 4.0);
                int[] newBadpoint = new int[size];
                for (i = 0; i < size; i++) {
                    string subString = "";
                    if (BadPoint.Length < i * 4 + 4) {
                        subString = BadPoint.Substring (i * 4, BadPoint.Length % 4);
                    } else {
                        subString = BadPoint.Substring (i * 4, 4);
                    }
                    newBadpoint[i] = int.Parse (subString);
                }
                Badpoint = newBadpoint;
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Writes the power-coefficient text under sub-code 15. "0" is first expanded to the
        /// all-zero form of whichever layout firmwareVersions selects. After the write, the cache
        /// is updated only when the text has the matching shape: 16 characters in 4-digit groups,
        /// or "A0" plus 2-digit groups. Otherwise the previous cache remains.
        /// </summary>
        public override bool setPowerCalicoeff (string PowerCalicoeff) {
            int i = 0;
            byte[] cmdRespone = new byte[18];
            cmdRespone[0] = 6;
            cmdRespone[1] = 15;
            byte[] PowerCalicoeffbyte;
            bool isLongPowerString = (firmwareVersions[0] >= 251 && firmwareVersions[1] >= 156);
            if (PowerCalicoeff.Equals ("0")) {
                PowerCalicoeff = isLongPowerString?"0000000000000000" : "A000000000";
            }
            PowerCalicoeffbyte = System.Text.Encoding.ASCII.GetBytes (PowerCalicoeff);
            int count = PowerCalicoeffbyte.Length;
            for (i = 0; i < count; i++) {
                cmdRespone[i + 2] = PowerCalicoeffbyte[i];
            }
            i += 2;
            for (; i < 18; i++) {
                cmdRespone[i] = 0;
            }
            if (cmd.EP1Write (cmdRespone, true)) {
                if (isLongPowerString) {
                    if (PowerCalicoeff.Length >= 16) {
                        this.PowerCalicoeff = new double[4];
                        this.PowerCalicoeff[0] = int.Parse (PowerCalicoeff.Substring (0, 4));
                        this.PowerCalicoeff[1] = int.Parse (PowerCalicoeff.Substring (4, 4));
                        this.PowerCalicoeff[2] = int.Parse (PowerCalicoeff.Substring (8, 4));
                        this.PowerCalicoeff[3] = int.Parse (PowerCalicoeff.Substring (12, 4));
                    }
                } else {
                    if (PowerCalicoeff.StartsWith ("A0") && PowerCalicoeff.Length >= 10) {
                        this.PowerCalicoeff = new double[4];
                        this.PowerCalicoeff[0] = int.Parse (PowerCalicoeff.Substring (2, 2));
                        this.PowerCalicoeff[1] = int.Parse (PowerCalicoeff.Substring (4, 2));
                        this.PowerCalicoeff[2] = int.Parse (PowerCalicoeff.Substring (6, 2));
                        this.PowerCalicoeff[3] = int.Parse (PowerCalicoeff.Substring (8, 2));
                    }
                }
                return true;
            } else {
                return false;
            }
        }

        /// <summary>
        /// Command 3, sub-byte 0, value 0x31; value 0x30 in setLDOff is its counterpart. The
        /// following switch methods use the same packet shape with their own value byte.
        /// </summary>
        public override bool setLDOn () {
            byte[] cmdRespone = new byte[3];
            cmdRespone[0] = 3; //命令码
            cmdRespone[1] = 0;
            cmdRespone[2] = 0x31;
            if (cmd.EP1Write (cmdRespone, true)) {
                return true;
            } else {
                return false;
            }
        }

        public override bool setLDOff () {
            byte[] cmdRespone = new byte[3];
            cmdRespone[0] = 3; //命令码
            cmdRespone[1] = 0;
            cmdRespone[2] = 0x30;
            if (cmd.EP1Write (cmdRespone, true)) {
                return true;
            } else {
                return false;
            }
        }

        public override bool setLaserPowerOn () {
            byte[] cmdRespone = new byte[3];
            cmdRespone[0] = 3; //命令码
            cmdRespone[1] = 0;
            cmdRespone[2] = 0x21;
            if (cmd.EP1Write (cmdRespone, true)) {
                return true;
            } else {
                return false;
            }
        }

        public override bool setLaserPowerOff () {
            byte[] cmdRespone = new byte[3];
            cmdRespone[0] = 3; //命令码
            cmdRespone[1] = 0;
            cmdRespone[2] = 0x20;
            if (cmd.EP1Write (cmdRespone, true)) {
                return true;
            } else {
                return false;
            }
        }

        public override bool setTECOn () {
            byte[] cmdRespone = new byte[3];
            cmdRespone[0] = 3; //命令码
            cmdRespone[1] = 0;
            cmdRespone[2] = 0x41;
            if (cmd.EP1Write (cmdRespone, true)) {
                return true;
            } else {
                return false;
            }
        }

        public override bool setTECOff () {
            byte[] cmdRespone = new byte[3];
            cmdRespone[0] = 3; //命令码
            cmdRespone[1] = 0;
            cmdRespone[2] = 0x40;
            if (cmd.EP1Write (cmdRespone, true)) {
                return true;
            } else {
                return false;
            }
        }

        /// <summary> 0000：无问题 0004：异常关机 0040：过温保护 0400：TEC异常 1111：激光LM异常 </summary>
        /// <returns></returns>
        public override byte[] readLaserState () {
            byte[] cmdRespone = new byte[2];
            cmdRespone[0] = 5; //命令码
            cmdRespone[1] = 19;
            if (!cmd.EP1Write (cmdRespone, true)) {
                return null;
            } else {
                return cmd.EP1Read ();
            }
        }

        /// <summary>
        ///     设置tec制冷器温度
        /// </summary>
        /// <param name="Temperature">-20 ~ 60 摄氏度</param>
        /// <returns></returns>
        public override bool setTECTemperature (int Temperature) {
            if (Temperature < -20) {
                Temperature = -20;
            } else if (Temperature > 60) {
                Temperature = 60;
            }
            byte[] cmdRespone = new byte[4];
            cmdRespone[0] = 4; //命令码
            cmdRespone[1] = 4;
            cmdRespone[2] = 0;
            if (Temperature < 0) {
                cmdRespone[2] = 1;
            }
            cmdRespone[3] = Convert.ToByte (Math.Abs (Temperature));
            return cmd.EP1Write (cmdRespone, true);
        }

        /// <summary>
        ///     设置触发模式
        /// </summary>
        /// <param name="TriggerMode">0 软件 1 硬件 2 扩展</param>
        /// <returns></returns>
        public override bool setTriggerMode (int TriggerMode) {
            Utils.log ("setTriggerMode = " + TriggerMode);
            byte[] cmdRespone = new byte[3];
            cmdRespone[0] = 10; //10
            cmdRespone[1] = 0;
            cmdRespone[2] = Convert.ToByte (TriggerMode);
            return cmd.EP1Write (cmdRespone, true);
        }

        /// <summary>
        /// Works only when isSupportedBoarderControl reports support. It first sends the off
        /// command and waits 100 ms, then sends value 0x12. It then waits 500 ms and polls
        /// checkReadyD1 every 100 ms, giving up with false after 10 seconds, about 100 polls. Once
        /// ready it issues vendor request 239, ignores the reply and returns true.
        /// </summary>
        public override bool setMBOn () {
            bool spport = isSupportedBoarderControl ();
            if (spport) {
                setMBOff ();
                Thread.Sleep(100);
                byte[] cmdRespone = new byte[3];
                cmdRespone[0] = 3; //命令码
                cmdRespone[1] = 0;
                cmdRespone[2] = 0x12;
                if (cmd.EP1Write (cmdRespone, true)) {
                    Thread.Sleep(500);
                    int time = 0;
                    byte[] response = new byte[16];
                    while (!checkReadyD1(response)) {
                        try {
                            Thread.Sleep(100);
                            time = time + 100;
                            if (time >= 10000) {
                                return false;
                            }
                        } catch {
                            return false;
                        }
                    }
                    LibUsbDotNet.Main.UsbSetupPacket packet = new LibUsbDotNet.Main.UsbSetupPacket ();
                    packet.RequestType = (byte) (LibUsbDotNet.Main.UsbCtrlFlags.Direction_In | LibUsbDotNet.Main.UsbCtrlFlags.RequestType_Vendor | LibUsbDotNet.Main.UsbCtrlFlags.Recipient_Device);
                    packet.Request = 239;
                    packet.Length = 2;
                    packet.Index = 0;
                    packet.Value = 0;
                    int len = 16;
                    byte[] respons = cmd.GetEP0Data(packet, len);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Vendor IN request 209 with a 10-byte buffer. Ready means the reply has at least five
        /// bytes and the fifth is 0xAA.
        /// </summary>
        private bool checkReadyD1(byte[] response) {
            LibUsbDotNet.Main.UsbSetupPacket packet = new LibUsbDotNet.Main.UsbSetupPacket ();
            packet.RequestType = (byte) (LibUsbDotNet.Main.UsbCtrlFlags.Direction_In | LibUsbDotNet.Main.UsbCtrlFlags.RequestType_Vendor | LibUsbDotNet.Main.UsbCtrlFlags.Recipient_Device);
            packet.Request = 209;
            packet.Length = 2;
            packet.Index = 0;
            packet.Value = 0;
            int len = 10;
            byte[] respons = cmd.GetEP0Data(packet, len);
            return respons != null && respons.Length > 4 && respons[4] == 0xAA;
        }

        public override bool setMBOff () {
            byte[] cmdRespone = new byte[3];
            cmdRespone[0] = 3; //命令码
            cmdRespone[1] = 0;
            cmdRespone[2] = 0x10;
            return cmd.EP1Write (cmdRespone, true);
        }

        /// <summary>
        /// Writes sub-code 20 as 0xA0 followed by 0x11 for true or 0 for false, the two answers
        /// isSupportedBoarderControl recognises.
        /// </summary>
        public override bool setIsSupportedBoarderControl (bool flag) {
            byte[] cmdRespone = new byte[4];
            cmdRespone[0] = 6; //命令码
            cmdRespone[1] = 20;
            cmdRespone[2] = 0xa0;
            cmdRespone[3] = (byte) ((flag) ? 0x11 : 0x0);
            return cmd.EP1Write (cmdRespone, true);
        }

        /// <summary>
        /// Reads sub-code 20. The answers 0xA0 0x11 and 0xA0 0x00 decide directly. For any other
        /// answer, it parses the first three characters of the firmware version as a number and
        /// requires at least 2.4; for example, "2.7…" gives true. Unparseable text counts as 0,
        /// which gives false.
        /// </summary>
        public override bool isSupportedBoarderControl () {
            byte[] cmdRespone = new byte[2];
            cmdRespone[0] = 5; //命令码
            cmdRespone[1] = 20;
            if (!cmd.EP1Write (cmdRespone, true)) {
                return false;
            } else {
                byte[] response = cmd.EP1Read ();
                if (response != null && response[0] == 0xa0 && response[1] == 0x11) {
                    return true;
                } else if (response != null && response[0] == 0xa0 && response[1] == 0x0) {
                    return false;
                } else {
                    string fw = getFirmwareVersion ();

                    double fwv = 0.0;
                    if (fw != null) {
                        try {
                            fwv = double.Parse (fw.Substring (0, 3));
                        } catch {}
                    }
                    return fwv >= 2.4;
                }
            }
        }

        /**
         * CCD的控制
         */
        public override bool setCCDTECPowerOn () {
            byte[] cmdRespone = new byte[3];
            cmdRespone[0] = 3; //命令码
            cmdRespone[1] = 0;
            cmdRespone[2] = 0x51;
            return cmd.EP1Write (cmdRespone, true);
        }

        public override bool setCCDTECPowerOff () {
            byte[] cmdRespone = new byte[3];
            cmdRespone[0] = 3; //命令码
            cmdRespone[1] = 0;
            cmdRespone[2] = 0x50;
            return cmd.EP1Write (cmdRespone, true);
        }

        public override bool setCCDTECEnable () {
            byte[] cmdRespone = new byte[3];
            cmdRespone[0] = 3; //命令码
            cmdRespone[1] = 0;
            cmdRespone[2] = 0x61;
            return cmd.EP1Write (cmdRespone, true);
        }

        public override bool setCCDTECUnable () {
            byte[] cmdRespone = new byte[3];
            cmdRespone[0] = 3; //命令码
            cmdRespone[1] = 0;
            cmdRespone[2] = 0x60;
            return cmd.EP1Write (cmdRespone, true);
        }

        /// <summary>
        /// Clamps the temperature to −30–60 and sends value 0x62 with a sign byte and the
        /// magnitude; for example, −25 becomes 3, 0, 0x62, 1, 25.
        /// </summary>
        public override bool setCCDTECTemperature (int Temperature) {
            if (Temperature < -30) {
                Temperature = -30;
            } else if (Temperature > 60) {
                Temperature = 60;
            }
            byte[] cmdRespone = new byte[5];
            cmdRespone[0] = 3; //命令码
            cmdRespone[1] = 0;
            cmdRespone[2] = 0x62;
            cmdRespone[3] = 0;
            if (Temperature < 0) {
                cmdRespone[3] = 1;
            }
            cmdRespone[4] = Convert.ToByte (Math.Abs (Temperature));
            return cmd.EP1Write (cmdRespone, true);
        }

        /// <summary>
        ///     获取CCD的制冷的状态
        /// </summary>
        /// 1:表示电源（1开0关），
        /// 2:表示使能（1开0关），
        /// 3.4表示目标温度符号+3为负，
        /// 5目标温度的整数位，
        /// 6为是否达到目标温度1是2否，
        /// 7为是否约定成效1是2否
        /// <returns></returns>
        public override byte[] getCCDTECState () {
            byte[] cmdRespone = new byte[3];
            cmdRespone[0] = 3; //命令码
            cmdRespone[1] = 0;
            cmdRespone[2] = 0x63;
            if (!cmd.EP1Write (cmdRespone, true)) {
                return null;
            } else {
                return cmd.EP1Read ();
            }
        }

        /// <summary>
        ///     读取通用数据
        /// </summary>
        /// <returns>返回512字节长度</returns>
        public override byte[] universalDataRead () {
            byte[] result = new byte[512];
            byte[] cmdRespone = new byte[2];
            cmdRespone[0] = 5;
            cmdRespone[1] = 0xe0;
            for (int i = 0; i < 32; i++) {
                if (cmd.EP1Write (cmdRespone, true)) {
                    Thread.Sleep(3);
                    byte[] respones = cmd.EP1Read ();
                    Array.Copy (respones, 0, result, i * 16, 16);
                    cmdRespone[1]++;
                } else {
                    return null;
                }
            }
            return result;
        }

        /// <summary>
        ///     设置通用数据
        /// </summary>
        /// <param name="data">长度需要512字节</param>
        /// <returns></returns>
        public override bool universalDataWrite (byte[] data) {
            if (data == null || data.Length != 512) {
                return false;
            }
            byte[][] data512 = new byte[32][];
            for (int i = 0, j = 0; i < data.Length && j < 32; i += 16, j += 1) {
                byte[] data32 = new byte[16];
                Array.Copy (data, i, data32, 0, 16);
                data512[j] = data32;
            }
            int validflag = 0;
            byte[] cmdRespone = new byte[18];
            cmdRespone[0] = 6; //命令码
            cmdRespone[1] = 0xe0;
            for (int j = 0; j < 32; j++) {
                for (int i = 0; i < 16; i++) {
                    cmdRespone[i + 2] = data512[j][i];
                }
                if (cmd.EP1Write (cmdRespone, true)) {
                    validflag++;
                }
                cmdRespone[1]++;
                Thread.Sleep(3);
            }
            Utils.log ("validflag = " + validflag);
            if (validflag == data512.GetLength(0)) {
                return true;
            } else {
                return false;
            }
        }
    }
}
