/*
 * Gives callers an index-based facade over the connected instruments. One UsbWrapper instance,
 * created with the object, does the enumeration and lookup, and the open methods call its
 * InitDevices. Nearly every other method asks getDevice for the Device at the given index,
 * forwards to the matching Device member and returns the result unchanged. Descriptor strings,
 * device detection and closing go straight to the UsbWrapper instead.
 */
using System;
using System.Collections.Generic;

namespace LQ_Optics_SDK
{
    public class DeviceWrapper : IDeviceWrapper
    {
        /// <summary>
        /// The single UsbWrapper that all forwarding methods in this class go through; per-index
        /// calls resolve their Device from it on each call, and nothing is cached here.
        /// </summary>
        UsbWrapper Usbwrapper = new UsbWrapper();

        /// <summary>
        /// 获取创建的所有设备
        /// </summary>
        /// <returns>设备链表</returns>
        public List<Device> OpenAndReadAllDevices()
        {
            // Hands back the list InitDevices returns, so the caller gets the Device objects
            // themselves and can call them without an index.
            return Usbwrapper.InitDevices();
            
        }

        public int OpenAllDevices()
        {
            // Calls InitDevices again, so calling this after OpenAndReadAllDevices runs the
            // initialisation a second time.
            List<Device> tmp = Usbwrapper.InitDevices();
            // Turns an empty list into -1 after a console message, so callers test for a negative
            // result rather than 0; three devices yield 3.
            if (tmp.Count > 0)
            {
                return tmp.Count;
            }
            else
            {
                Console.WriteLine("没有设备连接！");
                return -1;
            }
        }

        public void CloseAllDevices()
        {
            // Closing is delegated whole to UsbWrapper; no device list is held here to clear.
            Usbwrapper.CloseAllDevice();
        }

        public string getSerialNumber(int DeviceIndex)
        {
            // Like the methods below, looks the Device up through getDevice on every call and
            // returns that Device's own answer.
            return Usbwrapper.getDevice(DeviceIndex).getSerialNumber();
        }

        public bool setSeiralNumber(int DeviceIndex, string SerialNumber)
        {
            // Forwards the new serial number to the device and returns its success flag; the
            // method is spelled setSeiralNumber and callers must use that spelling.
            return Usbwrapper.getDevice(DeviceIndex).setSerialNumber(SerialNumber);
        }

        public int getType(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getType();
        }

        public string getName(int DeviceIndex)
        {
            // Maps the type code from getType to a display name: 0, 1 and 2 get their own names,
            // and any other code, for example 3, falls to the default branch.
            switch(getType(DeviceIndex))
            {
                case 0:
                    return "激光器";
                case 1:
                    return "光谱仪";
                case 2:
                    return "拉曼";
                // Any unlisted code lands here, so a new device type reads as the fallback name
                // until a case is added for it.
                default:
                    return "其他设备";
                    
            }
        }

        public int getExcitedWaveLength(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getExcitedWaveLength();
        }

        public int getPid(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getPid();
        }

        public int getVid(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getVid();
        }

        public String getManufactureString(int DeviceIndex)
        {
            // The three descriptor-string getters take the index straight to UsbWrapper and never
            // fetch a Device here.
            return Usbwrapper.getManufactureString(DeviceIndex);
        }

        public String getSerialString(int DeviceIndex)
        {
            return Usbwrapper.getSerialString(DeviceIndex);
        }

        public String getProductString(int DeviceIndex)
        {
            return Usbwrapper.getProductString(DeviceIndex);
        }

        public int getIsSupportedBoarderControl(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getIsSupportedBoarderControl();
        }

