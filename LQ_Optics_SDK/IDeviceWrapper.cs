using System;
using System.Collections.Generic;
using System.Linq;

namespace LQ_Optics_SDK
{
    /// <summary>
    /// Declared without an access modifier, so the interface is internal to this assembly. Every
    /// per-device member takes a DeviceIndex that chooses which device it acts on.
    /// </summary>
    interface IDeviceWrapper
    {
                // Big funcions...
        List<Device> OpenAndReadAllDevices();
        int OpenAllDevices();
        void CloseAllDevices();
        int getPid(int DeviceIndex);                        //Get Product id from USB.
        int getVid(int DeviceIndex);                         //Get vendor id from USB devices.
                                                        
        string getManufactureString(int DeviceIndex);        //Get Manu factory from Usb.                      
        string getSerialString(int DeviceIndex);             //Get Serial number from Usb.
        string getProductString(int DeviceIndex);            //Get Product string from Usb.

        int getIsSupportedBoarderControl(int DeviceIndex); // check if bordercontrol is supported.
        /// <summary>
        /// The flag is an int rather than a bool, matching the int that
        /// getIsSupportedBoarderControl returns, so both sides must agree on its values.
        /// </summary>
        bool setIsSupportedBoarderControl(int DeviceIndex, int flag); //Set Boarder control flag.
        bool setMBOn(int DeviceIndex);                  // Torn truning functions.
        bool setMBOff(int DeviceIndex);
        // ************for usbWrapper interface***************//        

        void DetectDevices();

        string getSerialNumber(int DeviceIndex);                  // Get Serial number from configuration.
        bool setSeiralNumber(int DeviceIndex, string SerialNumber);// Set Serial number to configuration.
        int getType(int DeviceIndex);                              // Get Type of all devices
        string getName(int DeviceIndex);                         //Get name of all device.
        int getNumberOfPixels(int DeviceIndex);                    // Get  number of device's pixels.
        float getMinIntegrationTime(int DeviceIndex);            // Get minimum InteigrationTime of device
        float getMaxIntegrationTime(int DeviceIndex);            // Get Maximum IntegrationTime of device
        int getmaxIntensity(int DeviceIndex);                      // Get MaximumIntensity of device
        float getMinReadDataTime(int DeviceIndex);               // Get minmum read data time of device
        int getMaxValueOfPixel(int DeviceIndex);                   // Get maximum value of pixel.
        string getSlit(int DeviceIndex);                  // Get slit of device 
        bool setSlit(int DeivceIndex, string Slit);  //Set Slit for device 
        string getFirmwareVersion(int DeviceIndex);  // Get Firmware Version of device
        bool setFirmwareVersion(int DeviceIndex, string FirmwareVersion);// Set FirmwareVersion of device
        bool isFeatureSupportedBoardTemperature(int DeivceIndex); // Check if this device supports bootard temperature. 
        double[] getWavelengths(int DeviceIndex);            // Get wavelengths of device;
        /// <summary>
        /// Single-pixel form of getWavelengths.
        /// </summary>
        double getWavelength(int DeviceIndex, int pixel);    // Get wavelength of device at X index pixel.
        double[] getSpectrum(int DeviceIndex);                 // Get Spectrum value of pixel but not round.
        void setBoxcarWidth(int DeviceIndex, int numberOfPixelsOnEitherSideOfCenter);   // set Boxcar width for device.
        void setScansToAverage(int DeviceIndex, int numberOfScansToAverage);              // Sset average of device. 
        /// <summary>
        /// The time is a double, while getMinIntegrationTime and getMaxIntegrationTime report
        /// float, so comparing against those bounds widens them to double.
        /// </summary>
        bool setIntegrationTime(int DeviceIndex, double time);                                  // Set integration time of device.
        /// <summary>
        /// Enable flags here are ints, not bools, as in setCorrectForDetectorNonlinearity and
        /// setStrobeEnable.
        /// </summary>
        void setCorrectForElectricalDark(int DeviceIndex, int enableFlag);                  // Set Dark value for spectrum data.
        void setCorrectForDetectorNonlinearity(int DeviceIndex, int enableFlag);          // set nonlinearity for detector of device.
        void setStrobeEnable(int DeviceIndex, int enableFlag);                              // set Strobe enable flag on  
        void stopAveraging(int DeviceIndex);                                                 // stop averaging on device.
        bool isSpectrumValid(int DeviceIndex);                                                // Check if this spectrum is valid.
        string getBadpoint(int DeviceIndex);                                  //pixels of device with no light;
        bool setBadpoint(int DeviceIndex, string BadPoint);                  // Set Badpoint to device 
        string getNonlinearOrder(int DeviceIndex);               //non linear value for detector;
        bool setNonlinearOrder(int DeviceIndex, string NonlinearOrder);   //Set non lineanr Order for detector;
        /// <summary>
        /// Calibration coefficients are exchanged as strings, so a caller that needs numbers has to
        /// parse each entry itself.
        /// </summary>
        string[] getWavelengthCalicoeff(int DeviceIndex);      // Get calicofficients of wavelegths.
        bool setWavelengthCalicoeff(int DeviceIndex, string[] WavelengthCalicoeff);   // Set Calicoefficients of wavelengths
        string[] getNonLinearCalicoeff(int DeviceIndex);       // get coefficients of nonlinear data.
        bool setNonLinearCalicoeff(int DeviceIndex, string[] NonLinearCalicoeff);   // set coefficients of nonlinear data.
        string[] getYCaliCoeff(int DeviceIndex);               // Get coefficients of Y(second coefficents )
        bool setYCaliCoeff(int DeviceIndex, string[] YCaliCoeff);       // Set coefficients of Y.

        bool setTriggerMode(int DeviceIndex, int TriggerMode);               //Set this device trigger mode.
        int getIntegrationRatio(int DeviceIndex);
        bool setLaserAllOn(int DeviceIndex);                                 //Torn on Laser on device.
        bool setLaserAllOff(int DeviceIndex);                                // Torn off all laser on device.
        int getExcitedWaveLength(int DeviceIndex);
        bool setLaserPower(int DeviceIndex, int power);          // set laser power of device.
        bool SetLDOn(int DeviceIndex);                                      // Torn on Laser on device.        
        bool SetLDOff(int DeviceIndex);                                     // Torn off laer.
        bool SetTECOn(int DeviceIndex);                                     // Torn on thermocooler
        bool SetTECOff(int DeviceIndex);                                    // Torn off Thermocooler
        /// <summary>
        /// The state comes back as raw bytes, and this interface gives them no field layout.
        /// </summary>
        byte[] ReadLaserState(int DeviceIndex);                             // Read laser state.
        bool setLaserCurrent(int DeviceIndex, int current);               // set Laser current of device.
        bool setLaserPeriod(int DeviceIndex, int rate);                   // Set laser period of device. 
        bool setTECTemperature(int DeviceIndex, int Temperature);          // set thermocooler temperature of device.
        string getLaserWavelength(int DeviceIndex);                          // Get Laser wavelength of device
        bool setLaserWavelength(int DeviceIndex, string Laserwavelength);   // set laser wavelength of device.
        /// <summary>
        /// Unlike the wavelength, nonlinear and Y coefficient sets, power coefficients are a single
        /// string rather than an array.
        /// </summary>
        string getPowerCalicoeff(int DeviceIndex);                           // Get Power clicofficients of device.
        bool setPowerCalicoeff(int DeviceIndex, string PowerCalicoeff);      //Set power clicofficients of device.
        int getMaxLaserPower(int DeviceIndex);                               //Get maximum laser power of device.
         
    }
}
