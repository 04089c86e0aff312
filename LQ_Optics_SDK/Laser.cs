/*
 * Drives a USB laser device through a CommandControl channel. Each operation builds a short
 * command frame and writes it to EP1. GET queries then read a reply from EP1, and spectrum reads
 * pull bulk data from EP2, with most exchanges spaced by 20 ms pauses. Every member holds one
 * static lock shared by all Laser instances, so only one exchange runs at a time. Because the lock
 * is reentrant, composite methods such as getWavelengths, getSpectrum and
 * getIsSupportedBoarderControl can call other members while holding it. String setters pack up to
 * 16 ASCII bytes into an 18-byte SET frame, and numeric setters clamp their input and encode it
 * big-endian.
 */
using LibUsbDotNet;
using LibUsbDotNet.Main;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace LQ_Optics_SDK
{
    /// <summary>
    /// Device subclass for the laser type. Identity fields come from a parsed record, and every
    /// later setting or query goes through the CommandControl passed to the constructor.
    /// </summary>
    class Laser : Device
    {
        /// <summary>
        /// Static, so one lock guards every Laser instance and commands to different devices are
        /// serialized too. Monitor locks are reentrant, so members that call other members under
        /// the lock do not deadlock.
        /// </summary>
        private static object locker = new object(); // 互斥锁
        /// <summary>
        /// The only channel for EP0, EP1 and EP2 transfers. It is assigned once in the constructor
        /// and never replaced.
        /// </summary>
        private CommandControl cmd;

        /// <summary>
        /// Reads entries 1 to 6 of the record and ignores entry 0, so the array needs at least
        /// seven entries or an IndexOutOfRangeException is thrown. Entries 1 and 3 to 6 go through
        /// Int32.Parse, which throws FormatException on non-numeric text.
        /// </summary>
        public Laser(CommandControl Cmd, String[] filed)
        {
            lock (locker)
            {
                cmd = Cmd;

                this.type = DeviceConfig.type_laser;
                this.DeviceIndex = Int32.Parse(filed[1]);
                this.DeviceSN = filed[2];
                this.excitedWaveLength = Int32.Parse(filed[3]);
                // The pixel count is fixed at 2048 rather than taken from the record.
                this.numberOfPixels = 2048;
                this.Vid = Int32.Parse(filed[4]);
                this.Pid = Int32.Parse(filed[5]);
                this.MaxLaserPower = Int32.Parse(filed[6]);
            }
        }

        /// <summary>
        /// Builds the frame [SET, SET_SerialNumber, up to 16 ASCII bytes, zero padding]. Longer
        /// input is truncated to 16 characters, and a null sn throws at sn.Length. For "AB1", frame
        /// bytes 2 to 4 hold the character codes and bytes 5 to 17 are zero.
        /// </summary>
        public override bool setSerialNumber(string sn)
        {
            lock (locker)
            {
                // Spaces this frame from any previous exchange on the device. Most command methods
                // start with the same pause.
                Thread.Sleep(20);
                int i = 0;
                Byte[] instruction = new Byte[18];
                instruction[0] = ConstValue.SET;
                instruction[1] = ConstValue.SET_SerialNumber;
                int len = Math.Min(sn.Length, 16);

                Byte[] sn_byte = System.Text.Encoding.ASCII.GetBytes(sn);
                for (i = 0; i < len; i++)
                {
                    instruction[i + 2] = sn_byte[i];
                }
                // After the copy loop, i equals the payload length. Adding 2 turns it into a frame
                // index, so the zero fill starts right after the last copied byte.
                i += 2;
                for (; i < 18; i++)
                {
                    instruction[i] = 0x00;
                }

                if (cmd.EP1Write(instruction))
                {
                    // The cached serial number changes only after the device accepts the write, so
                    // a failed write leaves the old value in place.
                    this.DeviceSN = sn;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Only stores the count and sends nothing to the device. getSpectrum reads it later, and 0
        /// means a single unaveraged scan.
        /// </summary>
        public override void setScansToAverage(int averagetimes)
        {
            lock (locker)
            {
                this.Averagetimes = averagetimes;
            }
        }



        /// <summary>
        /// Clamps the current to 0..1200 and sends it as a big-endian pair of bytes. For example,
        /// 1000 becomes 3, 232 (3×256+232), and 1500 is clamped to 1200, which becomes 4, 176.
        /// </summary>
        public override bool setLaserCurrent(int current)
        {
            lock (locker)
            {
                Thread.Sleep(20);
                //限制电流为0~1200
                if (current < 0)
                {
                    current = 0;
                }
                else if (current > 1200)
                {
                    current = 1200;
                }

                // Lead byte 0x04 is shared with setLaserPower, setLaserPeriod and
                // SetTECTemperature. Only the second byte, a per-setting ConstValue, and the value
                // bytes differ.
                Byte[] tData = new Byte[4];
                tData[0] = 0x04;
                tData[1] = ConstValue.SET_LaserCurrent;
                tData[2] = Convert.ToByte(current / 256);
                tData[3] = Convert.ToByte(current % 256);

                return cmd.EP1Write(tData);

            }
        }


        /// <summary>
        /// GET query pattern: write the two-byte request, pause, read the EP1 reply and convert it
        /// with Utils.getString. The method returns null when the request write fails. Otherwise it
        /// returns whatever getString makes of the reply.
        /// </summary>
        public override String getBadPoint()
        {
            lock (locker)
            {
                Thread.Sleep(20);
                Byte[] buff = new Byte[2];
                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.GET_BadPoint;

                if (!cmd.EP1Write(buff))
                {
                    return null;
                }

                // Separates the request write from the read of its reply, so EP1Read runs only
                // after the device has had the request for 20 ms.
                Thread.Sleep(20);
                return Utils.getString(cmd.EP1Read());
            }
        }

        /// <summary>
        /// Same GET pattern, using GET_FirmWareVersion. getIsSupportedBoarderControl also calls
        /// this method for its firmware fallback check.
        /// </summary>
        public override String getFirmwareVersion()
        {
            lock (locker)
            {
                Thread.Sleep(20);
                Byte[] buff = new Byte[2];
                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.GET_FirmWareVersion;

                if (!cmd.EP1Write(buff))
                {
                    return null;
                }

                Thread.Sleep(20);
                return Utils.getString(cmd.EP1Read());
            }
        }


        /// <summary>
        /// Same GET pattern, with GET_Wavelength as the sub-command.
        /// </summary>
        public override String getLaserWavelength()
        {
            lock (locker)
            {
                Thread.Sleep(20);
                Byte[] buff = new Byte[2];
                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.GET_Wavelength;

                if (!cmd.EP1Write(buff))
                {
                    return null;
                }

                Thread.Sleep(20);
                return Utils.getString(cmd.EP1Read());
            }
        }

        /// <summary>
        /// Always returns 0 without contacting the device.
        /// </summary>
        public override int getMaxValueOfPixel()
        {
            lock (locker)
            {
                return 0;
            }
        }

        /// <summary>
        /// Same GET pattern, with GET_NonlinearOrder as the sub-command.
        /// </summary>
        public override String getNonlinearOrder()
        {
            lock (locker)
            {
                Thread.Sleep(20);
                Byte[] buff = new Byte[2];
                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.GET_NonlinearOrder;

                if (!cmd.EP1Write(buff))
                {
                    return null;
                }

                Thread.Sleep(20);
                return Utils.getString(cmd.EP1Read());
            }
        }

        /// <summary>
        /// Same GET pattern, with GET_PowerCalicoeff as the sub-command.
        /// </summary>
        public override String getPowerCalicoeff()
        {
            lock (locker)
            {
                Thread.Sleep(20);
                Byte[] buff = new Byte[2];
                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.GET_PowerCalicoeff;

                if (!cmd.EP1Write(buff))
                {
                    return null;
                }

                Thread.Sleep(20);
                return Utils.getString(cmd.EP1Read());
            }
        }

        /// <summary>
        /// Same GET pattern, except the request is three bytes long and its last byte is left at
        /// zero.
        /// </summary>
        public override String getSlit()
        {
            lock (locker)
            {
                Thread.Sleep(20);
                Byte[] buff = new Byte[3];
                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.GET_Slit;

                if (!cmd.EP1Write(buff))
                {
                    return null;
                }

                Thread.Sleep(20);
                return Utils.getString(cmd.EP1Read());
            }
        }

        /// <summary>
        /// One of a family of three-byte frames starting 0x03, 0x00 that differ only in the third
        /// byte. Here it is 0x00. setLaserAllOn uses 17, SetLDOn/SetLDOff use 0x31/0x30,
        /// SetTECOn/SetTECOff use 0x41/0x40, and setMBOn/setMBOff use 0x12/0x10.
        /// </summary>
        public override bool setLaserAllOff()
        {
            lock (locker)
            {
                Thread.Sleep(20);
                byte[] tData = new byte[3];
                tData[0] = 0x03;
                tData[1] = 0x00;
                tData[2] = 0x00;

                return cmd.EP1Write(tData);
            }
        }

        /// <summary>
        /// Same 0x03, 0x00 frame as setLaserAllOff, but the third byte is decimal 17.
        /// </summary>
        public override bool setLaserAllOn()
        {
            lock (locker)
            {
                Thread.Sleep(20);
                byte[] tData = new byte[3];
                tData[0] = 0x03;
                tData[1] = 0x00;
                tData[2] = 17;

                return cmd.EP1Write(tData);
            }
        }

        /// <summary>
        /// Clamps the power to 0..1000 and sends it as a big-endian pair of bytes. For example, 750
        /// becomes 2, 238 (2×256+238).
        /// </summary>
        public override bool setLaserPower(int power)
        {
            lock (locker)
            {
                Thread.Sleep(20);
                //限制功率设计为0~1000
                if (power < 0)
                {
                    power = 0;
                }
                else if (power > 1000)
                {
                    power = 1000;
                }

                byte[] tData = new byte[4];
                tData[0] = 0x04;
                tData[1] = ConstValue.SET_LaserPower;
                tData[2] = Convert.ToByte(power / 256);
                tData[3] = Convert.ToByte(power % 256);

                return cmd.EP1Write(tData);

            }
        }

        /// <summary>
        /// Clamps the period to 0..10000 and sends it big-endian. The upper bound 10000 becomes 39,
        /// 16 (39×256+16).
        /// </summary>
        public override bool setLaserPeriod(int Period)
        {
            lock (locker)
            {
                Thread.Sleep(20);
                //限制调制周期为0~10000
                if (Period < 0)
                {
                    Period = 0;
                }
                else if (Period > 10000)
                {
                    Period = 10000;
                }

                byte[] tData = new byte[4];
                tData[0] = 0x04;
                tData[1] = ConstValue.SET_Period;
                tData[2] = Convert.ToByte(Period / 256);
                tData[3] = Convert.ToByte(Period % 256);

                return cmd.EP1Write(tData);

            }
        }

        /* 输入 level 是十进制数字 */
        public override bool LevelSet(int level)
        {
            // Packs level as a 12-bit value left-aligned in two bytes: byte 1 is level/16 and byte
            // 2 is the low nibble shifted up four bits. For example, 300 becomes 18, 192. level
            // must be in 0..4095, because a larger or negative value makes Convert.ToByte throw
            // OverflowException.
            lock (locker)
            {
                Thread.Sleep(20);
                Byte[] tData = new Byte[3];
                tData[0] = 0x04;
                tData[1] = Convert.ToByte(level / 16);
                tData[2] = Convert.ToByte((level % 16) << 4);

                return cmd.EP1Write(tData);
            }
        }

        /// <summary>
        /// Scales time by the inherited integrationRatio. Convert.ToInt32 rounds to the nearest
        /// integer, with halves going to even. The count is sent as four big-endian bytes after a
        /// one-byte opcode, so 100000 becomes 0, 1, 134, 160. A negative product makes
        /// Convert.ToByte throw OverflowException. Unlike most setters, this one does not pause
        /// first.
        /// </summary>
        public override bool setIntegrationTime(double time)
        {
            lock (locker)
            {
                int tint = Convert.ToInt32(time * integrationRatio);
                Byte[] buff = new Byte[5];
                buff[0] = ConstValue.SET_INTEGRATION_TIME;
                buff[1] = Convert.ToByte((tint / 256 / 256 / 256) % 256);
                buff[2] = Convert.ToByte((tint / 256 / 256) % 256);
                buff[3] = Convert.ToByte((tint / 256) % 256);
                buff[4] = Convert.ToByte(tint % 256);

                return cmd.EP1Write(buff);
            }
        }

        /// <summary>
        /// Sends the one-byte spectrum request and then reads length bytes in bulk from EP2. It
        /// returns null only when the request write fails. getSingleSpectrum passes two bytes per
        /// pixel.
        /// </summary>
        public override byte[] getSingleSpectrumParam(int length)
        {
            lock (locker)
            {
                Thread.Sleep(20);
                Byte[] buff = new Byte[1];
                buff[0] = ConstValue.GET_SPECTRUMDATA;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }

                Thread.Sleep(20);
                return cmd.EP2Read(length);
            }
        }

        /// <summary>
        /// Fetches the wavelength coefficient strings once, then has Utils turn each pixel index
        /// into a wavelength. The result therefore has one entry per pixel, in index order. The
        /// nested calls reuse the held lock.
        /// </summary>
        public override Double[] getWavelengths()
        {
            lock (locker)
            {
                String[] wavelengthParams = getWavelengthCalicoeff();
                int numberofpixels = getNumberOfPixels();
                Double[] wavelengths = new Double[numberofpixels];
                for (int i = 0; i < numberofpixels; i++)
                {
                    wavelengths[i] = Utils.getWavelengthFromWavelengthCaliCoeff(i, wavelengthParams);
                }
                return wavelengths;
            }
        }

        /// <summary>
        /// Polls readiness with an EP0 control transfer. By the USB setup-packet convention,
        /// RequestType 0xC0 means device-to-host, vendor type, device recipient. The spectrum
        /// counts as ready only when the first returned byte is 0x11, and any other value gives
        /// false. There is no pause here, so getSingleSpectrum can poll quickly.
        /// </summary>
        public override bool SpectrumReadyToReadCheck()
        {
            lock (locker)
            {
                UsbSetupPacket tGetReadyFlag;
                tGetReadyFlag.RequestType = 0xC0;
                tGetReadyFlag.Request = 0xDD;
                tGetReadyFlag.Length = 2;
                tGetReadyFlag.Index = 0x00;
                tGetReadyFlag.Value = 0x00;

                Byte[] data = cmd.GetEP0Data(DeviceIndex, tGetReadyFlag, 1);
                if (data[0] == 0x11)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        

        //获得单次采样的光谱
        public override double[] getSingleSpectrum()
        {
            // Waits for the ready flag, requests one scan, and converts each pair of bytes into a
            // pixel count. It returns null if the flag does not come up in time or if the spectrum
            // request write fails.
            lock (locker)
            {
                int length = this.getNumberOfPixels();//待接收数据长度

                // maxIntegrationTime is added as milliseconds. The flag is checked about every 5
                // ms until the deadline passes, and then the scan is abandoned with null.
                DateTime deadline = DateTime.Now.AddMilliseconds(maxIntegrationTime);//最长积分时间内仍不可读则放弃
                while (!SpectrumReadyToReadCheck())
                {
                    if (DateTime.Now > deadline)
                    {
                        return null;
                    }
                    Console.WriteLine("光谱还不可读");
                    System.Threading.Thread.Sleep(5);
                }

                Console.WriteLine("光谱可读");
                double[] spactrumData = new double[length];// 用于存储实际光谱数据的数组[intensity....]

                // Requests two bytes per pixel, so for 2048 pixels it reads 4096 bytes. The buffer
                // must hold at least that many bytes for the loop below.
                Byte[] dataBuf = this.getSingleSpectrumParam(2 * length);

                if (dataBuf == null)
                {
                    return null;
                }

                // 对原始数据进行重排序处理
                for (int i = 0; i < length; i++)
                {
                    // Pixels are little-endian: low byte first, high byte second. For example,
                    // bytes 0x34, 0x12 give 52 + 256×18 = 4660, and the largest possible value is
                    // 65535.
                    spactrumData[i] = Convert.ToDouble(dataBuf[2 * i]) + Convert.ToDouble(256 * dataBuf[2 * i + 1]);
                }

                return spactrumData;
            }


        }

        /// <summary>
        /// Returns one scan as-is when Averagetimes is 0. Otherwise it collects Averagetimes scans
        /// and averages them point by point. A single failed scan discards all collected scans and
        /// returns null.
        /// </summary>
        public override Double[] getSpectrum()
        {
            lock (locker)
            {
                // Sets the length of the averaged array. Each scan gets its length from the same
                // getNumberOfPixels call inside getSingleSpectrum.
                int length = this.getNumberOfPixels();//待接收数据长度

                List<Double[]> spectrumList = new List<Double[]>();
                if (Averagetimes == 0)//没有设置降噪 只采集一次光谱并返回
                {
                    Console.WriteLine("没有设置平均降噪");
                    return this.getSingleSpectrum();
                }
                else//设置了降噪
                {
                    Console.WriteLine("设置了平均降噪");
                    spectrumList.Clear();
                    // Scans are collected one after another under the held lock, so the total time
                    // grows with Averagetimes times the wait per scan.
                    while (spectrumList.Count < Averagetimes)
                    {
                        Double[] spectrum = getSingleSpectrum();
                        if (spectrum == null)
                        {
                            return null;
                        }
                        spectrumList.Add(spectrum);
                    }
                    Double[] avergeSpectrum = new Double[length];
                    for (int i = 0; i < length; i++)
                    {
                        for (int j = 0; j < spectrumList.Count; j++)
                            avergeSpectrum[i] += spectrumList[j][i] / spectrumList.Count;
                        avergeSpectrum[i] = Math.Round(avergeSpectrum[i], 4);//保留小数点后面四位
                    }

                    return avergeSpectrum;
                }
            }
        }

        /// <summary>
        /// Always reports true without checking the data or the device.
        /// </summary>
        public override bool isSpectrumValid()
        {
            lock (locker)
            {
                return true;
            }
        }

        /// <summary>
        /// Uses the same 18-byte layout as setSerialNumber: up to 16 ASCII bytes followed by zero
        /// padding. The cached firmwareVersion is updated only when the write succeeds.
        /// </summary>
        public override bool setFirmwareVersion(String FirmwareVersion)
        {
            lock (locker)
            {
                Thread.Sleep(20);
                int i = 0;
                Byte[] instruction = new Byte[18];
                instruction[0] = ConstValue.SET;
                instruction[1] = ConstValue.SET_FirmwareVersion;

                int len = Math.Min(FirmwareVersion.Length, 16);

                Byte[] bytes = System.Text.Encoding.ASCII.GetBytes(FirmwareVersion);
                for (i = 0; i < len; i++)
                {
                    instruction[i + 2] = bytes[i];
                }
                i += 2;
                for (; i < 18; i++)
                {
                    instruction[i] = 0x00;
                }

                if (cmd.EP1Write(instruction))
                {
                    this.firmwareVersion = FirmwareVersion;
                    return true;
                }
                return false;
            }
        }

        //获得波长线性矫正系数
        public override String[] getWavelengthCalicoeff()
        {
            // Sends four GET requests, Get_WaveLengthCoeff_0 to 3, in order, reading each reply
            // before sending the next. It returns null if any write fails or if any reply converts
            // to null, so partial coefficient sets are never returned.
            lock (locker)
            {
                Thread.Sleep(20);
                String[] wavelengthParams = new String[4];

                Byte[] buff = new Byte[2];
                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_WaveLengthCoeff_0;

                if (!cmd.EP1Write(buff))
                {
                    return null;
                }
                Thread.Sleep(20);
                wavelengthParams[0] = Utils.getString(cmd.EP1Read());

                Thread.Sleep(20);
                Thread.Sleep(20);
                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_WaveLengthCoeff_1;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }

                Thread.Sleep(20);
                wavelengthParams[1] = Utils.getString(cmd.EP1Read());

                Thread.Sleep(20);
                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_WaveLengthCoeff_2;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }

                Thread.Sleep(20);
                wavelengthParams[2] = Utils.getString(cmd.EP1Read());

                Thread.Sleep(20);
                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_WaveLengthCoeff_3;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }

                Thread.Sleep(20);
                wavelengthParams[3] = Utils.getString(cmd.EP1Read());

                Thread.Sleep(20);
                for (int i = 0; i < 4; i++)
                {
                    if (wavelengthParams[i] == null)
                    {
                        return null;
                    }
                }

                return wavelengthParams;
            }
        }

        /// <summary>
        /// Same scheme as getWavelengthCalicoeff, but for eight coefficients, Get_NonlinearCoeff_0
        /// to 7. Unlike that method, there are no pauses between a request and the read of its
        /// reply.
        /// </summary>
        public override String[] getNonLinearCalicoeff()
        {
            lock (locker)
            {
                String[] NonLinearParams = new String[8];
                Byte[] buff = new Byte[2];

                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_NonlinearCoeff_0;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }
                NonLinearParams[0] = Utils.getString(cmd.EP1Read());

                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_NonlinearCoeff_1;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }
                NonLinearParams[1] = Utils.getString(cmd.EP1Read());

                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_NonlinearCoeff_2;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }
                NonLinearParams[2] = Utils.getString(cmd.EP1Read());

                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_NonlinearCoeff_3;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }
                NonLinearParams[3] = Utils.getString(cmd.EP1Read());

                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_NonlinearCoeff_4;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }
                NonLinearParams[4] = Utils.getString(cmd.EP1Read());

                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_NonlinearCoeff_5;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }
                NonLinearParams[5] = Utils.getString(cmd.EP1Read());

                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_NonlinearCoeff_6;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }
                NonLinearParams[6] = Utils.getString(cmd.EP1Read());

                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_NonlinearCoeff_7;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }
                NonLinearParams[7] = Utils.getString(cmd.EP1Read());

                for (int i = 0; i < 8; i++)
                {
                    if (NonLinearParams[i] == null)
                    {
                        return null;
                    }
                }

                return NonLinearParams;
            }
        }

        /// <summary>
        /// Same scheme for seven coefficients, Get_YCaliCoeff_0 to 6, with no pauses. A failed
        /// write or a null conversion makes the whole result null.
        /// </summary>
        public override String[] getYCaliCoeff()
        {
            lock (locker)
            {
                String[] yAxisCalibrationParams = new String[7];
                Byte[] buff = new Byte[2];

                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_YCaliCoeff_0;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }
                yAxisCalibrationParams[0] = Utils.getString(cmd.EP1Read());

                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_YCaliCoeff_1;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }
                yAxisCalibrationParams[1] = Utils.getString(cmd.EP1Read());

                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_YCaliCoeff_2;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }
                yAxisCalibrationParams[2] = Utils.getString(cmd.EP1Read());

                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_YCaliCoeff_3;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }
                yAxisCalibrationParams[3] = Utils.getString(cmd.EP1Read());

                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_YCaliCoeff_4;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }
                yAxisCalibrationParams[4] = Utils.getString(cmd.EP1Read());

                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_YCaliCoeff_5;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }
                yAxisCalibrationParams[5] = Utils.getString(cmd.EP1Read());

                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.Get_YCaliCoeff_6;
                if (!cmd.EP1Write(buff))
                {
                    return null;
                }
                yAxisCalibrationParams[6] = Utils.getString(cmd.EP1Read());

                for (int i = 0; i < 7; i++)
                {
                    if (yAxisCalibrationParams[i] == null)
                    {
                        return null;
                    }
                }

                return yAxisCalibrationParams;
            }
        }

        /// <summary>
        /// Uses the same 18-byte layout as setSerialNumber. Input is truncated to 16 characters,
        /// and the cached slit is updated only on a successful write.
        /// </summary>
        public override bool setSlit(String slit)
        {
            lock (locker)
            {
                Thread.Sleep(20);
                int i = 0;
                Byte[] instruction = new Byte[18];
                instruction[0] = ConstValue.SET;
                instruction[1] = ConstValue.SET_Slit;
                int len = Math.Min(slit.Length, 16);

                Byte[] bytes = System.Text.Encoding.ASCII.GetBytes(slit);
                for (i = 0; i < len; i++)
                {
                    instruction[i + 2] = bytes[i];
                }
                i += 2;
                for (; i < 18; i++)
                {
                    instruction[i] = 0x00;
                }

                if (cmd.EP1Write(instruction))
                {
                    this.slit = slit;
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Uses the same 18-byte layout and truncation, but no cached field is updated on success.
        /// </summary>
        public override bool setLaserWavelength(String Laserwavelength)
        {
            lock (locker)
            {
                Thread.Sleep(20);
                int i = 0;
                Byte[] instruction = new Byte[18];
                instruction[0] = ConstValue.SET;
                instruction[1] = ConstValue.SET_Wavelength;

                Byte[] bytes = System.Text.Encoding.ASCII.GetBytes(Laserwavelength);
                int len = Math.Min(Laserwavelength.Length, 16);
                for (i = 0; i < len; i++)
                {
                    instruction[i + 2] = bytes[i];
                }
                i += 2;
                for (; i < 18; i++)
                {
                    instruction[i] = 0x00;
                }

                if (cmd.EP1Write(instruction))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Sends one 18-byte SET frame per coefficient. The second byte starts at
        /// Get_NonlinearCoeff_0 and is incremented after each frame, so entry k goes out with code
        /// Get_NonlinearCoeff_0 + k. A failed write does not stop the loop. The method returns true
        /// only when every write succeeded, and an empty array returns true with nothing sent.
        /// </summary>
        public override bool setNonLinearCalicoeff(String[] NonLinearCalicoeff)
        {
            lock (locker)
            {
                Thread.Sleep(20);
                int i = 0;
                Byte[] instruction = new Byte[18];
                instruction[0] = ConstValue.SET;
                instruction[1] = ConstValue.Get_NonlinearCoeff_0;

                for (int m = 0; m < NonLinearCalicoeff.Length; m++)
                {
                    int l = 0;
                    // Each string is passed through Utils.formatLength and then copied without a
                    // 16-byte cap. The formatted text must therefore fit in 16 bytes, or the copy
                    // runs past the 18-byte frame and throws IndexOutOfRangeException.
                    Byte[] bytes = System.Text.Encoding.ASCII.GetBytes(Utils.formatLength(NonLinearCalicoeff[m]));
                    int len = bytes.Length;
                    for (l = 0; l < len; l++)
                    {
                        instruction[l + 2] = bytes[l];
                    }
                    l += 2;
                    // The frame array is reused across coefficients. Zeroing the tail clears bytes
                    // left over from a longer previous entry.
                    for (; l < 18; l++)
                    {
                        instruction[l] = 0x00;
                    }

                    if (cmd.EP1Write(instruction))
                    {
                        i++;
                    }
                    Thread.Sleep(20);
                    instruction[1]++;
                }

                if (i == NonLinearCalicoeff.Length)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Same per-entry scheme as setNonLinearCalicoeff. Codes start at Get_WaveLengthCoeff_0 and
        /// increase by one per entry, and the method reports success only if all writes succeeded.
        /// </summary>
        public override bool setWavelengthCalicoeff(String[] WavelengthCalicoeff)
        {
            lock (locker)
            {
                Thread.Sleep(20);
                int i = 0;
                Byte[] instruction = new Byte[18];
                instruction[0] = ConstValue.SET;
                instruction[1] = ConstValue.Get_WaveLengthCoeff_0;

                for (int m = 0; m < WavelengthCalicoeff.Length; m++)
                {
                    int l = 0;
                    Byte[] bytes = System.Text.Encoding.ASCII.GetBytes(Utils.formatLength(WavelengthCalicoeff[m]));
                    int len = bytes.Length;
                    for (l = 0; l < len; l++)
                    {
                        instruction[l + 2] = bytes[l];
                    }
                    l += 2;
                    for (; l < 18; l++)
                    {
                        instruction[l] = 0x00;
                    }

                    if (cmd.EP1Write(instruction))
                    {
                        i++;
                    }
                    Thread.Sleep(20);
                    instruction[1]++;
                }

                if (i == WavelengthCalicoeff.Length)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A single 18-byte SET frame. The text goes through Utils.formatLength and is copied
        /// without a 16-byte cap, so the formatted result must fit in 16 bytes.
        /// </summary>
        public override bool setNonlinearOrder(String NonlinearOrder)
        {
            lock (locker)
            {
                Thread.Sleep(20);
                int i = 0;
                Byte[] instruction = new Byte[18];
                instruction[0] = ConstValue.SET;
                instruction[1] = ConstValue.SET_NonlinearOrder;

                Byte[] bytes = System.Text.Encoding.ASCII.GetBytes(Utils.formatLength(NonlinearOrder));
                int len = bytes.Length;
                for (i = 0; i < len; i++)
                {
                    instruction[i + 2] = bytes[i];
                }
                i += 2;
                for (; i < 18; i++)
                {
                    instruction[i] = 0x00;
                }

                if (cmd.EP1Write(instruction))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A single 18-byte SET frame. Input beyond 16 bytes is dropped, and no cached field is
        /// updated.
        /// </summary>
        public override bool setBadPoint(String BadPoint)
        {
            lock (locker)
            {
                Thread.Sleep(20);
                int i = 0;
                Byte[] instruction = new Byte[18];
                instruction[0] = ConstValue.SET;
                instruction[1] = ConstValue.SET_BadPoint;

                Byte[] bytes = System.Text.Encoding.ASCII.GetBytes(BadPoint);
                int len = Math.Min(bytes.Length, 16);
                for (i = 0; i < len; i++)
                {
                    instruction[i + 2] = bytes[i];
                }
                i += 2;
                for (; i < 18; i++)
                {
                    instruction[i] = 0x00;
                }

                if (cmd.EP1Write(instruction))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Same per-entry scheme as setNonLinearCalicoeff. Codes start at Get_YCaliCoeff_0 and
        /// increase by one per entry.
        /// </summary>
        public override bool setYCaliCoeff(String[] YCaliCoeff)
        {
            lock (locker)
            {
                Thread.Sleep(20);
                int i = 0;
                Byte[] instruction = new Byte[18];
                instruction[0] = ConstValue.SET;
                instruction[1] = ConstValue.Get_YCaliCoeff_0;

                for (int m = 0; m < YCaliCoeff.Length; m++)
                {
                    int l = 0;
                    Byte[] bytes = System.Text.Encoding.ASCII.GetBytes(Utils.formatLength(YCaliCoeff[m]));
                    int len = bytes.Length;
                    for (l = 0; l < len; l++)
                    {
                        instruction[l + 2] = bytes[l];
                    }
                    l += 2;
                    for (; l < 18; l++)
                    {
                        instruction[l] = 0x00;
                    }

                    if (cmd.EP1Write(instruction))
                    {
                        i++;
                    }
                    Thread.Sleep(20);
                    instruction[1]++;
                }

                if (i == YCaliCoeff.Length)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A single 18-byte SET frame, truncated to 16 ASCII bytes and zero-padded.
        /// </summary>
        public override bool setPowerCalicoeff(String PowerCalicoeff)
        {
            lock (locker)
            {
                Thread.Sleep(20);
                int i = 0;
                Byte[] instruction = new Byte[18];
                instruction[0] = ConstValue.SET;
                instruction[1] = ConstValue.SET_PowerCalicoeff;

                Byte[] bytes = System.Text.Encoding.ASCII.GetBytes(PowerCalicoeff);
                int len = Math.Min(bytes.Length, 16);
                for (i = 0; i < len; i++)
                {
                    instruction[i + 2] = bytes[i];
                }
                i += 2;
                for (; i < 18; i++)
                {
                    instruction[i] = 0x00;
                }

                if (cmd.EP1Write(instruction))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A 0x03, 0x00 family frame with third byte 0x31. SetLDOff differs only by 0x30.
        /// </summary>
        public override bool SetLDOn()
        {
            lock (locker)
            {
                Thread.Sleep(20);
                Byte[] buff = new Byte[3];
                buff[0] = 0x03;
                buff[1] = 0;
                buff[2] = 0x31;

                if (cmd.EP1Write(buff))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A 0x03, 0x00 family frame with third byte 0x30.
        /// </summary>
        public override bool SetLDOff()
        {
            lock (locker)
            {
                Thread.Sleep(20);
                Byte[] buff = new Byte[3];
                buff[0] = 0x03;
                buff[1] = 0;
                buff[2] = 0x30;

                if (cmd.EP1Write(buff))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A 0x03, 0x00 family frame with third byte 0x41. SetTECOff differs only by 0x40.
        /// </summary>
        public override bool SetTECOn()
        {
            lock (locker)
            {
                Thread.Sleep(20);
                byte[] buff = new byte[3];
                buff[0] = 0x3;
                buff[1] = 0;
                buff[2] = 0x41;

                if (cmd.EP1Write(buff))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A 0x03, 0x00 family frame with third byte 0x40.
        /// </summary>
        public override bool SetTECOff()
        {
            lock (locker)
            {
                Thread.Sleep(20);
                byte[] buff = new byte[3];
                buff[0] = 0x3;
                buff[1] = 0;
                buff[2] = 0x40;

                if (cmd.EP1Write(buff))
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Same GET pattern, but it returns the raw EP1 reply bytes without string conversion. The
        /// result is null when the request write fails.
        /// </summary>
        public override Byte[] ReadLaserState()
        {
            lock (locker)
            {
                Thread.Sleep(20);
                Byte[] buff = new Byte[2];
                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.GET_LaserState;

                if (!cmd.EP1Write(buff))
                {
                    return null;
                }

                Thread.Sleep(20);
                return cmd.EP1Read();
            }
        }

        /// <summary>
        /// Clamps the temperature to -20..60 and sends it as sign and magnitude: byte 2 is 1 for
        /// negative and 0 otherwise, and byte 3 holds the absolute value. For example, -15 becomes
        /// 1, 15 and 25 becomes 0, 25.
        /// </summary>
        public override bool SetTECTemperature(int Temperature)
        {
            lock (locker)
            {
                Thread.Sleep(20);
                if (Temperature < -20)
                {
                    Temperature = -20;
                }
                else if (Temperature > 60)
                {
                    Temperature = 60;
                }

                byte[] buff = new byte[4];
                buff[0] = 0x04;
                buff[1] = ConstValue.SET_TEC_Tempreture;
                buff[2] = 0x00;
                if (Temperature < 0)
                {
                    buff[2] = 0x01;
                }
                buff[3] = Convert.ToByte(Math.Abs(Temperature));

                return cmd.EP1Write(buff);

            }
        }

        /// <summary>
        /// Sends a three-byte frame with opcode 0x0A, where the mode goes in the last byte
        /// unchanged. TriggerMode must be in 0..255, or Convert.ToByte throws OverflowException.
        /// </summary>
        public override bool setTriggerMode(int TriggerMode)
        {
            lock (locker)
            {
                Thread.Sleep(20);
                byte[] buff = new byte[3];
                buff[0] = 0x0A;
                buff[1] = 0x00;
                buff[2] = Convert.ToByte(TriggerMode);

                return cmd.EP1Write(buff);
            }
        }

        /// <summary>
        /// A 0x03, 0x00 family frame with third byte 0x12.
        /// </summary>
        public override bool setMBOn()
        {
            lock (locker)
            {
                Thread.Sleep(20);
                Byte[] buff = new Byte[3];
                buff[0] = 0x03;
                buff[1] = 0x00;
                buff[2] = 0x12;

                return cmd.EP1Write(buff);
            }
        }

        /// <summary>
        /// A 0x03, 0x00 family frame with third byte 0x10.
        /// </summary>
        public override bool setMBOff()
        {
            lock (locker)
            {
                Thread.Sleep(20);
                Byte[] buff = new Byte[3];
                buff[0] = 0x03;
                buff[1] = 0x00;
                buff[2] = 0x10;

                return cmd.EP1Write(buff);
            }
        }

        /// <summary>
        /// Accepts only 0 or 1. Any other flag returns false and sends nothing. The payload is the
        /// marker 0xA0 followed by 0x11 for 1 or 0x00 for 0, the same pair
        /// getIsSupportedBoarderControl recognizes in a reply.
        /// </summary>
        public override bool setIsSupportedBoarderControl(int flag)
        {
            lock (locker)
            {
                if (flag == 1 || flag == 0)
                {
                    Thread.Sleep(20);
                    Byte[] buff = new Byte[4];
                    buff[0] = ConstValue.SET;
                    buff[1] = ConstValue.SET_IS_SUPPORTED_BORAD_CONTROL;
                    buff[2] = 0xA0;
                    buff[3] = (Byte)((flag == 1) ? 0x11 : 0x00);

                    return cmd.EP1Write(buff);
                }
                return false;
            }
        }

        /// <summary>
        /// Returns 2 when the query write fails. It returns 1 or 0 when the reply carries the 0xA0
        /// marker with 0x11 or 0x00. For any other reply, it decides from the firmware version list
        /// in DeviceConfig.
        /// </summary>
        public override int getIsSupportedBoarderControl()
        {
            lock (locker)
            {
                Thread.Sleep(20);
                Byte[] buff = new Byte[2];
                buff[0] = ConstValue.GET;
                buff[1] = ConstValue.GET_IS_SUPPORTED_BORAD_CONTROL;
                // The firmware version is fetched before the query is written because
                // getFirmwareVersion does its own EP1 write and read. Calling it between the query
                // write and its read would put a second request ahead of that reply. A null
                // version becomes empty text, which makes the fallback return 0.
                String fw = getFirmwareVersion() ?? "";

                if (!cmd.EP1Write(buff))
                {
                    return 2;
                }

                Thread.Sleep(20);
                Byte[] data = cmd.EP1Read();
                if (data != null && data[0] == 0xA0 && data[1] == 0x11)
                {
                    return 1;
                }
                else if (data != null && data[0] == 0xA0 && data[1] == 0x00)
                {
                    return 0;
                }
                // Fallback check: if the first NUL or first space in the version sits at index 2
                // or later, the text before it is looked up in
                // FirmwareVersion_SupportBoardControl. The NUL is tried first and the space
                // second, and a match returns 1.
                if ((fw.IndexOf("\0") > 1 && DeviceConfig.FirmwareVersion_SupportBoardControl.Contains(fw.Substring(0, fw.IndexOf("\0")))) || (fw.IndexOf(" ") > 1 && DeviceConfig.FirmwareVersion_SupportBoardControl.Contains(fw.Substring(0, fw.IndexOf(" ")))))
                {
                    return 1;
                }
                return 0;
            }
        }
    }

}
