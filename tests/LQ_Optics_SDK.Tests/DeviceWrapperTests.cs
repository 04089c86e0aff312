/*
 * Drives DeviceWrapper against the simulated USB devices: opening and hot-plug, identity strings,
 * model limits, spectra, stored calibration, laser and TEC control. Most tests point
 * LIBUSB_SIM_DEVICES at a new temporary copy of devices.txt, so the simulator reloads its devices
 * in their starting state. Written values are checked by reading them back, in one test after
 * closing and reopening. The environment variable is process-wide, so the tests cannot share it in
 * parallel.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using LibUsbDotNet;
using LQ_Optics_SDK;
using Xunit;

// The simulated devices are process-wide: run the tests one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LQ_Optics_SDK.Tests
{
    // Devices of stubs/LibUsbDotNet/devices.txt: 0 RAPI spectrometer, 1 B7BP Raman, 2 TB78 laser, 3 SEER other;
    // B7AP000005 (Raman) is not plugged in at start.
    public class DeviceWrapperTests
    {
        /// <summary>
        /// Indexes into the wrapper's list of opened devices, in the order of the device file.
        /// </summary>
        const int Spec = 0, Raman = 1;

        // A fresh copy of the device file gives each test devices in their starting state.
        static DeviceWrapper Open()
        {
            // A unique path matters: the simulator reparses the file only when the variable names
            // a path other than the last one loaded, so reusing a path would keep the previous
            // test's written state.
            string copy = Path.Combine(Path.GetTempPath(), "lqsim-" + Guid.NewGuid().ToString("N") + ".txt");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.txt"), copy);
            Environment.SetEnvironmentVariable("LIBUSB_SIM_DEVICES", copy);
            DeviceWrapper w = new DeviceWrapper();
            // Four devices in the file are plugged in at start; B7AP000005 is not.
            Assert.Equal(4, w.OpenAllDevices());
            return w;
        }

        /// <summary>
        /// Parameter slots are 16 bytes, zero-padded, so short values come back with trailing NUL
        /// characters.
        /// </summary>
        static string Text(string s) { return s.TrimEnd('\0'); }

        // Numbers read back equal those written, to the digits a 16-byte parameter slot holds.
        static void SameNumbers(string[] written, string[] read)
        {
            // The tolerance is relative: for 500.33333333333331 it is about 5e-7; for a written
            // "0" it is 0, so zero must come back exactly.
            for (int i = 0; i < written.Length; i++)
                Assert.Equal(double.Parse(written[i]), double.Parse(Text(read[i])), 1e-9 * Math.Abs(double.Parse(written[i])));
        }

        [Fact]
        public void OpensClassifiesClosesAndFollowsHotPlug()
        {
            DeviceWrapper w = Open();
            // Types by index: RAPI spectrometer 1, B7BP Raman 2, TB78 laser 0, SEER other 3.
            Assert.Equal(new[] { 1, 2, 0, 3 }, Enumerable.Range(0, 4).Select(w.getType));
            Assert.Equal("其他设备", w.getName(3));
            w.DetectDevices();
            // Plugging raises DeviceArrival; after DetectDevices the wrapper appends the new
            // device as index 4, typed like the other Raman.
            UsbDevice.Plug("B7AP000005");
            Assert.Equal("B7AP000005", w.getSerialNumber(4));
            Assert.Equal(2, w.getType(4));
            // Removing index 0 shifts the others down, so B7BP becomes index 0 and index 4 no
            // longer exists.
            UsbDevice.Unplug("RAPI000001");
            Assert.Equal("B7BP000002", w.getSerialNumber(0));
            Assert.Throws<ArgumentOutOfRangeException>(() => w.getType(4));
            w.CloseAllDevices();
            Assert.Throws<ArgumentOutOfRangeException>(() => w.getType(0));
            // Still four devices: RAPI is out but B7AP000005 is in.
            Assert.Equal(new[] { 0, 1, 2, 3 }, w.OpenAndReadAllDevices().Select(d => d.getIndex()));
        }

        [Fact]
        public void NoDevicePluggedInGivesMinusOne()
        {
            // With the variable unset the simulator lists no devices, and OpenAllDevices reports
            // -1.
            Environment.SetEnvironmentVariable("LIBUSB_SIM_DEVICES", null);
            Assert.Equal(-1, new DeviceWrapper().OpenAllDevices());
        }

        [Fact]
        public void IdentityIsReadAndWrittenBack()
        {
            DeviceWrapper w = Open();
            Assert.Equal("拉曼", w.getName(Raman));
            Assert.Equal("B7BP000002", w.getSerialNumber(Raman));
            Assert.Equal(new[] { 0x4658, 0x30 }, new[] { w.getVid(Raman), w.getPid(Raman) });
            Assert.Equal(new[] { "LQ Optics", "0000000002", "B7BP Raman" },
                new[] { w.getManufactureString(Raman), w.getSerialString(Raman), w.getProductString(Raman) });
            Assert.Equal("2.5.1-1.5.3", Text(w.getFirmwareVersion(Raman)));
            Assert.Equal("50", Text(w.getSlit(Raman)));
            // The values survive close and reopen because the simulated devices keep their state
            // while the variable still names the same file.
            Assert.True(w.setSeiralNumber(Raman, "B7BP000099") && w.setFirmwareVersion(Raman, "2.5.0-1.5.2") && w.setSlit(Raman, "100"));
            w.CloseAllDevices();
            w.OpenAllDevices();
            Assert.Equal("B7BP000099", w.getSerialNumber(Raman));
            Assert.Equal("2.5.0-1.5.2", Text(w.getFirmwareVersion(Raman)));
            Assert.Equal("100", Text(w.getSlit(Raman)));
        }

        [Fact]
        public void LimitsComeFromTheModelTables()
        {
            DeviceWrapper w = Open();
            Assert.Equal(new[] { 2048, 2400, 500, 65535 },
                new[] { w.getNumberOfPixels(Raman), w.getIntegrationRatio(Raman), w.getMaxLaserPower(Raman), w.getmaxIntensity(Raman) });
            // Minimum and maximum integration times and minimum read time, in the wrapper's units.
            Assert.Equal(new[] { 0.0225f, 1200000f, 0.8925f },
                new[] { w.getMinIntegrationTime(Raman), w.getMaxIntegrationTime(Raman), w.getMinReadDataTime(Raman) });
            // Index 2 is the laser module; it reports the same maximum power as the Raman.
            Assert.Equal(500, w.getMaxLaserPower(2));
        }

        [Fact]
        public void SpectrumFollowsIntegrationTimeAndAveraging()
        {
            DeviceWrapper w = Open();
            // Trigger mode 0 is set before the spectra are taken.
            Assert.True(w.setTriggerMode(Spec, 0));
            Assert.True(w.setIntegrationTime(Spec, 50));
            double[] a = w.getSpectrum(Spec);
            Assert.True(w.isSpectrumValid(Spec));
            w.setIntegrationTime(Spec, 100);
            double[] b = w.getSpectrum(Spec);
            Assert.Equal(2048, b.Length);
            // Dark level and dark current are the same at every pixel, so b[800] - b[0] keeps only
            // the line signal, which grows with integration time; 50 to 100 ms must double it.
            Assert.Equal(2.0, (b[800] - b[0]) / (a[800] - a[0]), 3);
            w.setScansToAverage(Spec, 3);
            // Simulated spectra carry no noise, so the average of three scans equals a single
            // scan.
            Assert.Equal(b, w.getSpectrum(Spec));
            w.stopAveraging(Spec);
        }

        [Fact]
        public void WavelengthsFollowTheStoredCoefficients()
        {
            DeviceWrapper w = Open();
            double[] wl = w.getWavelengths(Raman);
            Assert.Equal(2048, wl.Length);
            // The polynomial is evaluated at pixel index plus one: pixel 0 uses x = 1 and pixel
            // 2047 uses x = 2048.
            Assert.Equal(789.5 + 0.135 - 3.0e-6, wl[0], 6);
            Assert.Equal(789.5 + 0.135 * 2048 - 3.0e-6 * 2048 * 2048, w.getWavelength(Raman, 2047), 6);
            // Indexes outside 0 to 2047 give -1.
            Assert.Equal(-1, w.getWavelength(Raman, 2048));
            Assert.Equal(-1, w.getWavelength(Raman, -1));
            Assert.True(w.setWavelengthCalicoeff(Raman, new[] { "500.0", "0.2", "0", "0" }));
            // 500.0 + 0.2 × (9 + 1) = 502.0.
            Assert.Equal(502.0, w.getWavelength(Raman, 9), 6);
            Assert.Equal("0.2", Text(w.getWavelengthCalicoeff(Raman)[1]));
            // full-precision doubles are longer than the slot, on every kind of device
            string[] fine = { "500.33333333333331", "0.066666666666666666", "-3.3333333333333335E-07", "0" };
            foreach (int d in new[] { Spec, Raman, 2, 3 })
            {
                Assert.True(w.setWavelengthCalicoeff(d, fine));
                SameNumbers(fine, w.getWavelengthCalicoeff(d));
            }
        }

        [Fact]
        public void IntensityCalibrationIsStored()
        {
            DeviceWrapper w = Open();
            Assert.Equal(new[] { "1.0", "1.8E-6", "-2.0E-11", "0", "0", "0", "0", "0" }, w.getNonLinearCalicoeff(Raman).Select(Text));
            Assert.Equal("3", Text(w.getNonlinearOrder(Raman)));
            Assert.Equal(new[] { "0.98", "2.0E-4", "-1.0E-7", "0", "0", "0", "1.0" }, w.getYCaliCoeff(Raman).Select(Text));
            Assert.Equal("02000900", Text(w.getBadpoint(Raman)));
            string[] nl = { "1.1", "2E-6", "0", "0", "0", "0", "0", "7" };
            string[] y = { "1", "2", "3", "4", "5", "6", "7" };
            Assert.True(w.setNonLinearCalicoeff(Raman, nl) && w.setNonlinearOrder(Raman, "2") && w.setYCaliCoeff(Raman, y) && w.setBadpoint(Raman, "0100"));
            Assert.Equal(nl, w.getNonLinearCalicoeff(Raman).Select(Text));
            Assert.Equal("2", Text(w.getNonlinearOrder(Raman)));
            Assert.Equal(y, w.getYCaliCoeff(Raman).Select(Text));
            Assert.Equal("0100", Text(w.getBadpoint(Raman)));
            // These values are longer than a 16-byte slot; they must still read back within the
            // relative tolerance on every device type.
            string[] fineNl = { "1.0000000000000002", "1.8123456789012345E-06", "-2.0123456789012345E-11", "0", "0", "0", "0", "0" };
            string[] fineY = { "0.98765432109876543", "2.0123456789012345E-04", "-1.0123456789012345E-07", "0", "0", "0", "1.0000000000000002" };
            foreach (int d in new[] { Spec, Raman, 2, 3 })
            {
                Assert.True(w.setNonLinearCalicoeff(d, fineNl) && w.setYCaliCoeff(d, fineY));
                SameNumbers(fineNl, w.getNonLinearCalicoeff(d));
                SameNumbers(fineY, w.getYCaliCoeff(d));
            }
        }

        [Fact]
        public void RamanLinesNeedTheLaserDiodeAndFollowItsPower()
        {
            DeviceWrapper w = Open();
            // Power 500 equals the Raman's maximum, so laser lines get full emission once the
            // diode is on; with it off, pixel 700 holds only dark and non-laser signal.
            Assert.True(w.setLaserAllOn(Raman) && w.setLaserPower(Raman, 500) && w.SetLDOff(Raman));
            double dark = w.getSpectrum(Raman)[700];
            Assert.True(w.SetLDOn(Raman));
            double full = w.getSpectrum(Raman)[700] - dark;
            Assert.True(full > 5000);
            w.setLaserPower(Raman, 250);
            // 250 of a maximum of 500 halves the emission, so the laser part at pixel 700 halves.
            Assert.Equal(0.5, (w.getSpectrum(Raman)[700] - dark) / full, 3);
            Assert.True(w.setLaserAllOff(Raman));
            // With all lasers off the emission is zero and the reading falls back exactly to the
            // dark value.
            Assert.Equal(dark, w.getSpectrum(Raman)[700]);
            Assert.True(w.setLaserCurrent(Raman, 600) && w.setLaserPeriod(Raman, 1000));
            Assert.Equal("785", Text(w.getLaserWavelength(Raman)));
            Assert.Equal("0010004000900200", Text(w.getPowerCalicoeff(Raman)));
            Assert.True(w.setLaserWavelength(Raman, "786") && w.setPowerCalicoeff(Raman, "0011004100910201"));
            Assert.Equal("786", Text(w.getLaserWavelength(Raman)));
            Assert.Equal("0011004100910201", Text(w.getPowerCalicoeff(Raman)));
            // The laser state comes back as bytes and is compared as ASCII text.
            Assert.Equal("0000", Text(Encoding.ASCII.GetString(w.ReadLaserState(Raman))));
        }

        [Fact]
        public void TecCoolsTheDarkAndMainBoardPowersTheDetector()
        {
            DeviceWrapper w = Open();
            Assert.True(w.SetTECOff(Raman));
            double warm = w.getSpectrum(Raman)[0];
            // Cooling to -10 °C scales dark current by 2^((-10 - 25) / 6), about 0.018, so pixel 0
            // must drop by more than 150 counts.
            Assert.True(w.setTECTemperature(Raman, -10) && w.SetTECOn(Raman));
            Assert.True(w.getSpectrum(Raman)[0] < warm - 150);
            // With the main board off the simulator returns an all-zero frame, which the wrapper
            // must flag as invalid.
            Assert.True(w.setMBOff(Raman));
            w.getSpectrum(Raman);
            Assert.False(w.isSpectrumValid(Raman));
            Assert.True(w.setMBOn(Raman));
            w.getSpectrum(Raman);
            Assert.True(w.isSpectrumValid(Raman));
            Assert.Equal(1, w.getIsSupportedBoarderControl(Raman));
            Assert.True(w.setIsSupportedBoarderControl(Raman, 0));
            Assert.Equal(0, w.getIsSupportedBoarderControl(Raman));
            // Only 0 and 1 are accepted for the board-control flag.
            Assert.False(w.setIsSupportedBoarderControl(Raman, 2));
        }
    }
}
