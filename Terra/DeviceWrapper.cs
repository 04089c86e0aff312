/*
 * Static facade that lets callers address instruments by an integer index instead of holding
 * Device objects. A single shared UsbWrapper supplies the device list through InitDevices and each
 * lookup through getDevice. Nearly every method resolves the index, returns a fixed fallback when
 * the lookup yields null, and otherwise forwards to the matching Device member. The fallbacks
 * differ by method (false, null, 0, -1 or a Device constant), so callers must know which value
 * marks a missing device. The nested ListenSpectrum interface is the element type of Device's
 * listener list.
 */
using System;
using System.Collections.Generic;
using Terra.utils;
namespace Terra
{
    public class DeviceWrapper
    {
        /// <summary>
        /// Callback contract passed to Device.startListenSpectrum and used as the element type of
        /// Device.listenSpectrums; its single method takes a spectrum as a double array.
        /// </summary>
        public interface ListenSpectrum
        {
            void OnListenSpectrum(double[] spectrum);
        }
        /// <summary>
        /// One static UsbWrapper serves the whole process, so every static method here goes through
        /// the same instance, whoever the caller is.
        /// </summary>
        static UsbWrapper Usbwrapper = new UsbWrapper();
        /// <summary>
        /// Returns the InitDevices list unchanged, giving callers Device objects directly rather
        /// than indices.
        /// </summary>
        public static List<Device> openAndReadAllDevices()
        {
            return Usbwrapper.InitDevices();
        }

        /// <summary>
        /// Makes the same InitDevices call but keeps only the count. When the list is empty it logs
        /// a message through Utils.log and returns 0; later access is by index through getDevice.
        /// </summary>
        public static int openAllDevices()
        {
            List<Device> devices = Usbwrapper.InitDevices();
            if (devices.Count > 0)
            {
                return devices.Count;
            }
            Utils.log("没有设备连接！");
            return 0;
        }

        /// <summary>
        /// Central lookup for every index-taking method below; they all treat a null result as no
        /// device at that index.
        /// </summary>
        public static Device getDevice(int index)
        {
            return Usbwrapper.getDevice(index);
        }

        public static void closeAllDevices()
        {
            Usbwrapper.CloseAllDevice();
        }

