/*
 * Abstract base for a USB instrument whose type code marks it as a laser, spectrometer, Raman or
 * other device, holding shared settings and calibration state with default values. Subclasses
 * supply every hardware command through the abstract methods. The base class implements only field
 * getters, a stop flag, a CCD TEC check by serial number and a pixel-to-wavenumber conversion.
 * DeviceWrapper reaches each instance by index and forwards calls to it, using the public
 * constants here as fallbacks when no device is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Terra.utils;

namespace Terra
{
    public abstract class Device
    {
        /// <summary>
        /// Names returned by DeviceWrapper.getName for type codes 0, 1, 2 and any other value, in
        /// that order.
        /// </summary>
        public const string TYPE_IS_LASER = "Laser";
        public const string TYPE_IS_SPECTROMETER = "Spectrometer";
        public const string TYPE_IS_RAMAN = "Raman";
        public const string TYPE_IS_OTHER = "Other";
        /// <summary>
        /// Fallback that DeviceWrapper.getIntegrationRatio returns when no device exists; a live
        /// device instead reports the integrationRatio field, which starts at 250.
        /// </summary>
        public const int INTEGRATION_RATIO = 2400;
        /// <summary>
        /// Fallback for DeviceWrapper.getMaxLaserPower when no device exists; a live device reports
        /// maxLaserPower, which starts at 100.
        /// </summary>
        public const int MAX_POWER = 500;

        /// <summary>
        /// Default for excitedWaveLength and the fallback of DeviceWrapper.getLaserWavelength; in
        /// getWavenumberAtIndex the excitation wavelength is the divisor of the first term.
        /// </summary>
        public const int EXCITED_WAVELENGTH = 785;

        public int Pid;
        public int Vid;

        public string serialNumber = null;
        /// <summary>
        /// Type code read by DeviceWrapper.getName; left at its default of 0, it maps to
        /// TYPE_IS_LASER.
        /// </summary>
        public int type;
        //spectrometer
        public int numberOfPixels = 2048;
        public double integrationRatio = 250;
        public float minIntegrationTime = 1;
        public float maxIntegrationTime = 1200000;
        public float minReadDataTime = 1;
        public int maxIntensity = 0;
        public int maxLaserPower = 100;
        public int excitedWaveLength = EXCITED_WAVELENGTH;

        public string firmwareVersion = null;
        protected int index;
        protected double integrationTime = 500;
        protected int Averagetimes = 1;
        protected int BoxcarWidth = 0;
        protected string slit;
        protected double[] waveLength = null;
        protected double[] waveNumber = null;
        protected double[] NonlinearCoeff = null;
        /// <summary>
        /// Cached wavelength polynomial coefficients; getWavenumberAtIndex fills this from
        /// getWavelengthCalicoeff the first time it is needed and reuses it afterwards.
        /// </summary>
        protected double[] WavelengthCalicoeff = null;
        protected double[] YCalicoeff = null;
        /// <summary>
        /// When non-null, getWavenumberAtIndex evaluates this polynomial directly and ignores both
        /// the wavelength calibration and the excitation wavelength.
        /// </summary>
        protected double[] YJCalicoeff = null;
        protected int[] Badpoint = null;
        protected double[] PowerCalicoeff = null;
        /// <summary>
        /// Set by stopSpectrum; nothing in this base class reads or clears it, so its effect rests
        /// with subclasses.
        /// </summary>
        protected Boolean stopSpectrumFlag = false;

        /// <summary>
        /// Listener list left to subclasses; the base class neither adds to it nor reads it.
        /// </summary>
        protected List<DeviceWrapper.ListenSpectrum> listenSpectrums = new List<DeviceWrapper.ListenSpectrum>();

        //******************Common*********************
        public abstract void setBoxcarWidth(int numberOfPixel);
        public abstract void setScansToAverage(int averagetimes);
        public abstract Boolean setSerialNumber(string sn);
        /// <summary>
        /// 获得最大的阈值需采用这个方法参数
        /// </summary>
        /// <returns></returns>
        public abstract int getMaxThresholdOfPixels();

        public abstract string getSlit();
        public abstract Boolean setSlit(string slit);
        public abstract string getFpgaVersion();
        public abstract string getFirmwareVersion();
        public abstract Boolean setFirmwareVersion(string FirmwareVersion);
        public abstract int[] getBadPoint();
        public abstract Boolean setBadPoint(string badPoint);
        public abstract int getNonlinearOrder();
        public abstract Boolean setNonlinearOrder(string NonlinearOrder);
        public abstract Boolean isSupportedBoarderControl();
        public abstract Boolean setIsSupportedBoarderControl(Boolean isSupported);
        public abstract Boolean setMBOn();
        public abstract Boolean setMBOff();
        public int getNumberOfPixels()
        {
            return numberOfPixels;
        }
        /// <summary>
        /// Only raises the flag; it does not wait for or interrupt an acquisition by itself.
        /// </summary>
        public void stopSpectrum()
        {
            stopSpectrumFlag = true;
        }

        public float getMaxIntegrationTime()
        {
            return maxIntegrationTime;
        }

        public float getMinIntegrationTime()
        {
            return minIntegrationTime;
        }

        public int getmaxIntensity()
        {
            return maxIntensity;
        }
        
        public abstract Boolean setLaserAllOn();
        public abstract Boolean setLaserAllOff();
        public abstract Boolean setLaserPower(int power);
        public abstract Boolean setLaserPWM(int number);
        public abstract Boolean setLaserPWMCorrect(int number);
        public abstract Boolean setLaserCurrent(int current);
        public abstract Boolean setLaserPeriod(int rate);
        public abstract Boolean setExcitedWaveLength(int excitedWaveLength);
        public abstract int getLaserWavelength();
        public abstract Boolean setLaserWavelength(string Laserwavelength);
        public abstract double[] getPowerCalicoeff();
        public abstract Boolean setPowerCalicoeff(string PowerCalicoeff);
        public abstract Boolean setLDOn();
        public abstract Boolean setLDOff();
        public abstract Boolean setLaserPowerOn();
        public abstract Boolean setLaserPowerOff();
        public abstract Boolean setTECOn();
        public abstract Boolean setTECOff();
        public abstract Boolean setTECTemperature(int Temperature);
        public abstract byte[] readLaserState();
        public float getMinReadDataTime()
        {
            return minReadDataTime;
        }

        public double getIntegrationRatio()
        {
            return integrationRatio;
        }
        /// <summary>
        /// Turns a pixel index, which may be fractional, into a wavenumber rounded to two decimals.
        /// Whichever calibration array is used must hold at least four terms, because indices 0 to
        /// 3 are read without a length check.
        /// </summary>
        public double getWavenumberAtIndex(double index)
        {
            double filter = 0;
            if (YJCalicoeff != null)
            {
                // Cubic in the index; its result is taken as the wavenumber as it stands, with no
                // excitation term.
                filter = YJCalicoeff[0] + YJCalicoeff[1] * index + YJCalicoeff[2] * index * index
                                        + YJCalicoeff[3] * index * index * index;
            }
            else
            {
                if (WavelengthCalicoeff == null)
                {
                    // Lazy load: the first call without YJ coefficients pays for the device read,
                    // and later calls use the cached array.
                    WavelengthCalicoeff = getWavelengthCalicoeff();
                }
                filter = WavelengthCalicoeff[0] + WavelengthCalicoeff[1] * index + WavelengthCalicoeff[2] * index * index
                                        + WavelengthCalicoeff[3] * index * index * index;
                // Raman shift 1e7/λex − 1e7/λ, which is in cm⁻¹ when wavelengths are in nm.
                // Example: coefficients [800,0,0,0] with excitation 785 give 12738.8535 − 12500 =
                // 238.8535.
                filter =10000000.0/excitedWaveLength - 10000000/filter;
            }
            // Scales by 100, rounds to an integer and scales back, so 238.8535 becomes 238.85;
            // Math.Round by default rounds exact halves to the even neighbour.
            return Math.Round(filter*100)/100;
        }
        public abstract Boolean setTriggerMode(int TriggerMode);

        //******************Common*********************
        //******************Spectrometer*********************

        /// <summary>
        /// 设置积分时间
        /// </summary>
        /// <returns></returns>
        public abstract Boolean setIntegrationTime(double integrationTime);

        public abstract double getIntegrationTime();

        public abstract double[] getWavelengths();

        //新接口 频域谱
        public abstract double[] getWavenumbers();

        public abstract void startListenSpectrum(DeviceWrapper.ListenSpectrum ls);
        public abstract void stopListenSpectrum(DeviceWrapper.ListenSpectrum ls);
        public abstract double[] getSpectrum();
        public abstract double[] getResetSpectrum();
        public abstract Boolean checkReadyForSpectrum();
        public abstract Boolean isSpectrumValid();
        public abstract double[] getWavelengthCalicoeff();
        public abstract double[] getYJCalicoeff();
        public abstract Boolean setYJCalicoeff(string[] yjCoeff);

        public abstract Boolean setWavelengthCalicoeff(string[] WavelengthCalicoeff);
        public abstract double[] getNonLinearCalicoeff();
        public abstract Boolean setNonLinearCalicoeff(string[] NonLinearCalicoeff);
        public abstract double[] getYCaliCoeff();
        public abstract Boolean setYCaliCoeff(string[] YCaliCoeff);

        //******************Spectrometer*********************



        //******************CCD TEC*********************
        public Boolean isSupportCCDTEC()
        {
            // False when serialNumber is null. Otherwise the result is true as soon as any entry
            // of DeviceConfig.ccdDevices occurs inside the serial number, so an entry matches
            // anywhere in the string, not only as a whole.
            Boolean flag = false;
            if (serialNumber != null)
            {
                foreach (String devNumber in DeviceConfig.ccdDevices)
                {
                    if (serialNumber.Contains(devNumber))
                    {
                        flag = true;
                        break;
                    }
                }
            }
            return flag;
        }
        public abstract Boolean setCCDTECPowerOn();
        public abstract Boolean setCCDTECPowerOff();
        public abstract Boolean setCCDTECEnable();
        public abstract Boolean setCCDTECUnable();
        public abstract Boolean setCCDTECTemperature(int Temperature);
        public abstract byte[] getCCDTECState();
        //******************CCD TEC*********************

        
        public abstract byte[] universalDataRead();
        public abstract Boolean universalDataWrite(byte[] data);

    }
}
