/*
 * Static helpers that turn device data into usable values: ASCII decoding of reply bytes,
 * evaluation of the wavelength calibration polynomial, and shortening of numeric text to fit a
 * 16-byte parameter field.
 */
using System;
using System.Globalization;
using System.Text;

namespace LQ_Optics_SDK
{
    class Utils
    {
        /// <summary>
        /// Evaluates c0 + c1*x + c2*x^2 + c3*x^3 with x = index + 1, so pixel 0 uses x = 1. With
        /// coefficients "500", "0.5", "0", "0", pixel 0 maps to 500.5. The multiply and divide by
        /// 100 cancel apart from rounding.
        /// </summary>
        public static double getWavelengthFromWavelengthCaliCoeff(int index, string[] coeffs)
        {
            return 100.0 * (double.Parse(coeffs[0]) + double.Parse(coeffs[1]) * (index + 1) 
                + double.Parse(coeffs[2]) * Math.Pow((index + 1), 2) 
                + double.Parse(coeffs[3]) * Math.Pow((index + 1), 3)) / 100.0;
        }

        /// <summary>
        /// 参数位只有16字节：过长的数字缩短有效位数
        /// </summary>
        public static string formatLength(string value)
        {
            double d;
            if (value == null || value.Length <= 16)
            {
                return value;
            }
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                return value.Substring(0, 16);
            }
            // Drops one significant digit per pass until the text fits: "3.14159265358979323" (19
            // characters) already fits at G15 as "3.14159265358979".
            for (int digits = 15; ; digits--)
            {
                string s = d.ToString("G" + digits, CultureInfo.InvariantCulture);
                if (s.Length <= 16)
                {
                    return s;
                }
            }
        }

        /// <summary>
        /// 读到的字节转为字符串，读取失败(null)时返回null
        /// </summary>
        public static string getString(byte[] bytes)
        {
            return bytes == null ? null : Encoding.ASCII.GetString(bytes);
        }
    }
}
