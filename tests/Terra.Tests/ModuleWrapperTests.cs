using System;
using System.IO;
using System.Linq;
using LibUsbDotNet;
using Terra;
using Xunit;

namespace Terra.Tests
{
    // The B7CP000006 Raman module of stubs/LibUsbDotNet/devices.txt: its Rayleigh line (array position 42.4) is about
    // 7.4 cm-1 up the axis, its Raman lines at pixels 700 and 1100, a broad fluorescence under them and a room-light line (1500).
    public class ModuleWrapperTests : IDisposable
    {
        readonly Device module;
        readonly double[] wn;

        /// <summary>
        /// B7CP000006 is plugged in before opening so it becomes index 4.
        /// </summary>
        public ModuleWrapperTests()
        {
            string copy = Path.Combine(Path.GetTempPath(), "terrasim-" + Guid.NewGuid().ToString("N") + ".txt");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices.txt"), copy);
            Environment.SetEnvironmentVariable("LIBUSB_SIM_DEVICES", copy);
            UsbDevice.Plug("B7CP000006");
            Assert.Equal(5, DeviceWrapper.openAllDevices());
            module = DeviceWrapper.getDevice(4);
            wn = DeviceWrapper.getWavenumbers(4);
        }

        public void Dispose()
        {
            DeviceWrapper.closeAllDevices();
        }

        // the Raman shift of the highest point of the spectrum between two shifts
        static double PeakAt(double[] spectrum, double[] shifts, double from, double to)
        {
            // At least one shift must lie in [from, to]. Otherwise best stays −1 and indexing
            // throws.
            int best = -1;
            for (int i = 0; i < spectrum.Length; i++)
                if (shifts[i] >= from && shifts[i] <= to && (best < 0 || spectrum[i] > spectrum[best])) best = i;
            return shifts[best];
        }

        [Fact]
        public void RamanLinesComeBackAtTheirShifts()
        {
            ModuleWrapper m = new ModuleWrapper(module);
            // The second argument is the integration time in ms, the third the scans to average.
            // The two flags turn on smoothing and fluorescence removal.
            m.detectPrepare(100, 100, 1, false, false);
            double[] drift = m.getDriftPeak();
            Assert.InRange(drift[1], 42.3, 42.5);
            // the drift is the axis' value at the Rayleigh position; a Raman line's true shift is its axis value less it
            double axis = wn[42] + (drift[1] - 42) * (wn[43] - wn[42]);
            Assert.InRange(drift[0], axis - 0.05, axis + 0.05);
            double s700 = wn[700] - drift[0], s1100 = wn[1100] - drift[0];

            double[] dark = m.getRamanBackgroundSpectrum();
            // The room-light line at 1500 is in the background, at least 300 counts above pixel
            // 700.
            Assert.True(dark[1500] > dark[700] + 300);
            double[] raman = m.getRamanSpectrum();
            double[] x = m.getRamanWavenumbersByInterpolation(false);
            // The output is on a grid of 2 cm-1 steps, so axis values are rounded to even numbers
            // to find them.
            Assert.Equal(1501, raman.Length);
            Assert.InRange(PeakAt(raman, x, s700 - 50, s700 + 50), s700 - 1, s700 + 1);
            Assert.InRange(PeakAt(raman, x, s1100 - 50, s1100 + 50), s1100 - 1, s1100 + 1);
            // The room-light line goes with the background.
            Assert.True(raman[Array.IndexOf(x, Math.Round(wn[1500] / 2) * 2)] < 1000);

            double[] hrX = m.getRamanWavenumbersByInterpolation(true);
            double[] hr = m.getRamanSpectrumHR(dark);
            Assert.Equal(3001, hr.Length);
            // (the HR spectrum draws a straight line over 1260-1280 cm-1, where the 700 line lies)
            Assert.InRange(PeakAt(hr, hrX, s1100 - 50, s1100 + 50), s1100 - 1, s1100 + 1);
            // Passing the drift explicitly gives the same line position.
            hr = m.getRamanSpectrumHR(dark, drift[0]);
            Assert.InRange(PeakAt(hr, hrX, s1100 - 50, s1100 + 50), s1100 - 1, s1100 + 1);

            // the drift is taken from single spectra, the sample still averages as asked (averages come rounded to 4 decimals)
            m.detectPrepare(100, 100, 3, false, false);
            m.getRamanSpectrum();
            double[] after = module.getSpectrum();
            Assert.Equal(after.Select(v => Math.Round(v, 4)), after);
        }

