/*
 * Static helpers for spectrometer data: a log switch, string and coefficient checks, laser power
 * conversion, and spectrum steps such as bad-point removal, nonlinearity and Y-axis correction,
 * smoothing and saturation tests, several of which hand off to wrench.MathWrapper. The only shared
 * state is isLog; every other method works on the arrays passed to it. YAxisCorrect and
 * smoothWithBoxer (for positive width) build new arrays, while NonlinearCorrect hands back the
 * same array it received.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Terra.utils
{
    public static class Utils
    {
        /// <summary>
        /// 日志开关（DeviceWrapper.setLogView）
        /// </summary>
        public static bool isLog { get; set; }

        public static void log(string msg)
        {
            if (isLog)
            {
                Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " [Terra] " + msg);
            }
        }

        /// <summary>
        /// Accepts an optional sign, digits and an optional fraction; "1e5", ".5" and "5." fail,
        /// and null gives false instead of throwing.
        /// </summary>
        public static bool IsNumber(this string s)
        {
            return s != null && Regex.IsMatch(s, @"^[+-]?\d+(\.\d+)?$");
        }

        /// <summary>
        /// 功率(0~100%)换算为激光驱动等级(12位)：系数为功率25%/50%/75%/100%时的驱动百分比，其间线性插值
        /// </summary>
        public static int calculateLevelByElectricity(double[] coeffs, int power)
        {
            // Needs at least four coefficients; power outside 0 to 100 is clamped before use.
            double p = Math.Max(0, Math.Min(100, power));
            double[] drives = { 0, coeffs[0], coeffs[1], coeffs[2], coeffs[3] };
            // Capping k at 3 keeps drives[k + 1] in range when p is 100. Example: coeffs {20, 40,
            // 60, 80} and power 30 give k = 1, drive = 20 + 20 * 5 / 25 = 24, level = round(24 *
            // 4095 / 100) = 983.
            int k = Math.Min(3, (int)(p / 25));
            double drive = drives[k] + (drives[k + 1] - drives[k]) * (p - 25 * k) / 25;
            return (int)Math.Round(drive * 4095 / 100);
        }

        /// <summary>
        /// 系数有效：非空、有限，且不全为0
        /// </summary>
        public static bool checkCoeffs(double[] coeffs)
        {
            return coeffs != null && coeffs.Length > 0 && coeffs.All(c => !double.IsNaN(c) && !double.IsInfinity(c)) && coeffs.Any(c => c != 0);
        }

        /// <summary>
        /// 参数位只有16字节：过长的数字缩短有效位数
        /// </summary>
        public static string formatLength(string value)
        {
            double d;
            // Strings of 16 characters or fewer, and null, pass through unchanged.
            if (value == null || value.Length <= 16)
            {
                return value;
            }
            // A longer string that is not a number is simply cut to its first 16 characters.
            if (!double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
            {
                return value.Substring(0, 16);
            }
            // Lowers precision one significant digit at a time until the text fits. Example:
            // 0.12345678901234567 gives 17 characters at G15, so the 16-character G14 result
            // 0.12345678901235 is returned; by G1 the text is at most a sign, one digit and an
            // exponent, so the loop ends.
            for (int digits = 15; ; digits--)
            {
                string s = d.ToString("G" + digits, CultureInfo.InvariantCulture);
                if (s.Length <= 16)
                {
                    return s;
                }
            }
        }

        public static double getWavelengthFromWavelengthCaliCoeff(int index, double[] coeffs)
        {
            // A cubic in the 1-based pixel number n = index + 1; the 100.0 factors cancel apart
            // from rounding. Example: coeffs {500, 0.1, 0, 0} at index 9 give 500 + 0.1 * 10 =
            // 501.
            return 100.0 * (coeffs[0] + coeffs[1] * (index + 1)
                + coeffs[2] * Math.Pow((index + 1), 2)
                + coeffs[3] * Math.Pow((index + 1), 3)) / 100.0;
        }

        public static double[] removeBadPoint(double[] spectrum, int[] badPoints)
        {
            return wrench.MathWrapper.badPointHandle(spectrum, badPoints);
        }

        /// <summary>
        /// boxcar平滑：每点取左右各width点的平均
        /// </summary>
        public static double[] smoothWithBoxer(double[] spectrum, int width)
        {
            // Null or a non-positive width returns the input array itself, not a copy.
            if (spectrum == null || width <= 0)
            {
                return spectrum;
            }
            double[] result = new double[spectrum.Length];
            for (int i = 0; i < spectrum.Length; i++)
            {
                // The window is clipped at both ends, so edge points average fewer values: with
                // width 2, point 0 averages indices 0 to 2 while interior points average five.
                int from = Math.Max(0, i - width), to = Math.Min(spectrum.Length - 1, i + width);
                double sum = 0;
                for (int j = from; j <= to; j++)
                {
                    sum += spectrum[j];
                }
                result[i] = sum / (to - from + 1);
            }
            return result;
        }

        /// <summary>
        /// 饱和判断的起始位置：拉曼位移200cm-1之后
        /// </summary>
        public static int baseIndex(double[] waveNumbers)
        {
            return wrench.MathWrapper.baseIndex(waveNumbers, 200);
        }

        public static double[] NonlinearCorrect(double[] spectrum, double[] coeffs)
        {
            // Returns the very array it was given, so any change iNLCorrect makes to it is visible
            // to the caller.
            wrench.MathWrapper.iNLCorrect(spectrum, coeffs);
            return spectrum;
        }

        /// <summary>
        /// y轴校正的比例（玻璃标准谱），与插值后的光谱逐点相乘
        /// </summary>
        public static double[] getRatioData(double[] yAxisCoeffs, double[] waveNumbers)
        {
            // Passes a flat spectrum of ones with the same length as waveNumbers, so the result is
            // what yAxisCorrect makes of it, used afterwards as per-point ratios.
            return wrench.MathWrapper.yAxisCorrect(Enumerable.Repeat(1.0, waveNumbers.Length).ToArray(), yAxisCoeffs);
        }

        public static double[] YAxisCorrect(double[] spectrum, double[] ratioData)
        {
            // Works on a clone so the input is left unchanged; if ratioData is shorter, the
            // remaining points keep their original values.
            double[] result = (double[])spectrum.Clone();
            for (int i = 0; i < result.Length && i < ratioData.Length; i++)
            {
                result[i] *= ratioData[i];
            }
            return result;
        }

        /// <summary>
        /// 从startIndex起有像素接近饱和(65535，经非线性校正后会略低)
        /// </summary>
        public static bool isSpectrumSaturated(int startIndex, double[] spectrum)
        {
            // A negative startIndex counts as 0, a null spectrum gives false, and the scan stops
            // at the first value of 60000 or more.
            for (int i = Math.Max(0, startIndex); spectrum != null && i < spectrum.Length; i++)
            {
                if (spectrum[i] >= 60000)
                {
                    return true;
                }
            }
            return false;
        }

        public static double max(double[] spectrum)
        {
            // Enumerable.Max throws on an empty array and on null.
            return spectrum.Max();
        }
    }
}
