/*
 * Runs the process-wide DeviceWrapper against simulated USB devices read from the device file that
 * the LIBUSB_SIM_DEVICES environment variable names. Each test gets a fresh temporary copy of that
 * file: the constructor opens it and Dispose closes it. Anything a test writes stays in that copy
 * across a close and reopen, but the next test starts clean. Tests change device state through the
 * setters and read it back, either directly or through simulated spectra whose counts follow the
 * dark level, line heights and non-linearity the comments give. UsbDevice.Plug and Unplug by
 * serial change what openAllDevices finds and raise DeviceListen events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using LibUsbDotNet;
using Terra;
using Xunit;

// Terra's DeviceWrapper and the simulated devices are process-wide: run the tests one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Terra.Tests
{
    // Devices of stubs/LibUsbDotNet/devices.txt: 0 RAPI spectrometer, 1 B7BP Raman, 2 TB78 laser, 3 SEER other;
    // B7AP000005 (Raman) is not plugged in at start.
    public class DeviceWrapperTests : IDisposable
    {
        /// <summary>
        /// Indexes into DeviceWrapper's device list, in the order openAllDevices finds the devices
        /// in the file.
        /// </summary>
        const int Spec = 0, Raman = 1, Laser = 2, Other = 3;

        // A fresh copy of the device file gives each test devices in their starting state.
        public DeviceWrapperTests()
        {
            // The simulator reads and writes this uniquely named copy, so changes a test makes
            // never reach the devices.txt next to the test binaries.
            string copy = Path.Combine(Path.GetTempPath(), "terrasim-" + Guid.NewGuid().ToString("N") + ".txt");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.txt"), copy);
            // openAllDevices finds its devices through this variable; OpensClassifiesAndCloses
            // shows that with it unset, none open.
            Environment.SetEnvironmentVariable("LIBUSB_SIM_DEVICES", copy);
            // Four devices, because B7AP000005 starts unplugged; if this fails the constructor
            // throws, so every test can rely on indexes 0 to 3.
            Assert.Equal(4, DeviceWrapper.openAllDevices());
        }

        public void Dispose()
        {
            // Releases every device so the next test's openAllDevices starts from its own copy.
            DeviceWrapper.closeAllDevices();
        }

        /// <summary>
        /// Text fields read from the device can come back padded with NUL characters; trimming them
        /// lets them compare with plain strings.
        /// </summary>
        static string Text(string s) { return s.TrimEnd('\0'); }

        // what the simulated non-linearity (slots 06-08) makes of raw counts
        static double Nl(double v, double c1, double c2) { return v / (1 + c1 * v + c2 * v * v); }

        [Fact]
        public void OpensClassifiesAndCloses()
        {
            // The type codes are not in index order: Spectrometer is 1, Raman 2, Laser 0 and Other
            // 3.
            Assert.Equal(new[] { "Spectrometer", "Raman", "Laser", "Other" }, Enumerable.Range(0, 4).Select(DeviceWrapper.getName));
            Assert.Equal(new[] { 1, 2, 0, 3 }, Enumerable.Range(0, 4).Select(DeviceWrapper.getType));
            DeviceWrapper.closeAllDevices();
            // After closing, an index lookup gives null rather than throwing.
            Assert.Null(DeviceWrapper.getDevice(0));
            Environment.SetEnvironmentVariable("LIBUSB_SIM_DEVICES", null);
            // With no device file named nothing opens, and getters for index 0 then return null
            // instead of failing.
            Assert.Equal(0, DeviceWrapper.openAllDevices());
            Assert.Null(DeviceWrapper.getSerialNumber(0));
            Assert.Null(DeviceWrapper.getSpectrum(0));
        }

        [Fact]
        public void PluggingInOrOutRaisesNumberChangedAndB7APIsARaman()
        {
            int changes = 0;
            // The counter is checked right after Plug returns, without waiting, so the event has
            // to be raised within the Plug call itself.
            DeviceListen.DeviceNumberChanged onChange = (s, e) => changes++;
            DeviceListen.OnNumberchanged += onChange;
            try
            {
                UsbDevice.Plug("B7AP000005");
                Assert.True(changes > 0);
                DeviceWrapper.closeAllDevices();
                // The plugged device only shows up after a reopen, and it takes index 4 after the
                // four devices from the file.
                Assert.Equal(5, DeviceWrapper.openAllDevices());
                Assert.Equal("Raman", DeviceWrapper.getName(4));
                // Reset so the unplug event is checked on its own.
                changes = 0;
                UsbDevice.Unplug("B7AP000005");
                Assert.True(changes > 0);
            }
            finally
            {
                // The event is static and the handler captures this test's counter, so it is
                // removed even when an assertion fails.
                DeviceListen.OnNumberchanged -= onChange;
            }
        }

        [Fact]
        public void IdentityIsReadAndWrittenBack()
        {
            Assert.Equal("B7BP000002", DeviceWrapper.getSerialNumber(Raman));
            // VID and PID are compared as a pair of ints.
            Assert.Equal(new[] { 0x4658, 0x30 }, new[] { DeviceWrapper.getVid(Raman), DeviceWrapper.getPid(Raman) });
            Assert.Equal(new[] { "LQ Optics", "0000000002", "B7BP Raman" },
                new[] { DeviceWrapper.getManufactureString(Raman), DeviceWrapper.getSerialString(Raman), DeviceWrapper.getProductString(Raman) });
            // The firmware string holds the FPGA version after the dash, which getFpgaVersion
            // returns on its own.
            Assert.Equal("2.5.1-1.5.3", Text(DeviceWrapper.getFirmwareVersion(Raman)));
            Assert.Equal("1.5.3", Text(DeviceWrapper.getFpgaVersion(Raman)));
            Assert.Equal("50", Text(DeviceWrapper.getSlit(Raman)));

            // Each setter returns true on success; with && the first failure skips the remaining
            // writes.
            Assert.True(DeviceWrapper.setSeiralNumber(Spec, "RAPI000099") && DeviceWrapper.setFirmwareVersion(Spec, "2.5.1-1.5.6")
                && DeviceWrapper.setSlit(Spec, "100"));
            DeviceWrapper.closeAllDevices();
            // Reopening rereads everything from the file copy, so the values below prove the
            // writes reached the device and were not only held in the wrapper.
            DeviceWrapper.openAllDevices();
            Assert.Equal("RAPI000099", DeviceWrapper.getSerialNumber(Spec));
            Assert.Equal("2.5.1-1.5.6", Text(DeviceWrapper.getFirmwareVersion(Spec)));
            Assert.Equal("100", Text(DeviceWrapper.getSlit(Spec)));
        }

        [Fact]
        public void LimitsComeFromTheModelTables()
        {
            // These are the limits for a RAPI serial; rounding to 6 decimals absorbs
            // floating-point error in fractional values such as 0.0225 and 0.8925.
            Assert.Equal(new double[] { 2048, 2400, 0.0225, 1200000, 0.8925, 65535 },
                new double[] { DeviceWrapper.getNumberOfPixels(Spec), DeviceWrapper.getIntegrationRatio(Spec), DeviceWrapper.getMinIntegrationTime(Spec),
                    DeviceWrapper.getMaxIntegrationTime(Spec), DeviceWrapper.getMinReadDataTime(Spec), DeviceWrapper.getMaxThresholdOfPixels(Spec) }
                    .Select(v => Math.Round(v, 6)));
            Assert.Equal(500, DeviceWrapper.getMaxLaserPower(Laser));
            Assert.False(DeviceWrapper.isSupportCCDTEC(Spec));
            // Only the serial prefix changes here. CCD TEC support follows at once, while the
            // pixel count drops from 2048 to 512 only after the reopen below; the name stays
            // Spectrometer.
            DeviceWrapper.setSeiralNumber(Spec, "RAPN000001");
            Assert.True(DeviceWrapper.isSupportCCDTEC(Spec));
            DeviceWrapper.closeAllDevices();
            DeviceWrapper.openAllDevices();
            Assert.Equal("Spectrometer", DeviceWrapper.getName(Spec));
            Assert.Equal(512, DeviceWrapper.getNumberOfPixels(Spec));
        }

        [Fact]
        public void AcquiresSpectraWithIntegrationTimeAveragingAndBoxcar()
        {
            Assert.True(DeviceWrapper.setIntegrationTime(Spec, 50) && DeviceWrapper.setTriggerMode(Spec, 0));
            // The integration time read back is a double, compared to 3 decimals.
            Assert.Equal(50, DeviceWrapper.getIntegrationTime(Spec), 3);
            Assert.True(DeviceWrapper.checkReadyForSpectrum(Spec));
            double[] s = DeviceWrapper.getSpectrum(Spec);
            Assert.True(DeviceWrapper.isSpectrumValid(Spec));
            // dark 1000 + 2 counts/ms, the 800 line 100 counts/ms at its centre
            Assert.Equal(Nl(1100, 2.1e-6, -3.5e-11), s[1000], 3);
            // At 50 ms, pixel 1000 gets 1000 + 2 x 50 = 1100 and pixel 800 adds 100 x 50 = 5000
            // for 6100. Both then go through Nl with the spectrometer's non-linearity coefficients
            // 2.1e-6 and -3.5e-11.
            Assert.Equal(Nl(6100, 2.1e-6, -3.5e-11), s[800], 3);
            DeviceWrapper.setScansToAverage(Spec, 3);
            // The simulated scans are identical, so three averaged scans equal the single one,
            // except that averages come rounded to 4 decimals; the single scan is rounded the same
            // way before comparing.
            Assert.Equal(s.Select(v => Math.Round(v, 4)), DeviceWrapper.getSpectrum(Spec));
            DeviceWrapper.setBoxcarWidth(Spec, 2);
            double[] box = DeviceWrapper.getResetSpectrum(Spec);
            // A boxcar width of 2 takes two pixels on each side, so pixel 800 becomes the mean of
            // pixels 798 to 802, five points.
            Assert.Equal(Enumerable.Range(798, 5).Average(i => s[i]), box[800], 3);
            DeviceWrapper.stopSpectrum(Spec);
            // Stopping while no acquisition runs does not block the next getSpectrum.
            Assert.NotNull(DeviceWrapper.getSpectrum(Spec));

            // an averaged acquisition waiting for a device that is gone stops with null, and readiness is asked anew
            foreach (var d in new[] { Tuple.Create(Spec, "RAPI000001"), Tuple.Create(Raman, "B7BP000002"), Tuple.Create(Other, "SEER000004") })
            {
                // With two scans to average, getSpectrum takes the averaged path that waits on the
                // device.
                DeviceWrapper.setScansToAverage(d.Item1, 2);
                UsbDevice.Unplug(d.Item2);
                // got starts as a non-null empty array, so the Assert.Null below proves the thread
                // really assigned null.
                double[] got = new double[0];
                // A background thread cannot keep the test process alive if the acquisition never
                // returns.
                Thread t = new Thread(() => got = DeviceWrapper.getSpectrum(d.Item1)) { IsBackground = true };
                t.Start();
                // Gives the acquisition time to start waiting on the missing device before it is
                // stopped.
                Thread.Sleep(300);
                DeviceWrapper.stopSpectrum(d.Item1);
                // The join has a timeout, so a stop that does not end the acquisition fails the
                // test instead of hanging it.
                Assert.True(t.Join(5000));
                Assert.Null(got);
                UsbDevice.Plug(d.Item2);
                // After replugging, the same index is ready again without a close and reopen.
                Assert.True(DeviceWrapper.checkReadyForSpectrum(d.Item1));
            }
        }

        /// <summary>
        /// Spectra are added under a lock because they arrive on the listening thread while the
        /// test thread reads Count.
        /// </summary>
        class Collector : DeviceWrapper.ListenSpectrum
        {
            public readonly List<double[]> Spectra = new List<double[]>();
            public void OnListenSpectrum(double[] spectrum) { lock (Spectra) Spectra.Add(spectrum); }
        }

        [Fact]
        public void ListenedSpectraArriveUntilStopped()
        {
            DeviceWrapper.setIntegrationTime(Spec, 10);
            Collector c = new Collector();
            DeviceWrapper.startListenSpectrum(Spec, c);
            // Polls for up to 100 x 100 ms, ten seconds, until at least two spectra have arrived.
            for (int i = 0; i < 100 && c.Spectra.Count < 2; i++) Thread.Sleep(100);
            DeviceWrapper.stopListenSpectrum(Spec, c);
            // The 200 ms wait lets a delivery already under way land; the count must then stay the
            // same over the next 300 ms.
            Thread.Sleep(200);
            int n = c.Spectra.Count;
            Thread.Sleep(300);
            Assert.True(n >= 2);
            Assert.Equal(n, c.Spectra.Count);
            // Each listened spectrum carries all 2048 pixels of the spectrometer.
            Assert.Equal(2048, c.Spectra[0].Length);
        }

        [Fact]
        public void XAxisFollowsTheCoefficients()
        {
            // A cubic wavelength polynomial; the expected array holds the coefficients in
            // ascending order.
            Assert.Equal(new[] { 200, 0.4, -1.0e-5, 1.0e-9 }, DeviceWrapper.getWavelengthCalicoeff(Spec));
            // The polynomial is evaluated at pixel number 1001 for index 1000: 200 + 400.4 -
            // 10.02001 + 1.003003, about 591.383 nm.
            double wl = 200 + 0.4 * 1001 - 1.0e-5 * 1001 * 1001 + 1.0e-9 * 1001 * 1001 * 1001;
            Assert.Equal(wl, DeviceWrapper.getWavelength(Spec, 1000), 6);
            // Spectrometer and Raman give the same wavenumbers from the same coefficients (785 nm)
            Assert.Equal(1e7 / 785 - 1e7 / wl, DeviceWrapper.getWavenumber(Spec, 1000), 2);
            Assert.Equal(1e7 / 785 - 1e7 / DeviceWrapper.getWavelength(Raman, 1000), DeviceWrapper.getWavenumbers(Raman)[1000], 2);
            DeviceWrapper.setLaserWavelength(Other, "785");
            // Once 785 is set on Other, its wavenumbers follow the same formula as the
            // spectrometer's.
            Assert.Equal(1e7 / 785 - 1e7 / DeviceWrapper.getWavelength(Other, 1000), DeviceWrapper.getWavenumber(Other, 1000), 2);
            double at = 789.5 + 0.135 * 1000 - 3.0e-6 * 1000 * 1000;
            // The at-index form uses the index itself: 789.5 + 135 - 3 = 921.5 nm at index 1000,
            // against pixel number 1001 in getWavelength.
            Assert.Equal(1e7 / 785 - 1e7 / at, DeviceWrapper.getWavenumberAtIndex(Raman, 1000), 2);
            Assert.Equal(785, DeviceWrapper.getLaserWavelength(Raman));
            // The laser wavelength is set two ways: as a string on the Raman and as a number
            // through setExcitedWaveLength on the spectrometer.
            Assert.True(DeviceWrapper.setLaserWavelength(Raman, "532") && DeviceWrapper.setExcitedWaveLength(Spec, 532));
            Assert.Equal(532, DeviceWrapper.getLaserWavelength(Raman));
            // At index 10 the wavelength is 200 + 4 - 0.001 + 0.000001, about 203.999 nm, now
            // referred to 532 nm.
            Assert.Equal(1e7 / 532 - 1e7 / (200 + 0.4 * 10 - 1.0e-5 * 100 + 1.0e-9 * 1000), DeviceWrapper.getWavenumberAtIndex(Spec, 10), 2);
            Assert.Equal(new[] { 1e7 / 532 - 1e7 / wl, 1e7 / 532 - 1e7 / DeviceWrapper.getWavelength(Raman, 1000) }.Select(v => Math.Round(v, 1)),
                new[] { DeviceWrapper.getWavenumber(Spec, 1000), DeviceWrapper.getWavenumbers(Raman)[1000] }.Select(v => Math.Round(v, 1)));

            Assert.True(DeviceWrapper.setWavelengthCalicoeff(Spec, new[] { "300", "0.5", "0", "0" }));
            // With 300 and 0.5, the first point is 300 + 0.5 x 1, which again counts pixel numbers
            // from 1.
            Assert.Equal(300.5, DeviceWrapper.getWavelengths(Spec)[0], 6);
            // The Raman starts without YJ coefficients and reads them as null.
            Assert.Null(DeviceWrapper.getYJCalicoeff(Raman));
            Assert.True(DeviceWrapper.setYJCalicoeff(Raman, new[] { "100", "2", "0", "0", "0" }));
            Assert.Equal(new double[] { 100, 2, 0, 0, 0 }, DeviceWrapper.getYJCalicoeff(Raman));
            // Once YJ coefficients are set they give the wavenumber directly: 100 + 2 x 11 at
            // pixel number 11, where the laser formula would give something else.
            Assert.Equal(100 + 2 * 11, DeviceWrapper.getWavenumber(Raman, 10), 6);
            // The at-index form evaluates at 10.5 itself: 100 + 21 = 121.
            Assert.Equal(100 + 2 * 10.5, DeviceWrapper.getWavenumberAtIndex(Raman, 10.5), 6);

            // devices whose wavelength coefficients can't be read give no x axis
            DeviceWrapper.closeAllDevices();
            string copy = Path.GetTempFileName();
            // The pattern runs to the end of each line, so every device's slot 01 line loses its
            // value, not just the first.
            File.WriteAllText(copy, Regex.Replace(File.ReadAllText(Environment.GetEnvironmentVariable("LIBUSB_SIM_DEVICES")), "slot 01 = .*", "slot 01 ="));
            Environment.SetEnvironmentVariable("LIBUSB_SIM_DEVICES", copy);
            Assert.Equal(4, DeviceWrapper.openAllDevices());
            foreach (int d in new[] { Spec, Raman, Other })
                Assert.True(DeviceWrapper.getWavelengths(d) == null && DeviceWrapper.getWavenumbers(d) == null && DeviceWrapper.getWavenumber(d, 10) == -1);
        }

        [Fact]
        public void YCalibrationNonLinearityAndBadPointsApply()
        {
            // Slot 0 holds 1, and the next two are the c1 and c2 that Nl uses.
            Assert.Equal(new[] { 1.0, 2.1e-6, -3.5e-11, 0, 0, 0, 0, 0 }, DeviceWrapper.getNonLinearCalicoeff(Spec));
            Assert.Equal(3, DeviceWrapper.getNonlinearOrder(Spec));
            // The order is passed as a string and reads back as an int.
            Assert.True(DeviceWrapper.setNonlinearOrder(Spec, "4"));
            Assert.Equal(4, DeviceWrapper.getNonlinearOrder(Spec));
            Assert.Equal(new[] { 1.02, -1.5e-4, 3.2e-7, 0, 0, 0 }, DeviceWrapper.getYCaliCoeff(Spec));
            Assert.True(DeviceWrapper.setYCaliCoeff(Spec, new[] { "1", "-1.23456789012345678E-05", "3", "4", "5", "6" }));
            // The long string is accepted, and the value read back matches -1.23456789e-05 to 12
            // decimal places.
            Assert.Equal(-1.23456789e-05, DeviceWrapper.getYCaliCoeff(Spec)[1], 12);

            Assert.Equal(new[] { 123, 456 }, DeviceWrapper.getBadpoint(Spec));
            DeviceWrapper.setIntegrationTime(Spec, 100);
            Assert.True(DeviceWrapper.setNonLinearCalicoeff(Spec, new[] { "1", "0", "0", "0", "0", "0", "0", "0" })
                && DeviceWrapper.setBadpoint(Spec, "0800"));
            double[] s = DeviceWrapper.getSpectrum(Spec);
            // Raw dark at 100 ms is 1000 + 2 x 100 = 1200 exactly.
            Assert.Equal(1200, s[1000]);
            Assert.Equal((s[799] + s[801]) / 2, s[800]);
            // The bad point is the mean of its neighbours, so it sits below the 1200 + 100 x 100 =
            // 11200 the line would give there.
            Assert.True(s[800] < 1200 + 100 * 100);

            // a skipped coefficient ("*") keeps its slot, and a long one is shortened to fit its slot
            Assert.True(DeviceWrapper.setNonLinearCalicoeff(Other, new[] { "1", "2E-6", "0", "0", "0", "0", "0", "0" })
                && DeviceWrapper.setYJCalicoeff(Other, new[] { "100", "2", "1E-3", "1E-6", "1E-9" }));
            // The "*" keeps each device's current c1: 0 on Spec (set above), its own 1.8e-6 on
            // Raman and 2e-6 on Other (just set).
            foreach (int d in new[] { Spec, Raman, Other })
                DeviceWrapper.setNonLinearCalicoeff(d, new[] { "1", "*", "-1.23456789012345678E-12", "0", "0", "0", "0", "0" });
            // The skipped first coefficient keeps Other's stored value, which reads back as 350.
            DeviceWrapper.setWavelengthCalicoeff(Other, new[] { "*", "0.25", "0", "0" });
            DeviceWrapper.setYJCalicoeff(Other, new[] { "*", "3", "1E-3", "1E-6", "1E-9" });
            DeviceWrapper.closeAllDevices();
            DeviceWrapper.openAllDevices();
            // The first three non-linearity coefficients of all three devices, read after a
            // reopen, show each kept c1 next to the shortened c2.
            Assert.Equal(new[] { 1, 0, -1.23456789e-12, 1, 1.8e-6, -1.23456789e-12, 1, 2e-6, -1.23456789e-12 },
                new[] { Spec, Raman, Other }.SelectMany(d => DeviceWrapper.getNonLinearCalicoeff(d).Take(3)));
            Assert.Equal(new[] { 350, 0.25, 0, 0 }, DeviceWrapper.getWavelengthCalicoeff(Other));
            Assert.Equal(new[] { 100, 3, 1e-3, 1e-6, 1e-9 }, DeviceWrapper.getYJCalicoeff(Other));
        }

        [Fact]
        public void LaserIsSwitchedAndPoweredInTheDevice()
        {
            // the laser's line (1024) at 100 ms: 500 dark + 50 counts/ms x emission
            DeviceWrapper.setIntegrationTime(Laser, 100);
            // Laser power, all-on and LD must all be on for the line to appear; each is switched
            // off alone further down.
            Assert.True(DeviceWrapper.setLaserPowerOn(Laser) && DeviceWrapper.setLaserAllOn(Laser) && DeviceWrapper.setLDOn(Laser));
            Assert.True(DeviceWrapper.setLaserPower(Laser, 100));
            // The expected line height is the 500 dark level plus 50 x 100 counts scaled by a
            // count out of 4095, compared to the nearest count.
            Assert.Equal(500 + 5000 * 3645 / 4095.0, DeviceWrapper.getSpectrum(Laser)[1024], 0);
            Assert.True(DeviceWrapper.setLaserPower(Laser, 50));
            Assert.Equal(500 + 5000 * 1761 / 4095.0, DeviceWrapper.getSpectrum(Laser)[1024], 0);
            // The string reads back as the four coefficients 10, 20, 30 and 40, and they change
            // the emission the same power setting of 100 gives.
            Assert.True(DeviceWrapper.setPowerCalicoeff(Laser, "A010203040"));
            Assert.Equal(new double[] { 10, 20, 30, 40 }, DeviceWrapper.getPowerCalicoeff(Laser));
            Assert.True(DeviceWrapper.setLaserPower(Laser, 100));
            Assert.Equal(500 + 5000 * 1638 / 4095.0, DeviceWrapper.getSpectrum(Laser)[1024], 0);
            Assert.True(DeviceWrapper.setLaserPWM(Laser, 2400));
            // A PWM value of 2400 gives exactly half of the 5000 counts.
            Assert.Equal(500 + 5000 * 0.5, DeviceWrapper.getSpectrum(Laser)[1024], 0);
            Assert.True(DeviceWrapper.setLDOff(Laser));
            // Each off switch alone drops the line to dark; it is turned back on before the next
            // one is tested.
            Assert.Equal(500, DeviceWrapper.getSpectrum(Laser)[1024]);
            DeviceWrapper.setLDOn(Laser);
            Assert.True(DeviceWrapper.setLaserPowerOff(Laser));
            Assert.Equal(500, DeviceWrapper.getSpectrum(Laser)[1024]);
            DeviceWrapper.setLaserPowerOn(Laser);
            Assert.True(DeviceWrapper.setLaserAllOff(Laser));
            Assert.Equal(500, DeviceWrapper.getSpectrum(Laser)[1024]);
            Assert.True(DeviceWrapper.setLaserCurrent(Laser, 800) && DeviceWrapper.setLaserPeriod(Laser, 100) && DeviceWrapper.setLaserPWMCorrect(Laser, 10));
            // The laser state is read as bytes and decoded as ASCII.
            Assert.Equal("0000", Text(System.Text.Encoding.ASCII.GetString(DeviceWrapper.readLaserState(Laser))));

            // TEC: the Raman module's dark current (2 counts/ms at 25 C) halves every 6 C of cooling
            DeviceWrapper.setIntegrationTime(Raman, 100);
            Assert.True(DeviceWrapper.setTECTemperature(Raman, -5) && DeviceWrapper.setTECOn(Raman));
            // Both expected values go through the Raman's own non-linearity, 1.8e-6 and -2e-11;
            // switching the TEC off brings back the uncooled 1100.
            Assert.Equal(Nl(906, 1.8e-6, -2e-11), DeviceWrapper.getSpectrum(Raman)[1900], 3);
            Assert.True(DeviceWrapper.setTECOff(Raman));
            Assert.Equal(Nl(1100, 1.8e-6, -2e-11), DeviceWrapper.getSpectrum(Raman)[1900], 3);
        }

        [Fact]
        public void MainBoardCcdCoolerAndUserData()
        {
            Assert.True(DeviceWrapper.isSupportedBoarderControl(Raman));
            Assert.True(DeviceWrapper.setMBOff(Raman));
            // With the main board off, the spectrum is either flagged invalid or all zeros.
            Assert.False(DeviceWrapper.isSpectrumValid(Raman) && DeviceWrapper.getSpectrum(Raman).Any(v => v != 0));
            Assert.True(DeviceWrapper.setMBOn(Raman));
            Assert.True(DeviceWrapper.getSpectrum(Raman).All(v => v > 0) && DeviceWrapper.isSpectrumValid(Raman));
            Assert.True(DeviceWrapper.setIsSupportedBoarderControl(Raman, false));
            // Once board control is unsupported, the query reports false and setMBOn refuses.
            Assert.False(DeviceWrapper.isSupportedBoarderControl(Raman) || DeviceWrapper.setMBOn(Raman));

            Assert.True(DeviceWrapper.setCCDTECPowerOn(Raman) && DeviceWrapper.setCCDTECEnable(Raman) && DeviceWrapper.setCCDTECTemperature(Raman, -10));
            // After power-on, enable and a -10 setpoint, the first seven state bytes read as
            // listed.
            Assert.Equal(new byte[] { 1, 1, 0, 1, 10, 1, 1 }, DeviceWrapper.getCCDTECState(Raman).Take(7));
            Assert.True(DeviceWrapper.setCCDTECUnable(Raman) && DeviceWrapper.setCCDTECPowerOff(Raman));
            // Disabling and powering off clears the first two state bytes.
            Assert.Equal(new byte[] { 0, 0 }, DeviceWrapper.getCCDTECState(Raman).Take(2));

            // A 512-byte pattern in which i * 7 wraps through the byte cast, so a shifted or
            // cut-short read-back would not match.
            byte[] data = Enumerable.Range(0, 512).Select(i => (byte)(i * 7)).ToArray();
            Assert.True(DeviceWrapper.universalDataWrite(Raman, data));
            Assert.Equal(data, DeviceWrapper.universalDataRead(Raman));
            // A 100-byte write is refused.
            Assert.False(DeviceWrapper.universalDataWrite(Raman, new byte[100]));
        }

        [Fact]
        public void SetLogViewTurnsTheLogOnAndOff()
        {
            TextWriter console = Console.Out;
            StringWriter captured = new StringWriter();
            // The log goes to the console, so Console.Out is swapped for a writer the test can
            // search.
            Console.SetOut(captured);
            try
            {
                DeviceWrapper.setLogView(true);
                DeviceWrapper.setTriggerMode(Spec, 1);
                DeviceWrapper.setLogView(false);
                DeviceWrapper.setTriggerMode(Spec, 2);
            }
            finally
            {
                // Restores the console and turns logging off even when a call throws, so later
                // tests do not log.
                Console.SetOut(console);
                DeviceWrapper.setLogView(false);
            }
            Assert.Contains("setTriggerMode = 1", captured.ToString());
            // Only the call made while logging was on appears.
            Assert.DoesNotContain("setTriggerMode = 2", captured.ToString());
        }
    }
}
