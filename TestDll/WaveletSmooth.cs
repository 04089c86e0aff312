/*
 * Binds the smooth export of wavelet.dll; the result array's length comes from lenght.
 */
using System.Runtime.InteropServices;

namespace TestDll
{
    public class WaveletSmooth
    {
        [DllImport("wavelet.dll", EntryPoint = "smooth")]
        public static extern void smooth(double[] sample, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)]double[] result, int lenght);
    }
}