        public bool setIsSupportedBoarderControl(int DeviceIndex,int flag)
        {
            return Usbwrapper.getDevice(DeviceIndex).setIsSupportedBoarderControl(flag);
        }
        public bool setMBOn(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).setMBOn();
        }
        public bool setMBOff(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).setMBOff();
        }
        
        public void DetectDevices()
        {
            // Forwards to UsbWrapper without touching any device list in this class.
            Usbwrapper.DetectDevices();
        }

        public int getNumberOfPixels(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getNumberOfPixels();
        }

        public float getMinIntegrationTime(int DeviceIndex)
        {
            // Returns the float limit from Device, while setIntegrationTime below takes a double.
            return Usbwrapper.getDevice(DeviceIndex).getMinIntegrationTime();
        }

        public float getMaxIntegrationTime(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getMaxIntegrationTime();
        }

        public int getmaxIntensity(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getmaxIntensity();
        }

        public float getMinReadDataTime(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getMinReadDataTime();
        }

        public int getMaxValueOfPixel(int DeviceIndex)
        {
            // Abstract in Device, so the value comes from the subclass rather than from a base
            // field.
            return Usbwrapper.getDevice(DeviceIndex).getMaxValueOfPixel();
        }

        public string getSlit(int DeivceIndex)
        {
            return Usbwrapper.getDevice(DeivceIndex).getSlit();
        }

        public bool setSlit(int DeivceIndex, String Slit)
        {
            return Usbwrapper.getDevice(DeivceIndex).setSlit(Slit);
        }

        public string getFirmwareVersion(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getFirmwareVersion();
        }

        public bool setFirmwareVersion(int DeviceIndex,String FirmwareVersion)
        {
            return Usbwrapper.getDevice(DeviceIndex).setFirmwareVersion(FirmwareVersion);
        }

        public bool isFeatureSupportedBoardTemperature(int DeivceIndex)
        {
            throw new NotImplementedException();
        }

        public double[] getWavelengths(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getWavelengths();
            
        }

        public double getWavelength(int DeviceIndex, int pixel)
        {
            // Checks the pixel against the device's pixel count before indexing. With 2048 pixels,
            // pixel 0 returns the first wavelength and pixel 2047 the last, while pixel 2048 or -1
            // returns -1 rather than indexing.
            int tmp = Usbwrapper.getDevice(DeviceIndex).getNumberOfPixels();
            // Reads one entry of the full array that getWavelengths returns; -1 is the
            // out-of-range result, so callers compare against it.
            if (pixel < tmp && pixel >= 0)
                return Usbwrapper.getDevice(DeviceIndex).getWavelengths()[pixel];
            else
                return -1;
        }

        public double[] getSpectrum(int DeviceIndex)
        {
           return Usbwrapper.getDevice(DeviceIndex).getSpectrum();
        }

        public void setBoxcarWidth(int DeviceIndex, int numberOfPixelsOnEitherSideOfCenter)
        {
            throw new NotImplementedException();
        }

        public void setScansToAverage(int DeviceIndex, int numberOfScansToAverage)
        {
           // Passes the count to the device without checking it; stopAveraging below uses the same
           // call with 0.
           Usbwrapper.getDevice(DeviceIndex).setScansToAverage(numberOfScansToAverage);
        }


        
        public bool setIntegrationTime(int DeviceIndex, double time)
        {

            // The double is handed to the device as is; no range check happens here against
            // getMinIntegrationTime or getMaxIntegrationTime.
            return Usbwrapper.getDevice(DeviceIndex).setIntegrationTime(time);
        }

        public void setCorrectForElectricalDark(int DeviceIndex, int enableFlag)
        {
            throw new NotImplementedException();
        }

        public void setCorrectForDetectorNonlinearity(int DeviceIndex, int enableFlag)
        {
            throw new NotImplementedException();
        }

        public void setStrobeEnable(int DeviceIndex, int enableFlag)
        {
            throw new NotImplementedException();
        }

        public void stopAveraging(int DeviceIndex)
        {
            // Stops averaging by setting the scan count back to 0, the same value Device starts
            // Averagetimes at.
            Usbwrapper.getDevice(DeviceIndex).setScansToAverage(0);
        }

        public bool isSpectrumValid(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).isSpectrumValid();
        }


        public string getBadpoint(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getBadPoint();
        }

        public bool setBadpoint(int DeviceIndex, string BadPoint)
        {
            return Usbwrapper.getDevice(DeviceIndex).setBadPoint(BadPoint);
        }


        public string getNonlinearOrder(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getNonlinearOrder();
        }

        public bool setNonlinearOrder(int DeviceIndex, string NonlinearOrder)
        {
            return Usbwrapper.getDevice(DeviceIndex).setNonlinearOrder(NonlinearOrder);
        }



        public string[] getWavelengthCalicoeff(int DeviceIndex)
        {
            // Calibration coefficients travel as string arrays in both directions; this class
            // neither parses nor validates them.
            return Usbwrapper.getDevice(DeviceIndex).getWavelengthCalicoeff();
        }

        public bool setWavelengthCalicoeff(int DeviceIndex, string[] WavelengthCalicoeff)
        {
            return Usbwrapper.getDevice(DeviceIndex).setWavelengthCalicoeff(WavelengthCalicoeff);
        }

        public string[] getNonLinearCalicoeff(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getNonLinearCalicoeff();
        }
        public string[] getYCaliCoeff(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getYCaliCoeff();
        }

        public bool setNonLinearCalicoeff(int DeviceIndex, string[] NonLinearCalicoeff)
        {
            return Usbwrapper.getDevice(DeviceIndex).setNonLinearCalicoeff(NonLinearCalicoeff);
        }
        public bool setYCaliCoeff(int DeviceIndex, string[] YCaliCoeff)
        {
            return Usbwrapper.getDevice(DeviceIndex).setYCaliCoeff(YCaliCoeff);
        }


        public bool setTriggerMode(int DeviceIndex, int TriggerMode)
        {
            // The trigger mode is an int passed through unchanged; no value is checked here.
            return Usbwrapper.getDevice(DeviceIndex).setTriggerMode(TriggerMode);
        }

        public bool setLaserAllOn(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).setLaserAllOn();
        }

        public bool setLaserAllOff(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).setLaserAllOff();
        }

        public bool setLaserPower(int DeviceIndex, int power)
        {
            // Power goes to the device unchecked; getMaxLaserPower below reports the device's
            // upper bound, 100 by default.
            return Usbwrapper.getDevice(DeviceIndex).setLaserPower(power);
        }

        public bool SetLDOn(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).SetLDOn();
        }

        public bool SetLDOff(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).SetLDOff();
        }




        public bool SetTECOn(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).SetTECOn();
        }

        public bool SetTECOff(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).SetTECOff();
        }

        public byte[] ReadLaserState(int DeviceIndex)
        {
            // Returns the device's raw state bytes without decoding them.
            return Usbwrapper.getDevice(DeviceIndex).ReadLaserState();
        }


        public bool setLaserCurrent(int DeviceIndex, int current)
        {
            return Usbwrapper.getDevice(DeviceIndex).setLaserCurrent(current);
        }

        public bool setLaserPeriod(int DeviceIndex, int Period)
        {
            return Usbwrapper.getDevice(DeviceIndex).setLaserPeriod(Period);
        }

        public bool setTECTemperature(int DeviceIndex, int Temperature)
        {
            // Forwards to Device.SetTECTemperature, whose name differs only in the capital S.
            return Usbwrapper.getDevice(DeviceIndex).SetTECTemperature(Temperature);
        }


        public string getLaserWavelength(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getLaserWavelength();
        }

        public bool setLaserWavelength(int DeviceIndex, string Laserwavelength)
        {
            return Usbwrapper.getDevice(DeviceIndex).setLaserWavelength(Laserwavelength);
        }

        public string getPowerCalicoeff(int DeviceIndex)
        {
            return Usbwrapper.getDevice(DeviceIndex).getPowerCalicoeff();
        }

        public bool setPowerCalicoeff(int DeviceIndex, string PowerCalicoeff)
        {
            return Usbwrapper.getDevice(DeviceIndex).setPowerCalicoeff(PowerCalicoeff);
        }
        public int getMaxLaserPower(int DeviceIndex)
        {
            // Reads MaxLaserPower from the device, which defaults to 100 and holds until a
            // subclass changes it.
            return Usbwrapper.getDevice(DeviceIndex).getMaxLaserPower();
        }
        public int getIntegrationRatio(int DeviceIndex)
        {
            // Returns the device's integration ratio, 250 unless a subclass has set another value.
            return Usbwrapper.getDevice(DeviceIndex).getIntegrationRatio();
        }
    }
}