        [Fact]
        public void CorrectionsSmoothingAndFluorescenceRemovalApply()
        {
            ModuleWrapper m = new ModuleWrapper(module);
            m.detectPrepare(100, 100, 1, false, false);
            double[] raman = m.getRamanSpectrum();
            double[] x = m.getRamanWavenumbersByInterpolation(false);
            int peak = Array.IndexOf(raman, raman.Max());
            // the module's own coefficients hold zeros: no second non-linearity or Y correction
            Assert.Equal(new[] { 5000.0 }, m.nonlinearCorrect(new[] { 5000.0 }));
            Assert.Equal(raman, m.yAxisCorrect(raman, wn));
            DeviceWrapper.setYCaliCoeff(4, new[] { "NaN", "1E-4", "1E-8", "1E-12", "1E-16", "1E-20" });
            // A NaN first coefficient turns the Y correction off.
            Assert.Equal(raman, new ModuleWrapper(module).yAxisCorrect(raman, wn));

            DeviceWrapper.setNonLinearCalicoeff(4, new[] { "1", "1E-5", "1E-10", "1E-15", "1E-20", "1E-25", "1E-30", "1E-35" });
            DeviceWrapper.setYCaliCoeff(4, new[] { "2", "1E-4", "1E-8", "1E-12", "1E-16", "1E-20" });
            // A new wrapper is built to read the coefficients just written.
            m = new ModuleWrapper(module);
            // Divides by 1 + Σ c_k v^k: with v = 5000, 1e-5·v = 0.05, 1e-10·v² = 0.0025, and so
            // on.
            Assert.Equal(5000 / (1 + 0.05 + 0.0025 + 1.25e-4 + 6.25e-6 + 3.125e-7 + 1.5625e-8 + 7.8125e-10), m.nonlinearCorrect(new[] { 5000.0 })[0], 6);
            double w = x[peak];
            // A flat input of ones returns the correction factor itself.
            double[] ratio = m.yAxisCorrect(Enumerable.Repeat(1.0, 1501).ToArray(), wn);
            Assert.Equal(2 + 1e-4 * w + 1e-8 * w * w + 1e-12 * Math.Pow(w, 3) + 1e-16 * Math.Pow(w, 4) + 1e-20 * Math.Pow(w, 5), ratio[peak], 9);

            m.detectPrepare(100, 100, 1, false, false);
            double[] corrected = m.getRamanSpectrum();
            m.detectPrepare(100, 100, 1, true, false);
            Assert.NotEqual(corrected, m.getRamanSpectrum());
            m.detectPrepare(100, 100, 1, true, true);
            double[] treated = m.getRamanSpectrum();
            Assert.Equal(peak, Array.IndexOf(treated, treated.Max()));
            // the broad fluorescence between the lines (about 900 counts) is gone
            int between = Array.IndexOf(x, Math.Round((wn[700] + wn[1100]) / 4) * 2);
            Assert.True(raman[between] > 500 && Math.Abs(treated[between]) < 200);
        }

        [Fact]
        public void SaturatedSpectrumIsRetakenAtHalfTheIntegrationTimeCountingFrom200()
        {
            ModuleWrapper m = new ModuleWrapper(module);
            m.detectPrepare(100, 100, 1, false, false);
            double[] at100 = m.getRamanSpectrum();
            // 2000 ms saturates the Raman lines, 1000 ms too, 500 ms not (the Rayleigh line below 200 cm-1 does not count)
            m.detectPrepare(100, 2000, 1, false, false);
            double[] retaken = m.getRamanSpectrum();
            int peak = Array.IndexOf(at100, at100.Max());
            // 2000 halves to 1000, then to 500 ms, about 5 times the 100 ms counts.
            Assert.InRange(retaken[peak] / at100[peak], 4.6, 5.2);

            // a module whose dark current saturates it down to the shortest time gives no spectrum, not the last one
            DeviceWrapper.closeAllDevices();
            string text = File.ReadAllText(Environment.GetEnvironmentVariable("LIBUSB_SIM_DEVICES")), copy = Path.GetTempFileName();
            // The dark current is replaced only from B7CP000006's own section on.
            int at = text.IndexOf("device B7CP000006");
            File.WriteAllText(copy, text.Substring(0, at) + text.Substring(at).Replace("dark_current = 2", "dark_current = 5000"));
            Environment.SetEnvironmentVariable("LIBUSB_SIM_DEVICES", copy);
            UsbDevice.Plug("B7CP000006");
            Assert.Equal(5, DeviceWrapper.openAllDevices());
            m = new ModuleWrapper(DeviceWrapper.getDevice(4));
            // At 1 ms the dark current doesn't saturate yet.
            m.detectPrepare(100, 1, 1, false, false);
            Assert.NotNull(m.getRamanSpectrum());
            m.detectPrepare(100, 100, 1, false, false);
            Assert.Null(m.getRamanSpectrum());
        }
    }
}