        /// <summary>
        /// Reads the public serialNumber field directly, so the result is null both when no device
        /// is found and when the field was never set.
        /// </summary>
        public static string getSerialNumber(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? null : getDevice(DeviceIndex).serialNumber;
        }
        /// <summary>
        /// Typical setter pattern: the index is resolved twice, once for the null test and once for
        /// the call. False comes back when no device is found, so a false result cannot tell a
        /// missing device from a refused command.
        /// </summary>
        public static Boolean setSeiralNumber(int DeviceIndex, string SerialNumber)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setSerialNumber(SerialNumber);
            }
            return false;
        }
        /// <summary>
        /// A missing device yields 0, the same code a laser has.
        /// </summary>
        public static int getType(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? 0 : getDevice(DeviceIndex).type;
        }

        /// <summary>
        /// Maps codes 0, 1 and 2 to the laser, spectrometer and Raman names and any other value to
        /// TYPE_IS_OTHER. Because getType returns 0 for a missing device, such an index is named
        /// TYPE_IS_LASER.
        /// </summary>
        public static string getName(int DeviceIndex)
        {
            int type = getType(DeviceIndex);
            switch (type)
            {
                case 0:
                    return Device.TYPE_IS_LASER;
                case 1:
                    return Device.TYPE_IS_SPECTROMETER;
                case 2:
                    return Device.TYPE_IS_RAMAN;
                default:
                    return Device.TYPE_IS_OTHER;
            }
        }
        public static Boolean setExcitedWaveLength(int DeviceIndex, int excitedWaveLength)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setExcitedWaveLength(excitedWaveLength);
            }
            return false;
        }
        /// <summary>
        /// Pid and Vid are read from public fields and are 0 when no device is found.
        /// </summary>
        public static int getPid(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? 0 : getDevice(DeviceIndex).Pid;
        }
        public static int getVid(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? 0 : getDevice(DeviceIndex).Vid;
        }

        /// <summary>
        /// These three string getters pass the index straight to Usbwrapper without the Device null
        /// check used elsewhere, so what they give for an index without a device depends on
        /// UsbWrapper alone.
        /// </summary>
        public static string getManufactureString(int DeviceIndex)
        {
            return Usbwrapper.getManufactureString(DeviceIndex);
        }
        public static string getSerialString(int DeviceIndex)
        {
            return Usbwrapper.getSerialString(DeviceIndex);
        }
        public static string getProductString(int DeviceIndex)
        {
            return Usbwrapper.getProductString(DeviceIndex);
        }
        public static Boolean isSupportedBoarderControl(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).isSupportedBoarderControl();
            }
            return false;
        }
        /// <summary>
        /// 只用于测试目的
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <param name="flag"></param>
        /// <returns></returns>
        public static Boolean setIsSupportedBoarderControl(int DeviceIndex, Boolean flag)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setIsSupportedBoarderControl(flag);
            }
            return false;
        }
        public static Boolean setMBOn(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setMBOn();
            }
            return false;
        }
        public static Boolean setMBOff(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setMBOff();
            }
            return false;
        }
        /// <summary>
        /// 获得光谱仪总的像素数
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <returns></returns>
        public static int getNumberOfPixels(int DeviceIndex)
        {
            // 0 when no device is found, so a pixel loop bounded by this result runs zero times.
            return getDevice(DeviceIndex) == null ? 0 : getDevice(DeviceIndex).getNumberOfPixels();
        }

        /// <summary>
        /// The limit getters from here through getMaxThresholdOfPixels all return 0 for a missing
        /// device.
        /// </summary>
        public static float getMinIntegrationTime(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? 0 : getDevice(DeviceIndex).getMinIntegrationTime();
        }

        public static float getMaxIntegrationTime(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? 0 : getDevice(DeviceIndex).getMaxIntegrationTime();
        }
        public static int getmaxIntensity(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? 0 : getDevice(DeviceIndex).getmaxIntensity();
        }

        public static float getMinReadDataTime(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? 0 : getDevice(DeviceIndex).getMinReadDataTime();
        }

        public static int getMaxThresholdOfPixels(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? 0 : getDevice(DeviceIndex).getMaxThresholdOfPixels();
        }

        public static string getSlit(int DeivceIndex)
        {
            // The slit comes from the device's getSlit method; the result is null when no device
            // is found.
            return getDevice(DeivceIndex) == null ? null : getDevice(DeivceIndex).getSlit();
        }
        public static Boolean setSlit(int DeivceIndex, string Slit)
        {
            if (getDevice(DeivceIndex) != null)
            {
                return getDevice(DeivceIndex).setSlit(Slit);
            }
            return false;
        }

        /// <summary>
        /// Reads the firmwareVersion field rather than calling Device.getFirmwareVersion, so it
        /// returns whatever the field holds, which is null until something assigns it.
        /// </summary>
        public static string getFirmwareVersion(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? null : getDevice(DeviceIndex).firmwareVersion;
        }
        /// <summary>
        /// Unlike getFirmwareVersion above, this calls the device method.
        /// </summary>
        public static string getFpgaVersion(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? null : getDevice(DeviceIndex).getFpgaVersion();
        }
        public static Boolean setFirmwareVersion(int DeviceIndex, string FirmwareVersion)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setFirmwareVersion(FirmwareVersion);
            }
            return false;
        }

        public static double[] getWavelengths(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? null : getDevice(DeviceIndex).getWavelengths();
        }

        /// <summary>
        /// Returns one wavelength, or -1. With no device the size is -1, so the range test fails
        /// for every pixel. With a device, valid pixels run from 0 to getNumberOfPixels() − 1, e.g.
        /// 0 to 2047 at the default 2048, and pixel 2048 gives -1.
        /// </summary>
        public static double getWavelength(int DeviceIndex, int pixel)
        {
            int size = getDevice(DeviceIndex) == null ? -1 : getDevice(DeviceIndex).getNumberOfPixels();
            if (pixel < size && pixel >= 0)
            {
                // getWavelengths is called twice, once for the null test and once for indexing,
                // and the returned array must be at least getNumberOfPixels long or the indexing
                // throws.
                return getDevice(DeviceIndex) == null || getDevice(DeviceIndex).getWavelengths() == null ? -1 : getDevice(DeviceIndex).getWavelengths()[pixel];
            }
            return -1;
        }

        // new interface for 频域谱
        public static double[] getWavenumbers(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? null : getDevice(DeviceIndex).getWavenumbers();
        }

        /// <summary>
        /// Same range test and -1 result as getWavelength, applied to the wavenumber array.
        /// </summary>
        public static double getWavenumber(int DeviceIndex, int pixel)
        {
            int size = getDevice(DeviceIndex) == null ? -1 : getDevice(DeviceIndex).getNumberOfPixels();
            if (pixel < size && pixel >= 0)
            {
                return getDevice(DeviceIndex) == null || getDevice(DeviceIndex).getWavenumbers() == null ? -1 : getDevice(DeviceIndex).getWavenumbers()[pixel];
            }
            return -1;
        }

        /// <summary>
        /// A missing device makes this a silent no-op; nothing reports whether the listener was
        /// registered.
        /// </summary>
        public static void startListenSpectrum(int DeviceIndex, ListenSpectrum ls)
        {
            if (getDevice(DeviceIndex) != null)
            {
                getDevice(DeviceIndex).startListenSpectrum(ls);
            }
        }
        public static void stopListenSpectrum(int DeviceIndex, ListenSpectrum ls)
        {
            if (getDevice(DeviceIndex) != null)
            {
                getDevice(DeviceIndex).stopListenSpectrum(ls);
            }
        }

        /// <summary>
        /// 读取一次光谱
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <returns></returns>
        public static double[] getSpectrum(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? null : getDevice(DeviceIndex).getSpectrum();
        }

        public static double[] getResetSpectrum(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? null : getDevice(DeviceIndex).getResetSpectrum();
        }

        /// <summary>
        /// Sets only the device's stop flag; a missing device is ignored.
        /// </summary>
        public static void stopSpectrum(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                getDevice(DeviceIndex).stopSpectrum();
            }
        }
        public static Boolean checkReadyForSpectrum(int DeviceIndex)
        {
            // False covers both a missing device and a device that reports it is not ready.
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).checkReadyForSpectrum();
            }
            return false;
        }

        /// <summary>
        /// Returns void, so neither a missing device nor a rejected width reaches the caller.
        /// </summary>
        public static void setBoxcarWidth(int DeviceIndex, int numberOfPixel)
        {
            if (getDevice(DeviceIndex) != null)
            {
                getDevice(DeviceIndex).setBoxcarWidth(numberOfPixel);
            }
        }

        /// <summary>
        /// 设置平均光谱
        /// </summary>
        /// <param name="DeviceIndex"></param>
        /// <param name="numberOfScansToAverage"></param>
        public static void setScansToAverage(int DeviceIndex, int numberOfScansToAverage)
        {
            if (getDevice(DeviceIndex) != null)
            {
                getDevice(DeviceIndex).setScansToAverage(numberOfScansToAverage);
            }
        }

        /// <summary>
        /// 设置积分时间  integrationTime
        /// </summary>
        /// <returns></returns>
        public static Boolean setIntegrationTime(int DeviceIndex, double time)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setIntegrationTime(time);
            }
            return false;
        }

        public static double getIntegrationTime(int DeviceIndex)
        {
            // Returns -1 rather than 0 for a missing device, unlike most of the numeric getters
            // here.
            return getDevice(DeviceIndex) == null ? -1 : getDevice(DeviceIndex).getIntegrationTime();
        }
        /// <summary>
        /// 停止平均光谱
        /// </summary>
        /// <param name="DeviceIndex"></param>
        public static void stopAveraging(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                getDevice(DeviceIndex).setScansToAverage(0);
            }
        }
        public static Boolean isSpectrumValid(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).isSpectrumValid();
            }
            return false;
        }
        /// <summary>
        /// Bad points come from the device as an int array; the result is null when no device is
        /// found.
        /// </summary>
        public static int[] getBadpoint(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? null : getDevice(DeviceIndex).getBadPoint();
        }
        /// <summary>
        /// The bad points are passed on as one string, and the device's setBadPoint decides how to
        /// parse it.
        /// </summary>
        public static Boolean setBadpoint(int DeviceIndex, string BadPoint)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setBadPoint(BadPoint);
            }
            return false;
        }
        /// <summary>
        /// Returns 0 for a missing device.
        /// </summary>
        public static int getNonlinearOrder(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? 0 : getDevice(DeviceIndex).getNonlinearOrder();
        }
        public static Boolean setNonlinearOrder(int DeviceIndex, string NonlinearOrder)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setNonlinearOrder(NonlinearOrder);
            }
            return false;
        }
        public static double[] getWavelengthCalicoeff(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? null : getDevice(DeviceIndex).getWavelengthCalicoeff();
        }

        /// <summary>
        /// The calibration setters from here on pass string arrays through unchanged; converting
        /// them to numbers is up to the device implementation.
        /// </summary>
        public static Boolean setWavelengthCalicoeff(int DeviceIndex, string[] WavelengthCalicoeff)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setWavelengthCalicoeff(WavelengthCalicoeff);
            }
            return false;
        }
        public static double[] getNonLinearCalicoeff(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? null : getDevice(DeviceIndex).getNonLinearCalicoeff();
        }

        public static double[] getYCaliCoeff(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? null : getDevice(DeviceIndex).getYCaliCoeff();
        }
        public static Boolean setNonLinearCalicoeff(int DeviceIndex, string[] NonLinearCalicoeff)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setNonLinearCalicoeff(NonLinearCalicoeff);
            }
            return false;
        }
        public static Boolean setYCaliCoeff(int DeviceIndex, string[] YCaliCoeff)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setYCaliCoeff(YCaliCoeff);
            }
            return false;
        }

        public static Boolean setTriggerMode(int DeviceIndex, int TriggerMode)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setTriggerMode(TriggerMode);
            }
            return false;
        }

        /// <summary>
        /// Laser control group: each method forwards one command and returns false when no device
        /// is found, so a false here does not say which of the two cases occurred.
        /// </summary>
        public static Boolean setLaserAllOn(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setLaserAllOn();
            }
            return false;
        }
        public static Boolean setLaserAllOff(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setLaserAllOff();
            }
            return false;
        }
        public static Boolean setLaserPower(int DeviceIndex, int power)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setLaserPower(power);
            }
            return false;
        }
        public static Boolean setLaserPWM(int DeviceIndex, int number)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setLaserPWM(number);
            }
            return false;
        }
        public static Boolean setLaserPWMCorrect(int DeviceIndex, int number)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setLaserPWMCorrect(number);
            }
            return false;
        }
        public static Boolean setLDOn(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setLDOn();
            }
            return false;
        }
        public static Boolean setLDOff(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setLDOff();
            }
            return false;
        }
        public static Boolean setLaserPowerOn(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setLaserPowerOn();
            }
            return false;
        }
        public static Boolean setLaserPowerOff(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setLaserPowerOff();
            }
            return false;
        }
        public static Boolean setTECOn(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setTECOn();
            }
            return false;
        }
        public static Boolean setTECOff(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setTECOff();
            }
            return false;
        }
        /// <summary>
        /// Raw state bytes from the device, or null when there is no device; the device
        /// implementation defines their layout.
        /// </summary>
        public static byte[] readLaserState(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? null : getDevice(DeviceIndex).readLaserState();
        }
        public static Boolean setLaserCurrent(int DeviceIndex, int current)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setLaserCurrent(current);
            }
            return false;
        }
        public static Boolean setLaserPeriod(int DeviceIndex, int Period)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setLaserPeriod(Period);
            }
            return false;
        }
        public static Boolean setTECTemperature(int DeviceIndex, int Temperature)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setTECTemperature(Temperature);
            }
            return false;
        }
        public static int getLaserWavelength(int DeviceIndex)
        {
            // With no device this returns Device.EXCITED_WAVELENGTH (785) rather than 0.
            return getDevice(DeviceIndex) == null ? Device.EXCITED_WAVELENGTH : getDevice(DeviceIndex).getLaserWavelength();
        }
        public static Boolean setLaserWavelength(int DeviceIndex, string Laserwavelength)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setLaserWavelength(Laserwavelength);
            }
            return false;
        }
        public static double[] getPowerCalicoeff(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? null : getDevice(DeviceIndex).getPowerCalicoeff();
        }

        public static Boolean setPowerCalicoeff(int DeviceIndex, string PowerCalicoeff)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setPowerCalicoeff(PowerCalicoeff);
            }
            return false;
        }
        /// <summary>
        /// Reads the maxLaserPower field. A missing device yields MAX_POWER (500), while a present
        /// device whose field is untouched reports its default of 100.
        /// </summary>
        public static int getMaxLaserPower(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? Device.MAX_POWER : getDevice(DeviceIndex).maxLaserPower;
        }
        /// <summary>
        /// The fallback is INTEGRATION_RATIO (2400), whereas a present device reports its
        /// integrationRatio field, which is 250 unless changed.
        /// </summary>
        public static double getIntegrationRatio(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? Device.INTEGRATION_RATIO : getDevice(DeviceIndex).getIntegrationRatio();
        }

        /// <summary>
        /// The only CCD TEC method that Device implements itself: the answer comes from matching
        /// the serial number against DeviceConfig.ccdDevices, with no hardware call.
        /// </summary>
        public static Boolean isSupportCCDTEC(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).isSupportCCDTEC();
            }
            return false;
        }
        public static Boolean setCCDTECPowerOn(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setCCDTECPowerOn();
            }
            return false;
        }
        public static Boolean setCCDTECPowerOff(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setCCDTECPowerOff();
            }
            return false;
        }
        public static Boolean setCCDTECEnable(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setCCDTECEnable();
            }
            return false;
        }
        public static Boolean setCCDTECUnable(int DeviceIndex)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setCCDTECUnable();
            }
            return false;
        }
        public static Boolean setCCDTECTemperature(int DeviceIndex, int Temperature)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setCCDTECTemperature(Temperature);
            }
            return false;
        }
        /// <summary>
        /// Raw CCD TEC state bytes, or null when there is no device.
        /// </summary>
        public static byte[] getCCDTECState(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? null : getDevice(DeviceIndex).getCCDTECState();
        }

        /// <summary>
        /// Device.getWavenumberAtIndex uses its YJCalicoeff field in preference to the wavelength
        /// calibration whenever that field is non-null.
        /// </summary>
        public static Boolean setYJCalicoeff(int DeviceIndex, string[] yjCoeff)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).setYJCalicoeff(yjCoeff);
            }
            return false;
        }

        public static double[] getYJCalicoeff(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null ? null : getDevice(DeviceIndex).getYJCalicoeff();
        }
        /// <summary>
        /// Accepts a fractional index and passes it unchanged to the device polynomial; returns 0
        /// when no device is found. Example: a device with wavelength coefficients [800,0,0,0], no
        /// YJ coefficients and excitation 785 returns 238.85 for any index.
        /// </summary>
        public static double getWavenumberAtIndex(int DeviceIndex, double index)
        {
            return getDevice(DeviceIndex) == null ? 0 : getDevice(DeviceIndex).getWavenumberAtIndex(index);
        }
        
        /// <summary>
        /// Sets the static Utils.isLog flag, so the setting applies to the whole process, not to
        /// one device.
        /// </summary>
        public static void setLogView(bool isView)
        {
            Utils.isLog = isView;
        }
        /// <summary>
        /// Raw byte exchange with the device; apart from the null-device test, the wrapper adds no
        /// framing or checks of its own.
        /// </summary>
        public static byte[] universalDataRead(int DeviceIndex)
        {
            return getDevice(DeviceIndex) == null?null : getDevice(DeviceIndex).universalDataRead();
        }
        public static Boolean universalDataWrite(int DeviceIndex,byte[] data)
        {
            if (getDevice(DeviceIndex) != null)
            {
                return getDevice(DeviceIndex).universalDataWrite(data);
            }
            return false;
        }
    }
}
