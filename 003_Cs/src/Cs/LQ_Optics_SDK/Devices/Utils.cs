using System;

namespace LQ_Optics_SDK
{
    class Utils
    {
        public static double getWavelengthFromWavelengthCaliCoeff(int index, string[] coeffs)
        {
            return 100.0 * (double.Parse(coeffs[0]) + double.Parse(coeffs[1]) * (index + 1) 
                + double.Parse(coeffs[2]) * Math.Pow((index + 1), 2) 
                + double.Parse(coeffs[3]) * Math.Pow((index + 1), 3)) / 100.0;
        }
    }
}
