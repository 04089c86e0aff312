// Example: with LIBUSB_SIM_DEVICES pointing at stubs/LibUsbDotNet/devices.txt (the simulated devices of the
// LibUsbDotNet stand-in), opens the devices through Terra's DeviceWrapper and prints each one's identity, takes a
// spectrum with wavenumbers from the Raman module, runs ModuleWrapper for a Raman spectrum and prints its strongest
// peaks; then lists the same devices through LQ_Optics_SDK.DeviceWrapper.
using System;
using System.Linq;
using Terra;

class Program
{
    static void Main()
    {
        int count = DeviceWrapper.openAllDevices();
        Console.WriteLine("Terra SDK: " + count + " device(s)");
        int raman = -1;
        for (int i = 0; i < count; i++)
        {
            Console.WriteLine("  [{0}] {1,-12} serial {2}  VID/PID {3:X4}/{4:X4}  {5} / {6}  firmware {7}  FPGA {8}", i,
                DeviceWrapper.getName(i), DeviceWrapper.getSerialNumber(i), DeviceWrapper.getVid(i), DeviceWrapper.getPid(i),
                DeviceWrapper.getManufactureString(i), DeviceWrapper.getProductString(i),
                DeviceWrapper.getFirmwareVersion(i), DeviceWrapper.getFpgaVersion(i));
            if (DeviceWrapper.getType(i) == 2 && raman < 0) raman = i;
        }
        if (raman >= 0)
        {
            DeviceWrapper.setIntegrationTime(raman, 100);
            double[] spectrum = DeviceWrapper.getSpectrum(raman);
            double[] wavenumbers = DeviceWrapper.getWavenumbers(raman);
            int max = Array.IndexOf(spectrum, spectrum.Max());
            Console.WriteLine("Raman module [{0}]: {1} pixels, strongest pixel {2} = {3} counts at {4:F1} cm-1",
                raman, spectrum.Length, max, spectrum[max], wavenumbers[max]);

            ModuleWrapper module = new ModuleWrapper(DeviceWrapper.getDevice(raman));
            module.detectPrepare(300, 100, 1, false, true);
            // this module shows no Rayleigh line to measure a drift from: subtract its dark spectrum, with no drift
            double[] ramanSpectrum = module.getRamanSpectrumHR(module.getRamanBackgroundSpectrum(), 0);
            double[] shifts = module.getRamanWavenumbersByInterpolation(true);
            int[] peaks = wrench.MathWrapper.findPeaks(ramanSpectrum, 5, ramanSpectrum.Max() / 10, 0) ?? new int[0];
            Console.WriteLine("Raman spectrum: {0} points; strongest peaks:", ramanSpectrum.Length);
            foreach (int p in peaks.OrderByDescending(p => ramanSpectrum[p]).Take(5))
                Console.WriteLine("  {0,7:F1} cm-1  {1,8:F0}", shifts[p], ramanSpectrum[p]);
            Console.WriteLine("(the module's lines lie at pixels 700, 1100 and 1600: {0:F1}, {1:F1} and {2:F1} cm-1)",
                wavenumbers[700], wavenumbers[1100], wavenumbers[1600]);
        }
        DeviceWrapper.closeAllDevices();

        LQ_Optics_SDK.DeviceWrapper lq = new LQ_Optics_SDK.DeviceWrapper();
        int n = lq.OpenAllDevices();
        Console.WriteLine("LQ_Optics_SDK: " + n + " device(s)");
        for (int i = 0; i < n; i++)
            Console.WriteLine("  [{0}] {1,-12} serial {2}", i, lq.getName(i), lq.getSerialNumber(i));
        lq.CloseAllDevices();
    }
}
