/*
 * Binds the native diff export of libMixSpec.dll, marshalling result as an array whose length is
 * sampleLength.
 */
namespace wrench
{
    using System.Runtime.InteropServices;

    class DiffSpecJni
    {
        [DllImport("libMixSpec.dll", EntryPoint = "diff")]
        public static extern void diff(double[] sample, int sampleLength,
            double[] lib, int libLength, 
            [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 1)] double[] result,
            double baseline);
    }
}
