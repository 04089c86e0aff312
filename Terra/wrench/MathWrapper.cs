/*
 * Static, stateless helpers for one-dimensional spectra held as double arrays: repairing bad
 * points, finite differences, a windowed signal-to-noise ratio, resampling onto fixed 1501- or
 * 3001-point grids that start at 200, normalization, peak picking with spline refinement, full
 * width at half maximum, polynomial intensity corrections and centred data for HQI. Heavier
 * numerics are passed to LinearInterpolator, Interpolation, FluorescenceRemover, WaveletSmooth,
 * HQI, LeastSquareMethod and DiffSpecJni. The methods share no state. Some write into the caller's
 * arrays (badPointHandle, iNLCorrect, spectrumAveForHQI), while others return new arrays. The
 * single-peak measurements at the end follow one path: fluorescence removal with order 10, the
 * highest clean peak, spline refinement of its position and height, then a search on the samples
 * around that peak.
 */
using System;
using System.Collections.Generic;
using wrench.math;
using TestDll;
using wrench.utils;

namespace wrench
{
    /// <summary>
    /// Holds only static members, so no instance is needed and calls need no particular order.
    /// </summary>
    public class MathWrapper
    {
        #region spectrum interpolation
        /// <summary>
        /// 坏点处理
        /// </summary>
        /// <param name="spectrum">光谱数据</param>
        /// <param name="badPoints">坏点</param>
        /// <returns>处理后谱图</returns>
        public static double[] badPointHandle(double[] spectrum, int[] badPoints)
        {
            // Repairs the array in place and returns the same reference. A null array or a null
            // point list leaves everything unchanged.
            if (badPoints == null || spectrum == null)
            {
                return spectrum;
            }

            // Points are handled in list order. For neighbouring bad points, a later one averages
            // a value that an earlier one may already have replaced, and a duplicate just repeats
            // the same repair.
            foreach (int point in badPoints)
            {
                if (point == 0)
                {
                    // The first point has no left neighbour, so it copies index 1, which needs at
                    // least two elements.
                    spectrum[0] = spectrum[1];
                }
                else if (point == spectrum.Length - 1)
                {
                    spectrum[point] = spectrum[point - 1];
                }
                else if (point > 0 && point < spectrum.Length - 1)
                {
                    // An interior point becomes the mean of its two neighbours; for example,
                    // neighbours 4 and 8 give 6.
                    spectrum[point] = (spectrum[point - 1] + spectrum[point + 1]) / 2;
                }
                else
                {
                    // Negative indices and indices past the end are ignored.
                    continue;
                }
            }
            return spectrum;
        }

        /// <summary>
        /// 可根据阶数抛除两头数据
        /// 求导数
        /// </summary>
        /// <param name="spectrum">数据</param>
        /// <param name="order">阶数</param>
        /// <returns></returns>
        public static double[] derivation(double[] spectrum, int order)
        {
            // Each pass replaces element j with the forward difference a[j+1] - a[j]. The passes
            // run on a copy, so the input is not changed.
            if (order <= 0)
            {
                throw new ArgumentException("Order must be > 0, was " + order);
            }
            double[] arrAfter = new double[spectrum.Length];
            Array.Copy(spectrum, 0, arrAfter, 0, spectrum.Length);
            int o = order;
            while (o > 0)
            {
                // Ascending j reads a[j+1] before it is overwritten, so differencing in place is
                // correct. The last slot is never written, and each pass leaves one more mixed
                // value at the tail, which the final truncation drops.
                for (int j = 0; j < spectrum.Length - 1; j++)
                {
                    arrAfter[j] = arrAfter[j + 1] - arrAfter[j];
                }

                o--;
            }
            // The result is order elements shorter. Example: [1,4,9,16] with order 2 becomes
            // [3,5,7,16], then [2,2,9,16], and the first two values [2,2] are kept. An order equal
            // to the length gives an empty array.
            double[] deriv = new double[arrAfter.Length - order];
            Array.Copy(arrAfter, 0, deriv, 0, spectrum.Length - order);
            return deriv;
        }

        /// <summary>
        /// 求snr
        /// 连续80点的最大值的最小值（去除所有噪点的影响）作为最大响应值
        /// 连续80点的最小标准差中的最小值（对应噪点的影响）作为最小响应信号
        /// 得到最终的SNR值
        /// </summary>
        /// <param name="startIndex">开始位置</param>
        /// <param name="spectrum">谱图</param>
        /// <returns>SNR</returns>
        public static double snr(int startIndex, double[] spectrum)
        {
            // Slides an 80-point window over 1000 start positions from startIndex, so the spectrum
            // needs at least startIndex + 1079 elements.
            int range = 80; // 取值范围
            int noisePoints = 1000;
            double[] extract = new double[range];
            // max starts at 0, so when no value in the range is positive the numerator is 0.
            double max = 0;
            // stdMin starts at 1000, so if every window has a larger standard deviation the
            // divisor stays 1000.
            double stdMin = 1000;
            for (int i = 0; i < noisePoints; i++)
            {
                double absMax = 0;
                double std = 0;
                double average = 0;
                for (int j = 0; j < range; j++)
                {
                    extract[j] = spectrum[(i + j + startIndex)];
                    average += extract[j];

                    if (absMax < extract[j])
                    {
                        absMax = extract[j];
                    }
                }
                average /= range;
                for (int j = 0; j < range; j++)
                {
                    std += (extract[j] - average) * (extract[j] - average);
                }
                // Population standard deviation: the sum of squared deviations is divided by 80,
                // not 79.
                std = Math.Sqrt(std / range);

                // Keeps the largest window maximum, which equals the maximum over the whole
                // covered range.
                if (max < absMax)
                {
                    max = absMax;
                }
                if (stdMin > std)
                {
                    stdMin = std;
                }
            }
            // A perfectly flat window makes stdMin 0, and the double division then gives infinity,
            // or NaN when max is also 0.
            return max / stdMin;
        }

        /// <summary>
        /// 计算基线，fullWavenumber    波数:  10850cm-1 ，这是一个通用值，没必要更改
        /// </summary>
        /// <param name="waveNumber">波数器</param>
        /// <param name="startWaveNumber">起始波数</param>
        /// <returns></returns>
        public static int baseIndex(double[] waveNumber, double startWaveNumber)
        {
            // Returns the first index whose value is strictly above startWaveNumber, assuming
            // ascending values. With no such value it returns 0, which looks the same as a match
            // at index 0.
            for (int i = 0; i < waveNumber.Length; i++)
            {
                if (waveNumber[i] > startWaveNumber)
                {
                    return i;
                }
            }
            return 0;
        }

        /// <summary>
        /// 差谱函数
        /// </summary>
        /// <param name="sample">背景光谱</param>
        /// <param name="lib">样品光谱</param>
        /// <param name="baselilne">基线 - 需要计算</param>
        /// <returns></returns>
        public static double[] diffSpectrum(double[] sample, double[] lib, double baselilne)
        {
            // The output has the sample's length and is filled by DiffSpecJni.diff; each input
            // array is passed with its own length.
            double[] copySpectrum = new double[sample.Length];

            //差谱.参数依次是 ：样品光谱，样品光谱长度，标准光谱，标准光谱长度，差谱计算结果， 排除基线区域（这里是区域，用波数列表示的）
            //最终计算结果保存在 copySpectrum 数组里
            DiffSpecJni.diff(sample, sample.Length, lib, lib.Length, copySpectrum, baselilne);
            return copySpectrum;
        }

        /// <summary>
        /// 插值处理
        /// </summary>
        /// <param name="spectrum">117开外-光谱数据</param>
        /// <param name="waveNumber">117开外-波数数据</param>
        /// <param name="gap">间隙</param>
        /// <returns>1501长</returns>
        public static double[] interpolatorSpectrum(double[] spectrum, double[] waveNumber, double gap, bool is1064)
        {
            // Resamples onto 1501 points at 200 + 2i, that is 200 to 3200 in steps of 2, after
            // shifting every input wavenumber down by gap.
            var dataLength = 1501;
            var zeroNumber = 200.0;
            double[] wavenumbers = new double[waveNumber.Length];
            for (int index = 0; index < waveNumber.Length; index++)
            {
                // For example, gap 3 moves 1003 to 1000, so the value read at grid point 1000
                // comes from the original 1003.
                wavenumbers[index] = waveNumber[index] - gap;
            }

            // 插值
            var linearInterpolator = new LinearInterpolator(wavenumbers, spectrum);

            // 为1064做的两个数
            double[] arry = { 1060, 1080 };
            // Anchor pair for the bridged range. Grid index 1060 lies at 200 + 2*1060 = 2320 and
            // index 1080 at 2360, so the x values are indices and the y values are interpolated at
            // those wavenumbers.
            double[] arrIntpYvalues = { linearInterpolator.getInterpolateValue(zeroNumber + 2120), linearInterpolator.getInterpolateValue(zeroNumber + 2160) };

            double[] spectrumFinal = new double[dataLength];

            for (var i = 0; i < dataLength; i++)
            {
                //1064激光器光谱
                if (is1064)
                {
                    // With is1064, only indices up to 1100 (wavenumber 2400) are interpolated, and
                    // they are rounded to whole numbers. Indices 1101 to 1500 repeat the value at
                    // 1100, which is already written because the loop runs upward.
                    if (i < 1101)
                    {
                        spectrumFinal[i] = Math.Round(linearInterpolator.getInterpolateValue(zeroNumber + i * 2));
                    }
                    else
                    {
                        spectrumFinal[i] = spectrumFinal[1100];
                    }
                }
                else
                {
                    //特殊值处理 - 1060到1080用直线替（1064激光器的图有一个尖峰）
                    if (i > 1060 && i < 1080)
                    {
                        // Indices 1061 to 1079 come from interpolate with the two anchors; indices
                        // 1060 and 1080 themselves take the normal path.
                        spectrumFinal[i] = linearInterpolator.interpolate(arry, arrIntpYvalues, i);
                    }
                    else
                    {
                        // Unlike the is1064 branch, these values are not rounded.
                        spectrumFinal[i] = linearInterpolator.getInterpolateValue(zeroNumber + i * 2);
                    }
                }
            }

            return spectrumFinal;
        }

        /// <summary>
        /// 518专用
        /// </summary>
        /// <param name="spectrum"></param>
        /// <param name="waveNumber"></param>
        /// <param name="gap"></param>
        /// <param name="is1064"> 1064切位点不同 </param>
        /// <returns></returns>
        public static double[] interpolatorSpectrumSingle(double[] spectrum, double[] waveNumber, double gap, bool is1064)
        {
            // Same as interpolatorSpectrum, but on 3001 points at 200 + i (step 1), so each index
            // maps to wavenumber index + 200.
            var dataLength = 3001;
            var zeroNumber = 200.0;

            double[] wavenumbers = new double[waveNumber.Length];
            for (int index = 0; index < waveNumber.Length; index++)
            {
                wavenumbers[index] = waveNumber[index] - gap;
            }

            // 插值
            var linearInterpolator = new LinearInterpolator(wavenumbers, spectrum);

            // 为1064做的两个数
            double[] arry = { 1060, 1080 };
            // Anchors at wavenumbers 1260 and 1280 match indices 1060 and 1080 on this grid. Here
            // the anchor values are rounded, unlike in interpolatorSpectrum.
            double[] arrIntpYvalues = { Math.Round(linearInterpolator.getInterpolateValue(zeroNumber + 1060.0)), Math.Round(linearInterpolator.getInterpolateValue(zeroNumber + 1080.0)) };

            double[] spectrumFinal = new double[dataLength];

            for (var i = 0; i < dataLength; i++)
            {
                //1064激光器光谱
                if (is1064)
                {
                    // With is1064, only indices up to 1100 (wavenumber 1300) are interpolated and
                    // rounded; the rest copy index 1100.
                    if (i < 1101)
                    {
                        spectrumFinal[i] = Math.Round(linearInterpolator.getInterpolateValue(zeroNumber + i));
                    }
                    else
                    {
                        spectrumFinal[i] = spectrumFinal[1100];
                    }
                }
                else
                {
                    //特殊值处理 - 1060到1080用直线替（1064激光器的图有一个尖峰）
                    if (i > 1060 && i < 1080)
                    {
                        spectrumFinal[i] = linearInterpolator.interpolate(arry, arrIntpYvalues, i);
                    }
                    else
                    {
                        spectrumFinal[i] = linearInterpolator.getInterpolateValue(zeroNumber + i);
                    }
                }
            }

            return spectrumFinal;
        }

        /// <summary>
        /// 归一化函数
        /// </summary>
        /// <param name="spectrum">谱图</param>
        /// <returns>归一化后的谱图</returns>
        public static double[] normalizationSpectrum(double[] spectrum)
        {
            // Divides every point by the largest value and rounds to six decimals. max starts at
            // 0, so if no value is positive the divisor is 0 and the results are infinities or
            // NaN.
            double[] spectrumNor = new double[spectrum.Length];
            double max = 0;

            foreach (double value in spectrum)
            {
                if (max < value)
                {
                    max = value;
                }
            }
            for (int i = 0; i < spectrum.Length; i++)
            {
                spectrumNor[i] = Math.Round(spectrum[i] / max, 6);
            }
            return spectrumNor;
        }

        #endregion

        #region find peak

        /// <summary>
        /// Returns the indices of points that pass four tests: at least baseline, not at either end
        /// and not NaN; strictly higher than every neighbour within fwhm points (window clipped at
        /// the ends, fwhm below 1 treated as 1); and higher above the nearer valleys than
        /// purePeakHeight. Returns null rather than an empty array when nothing qualifies.
        /// </summary>
        public static int[] findPeaks(double[] spectrum, int fwhm, double baseline, double purePeakHeight)
        {
            List<int> peaksIndex = new List<int>();
            if (fwhm < 1)
            {
                fwhm = 1;
            }

            for (int i = 0; i < spectrum.Length; i++)
            {
                if (spectrum[i] < baseline || i == 0 || i == spectrum.Length - 1 || double.IsNaN(spectrum[i]))
                {
                    continue;
                }

                int start = 0 - fwhm;
                int end = fwhm;

                if (i + start < 0)
                {
                    start = 0 - i;
                }
                if (i + end >= spectrum.Length)
                {
                    end = spectrum.Length - i - 1;
                }
                bool peakFlag = true;

                // Any neighbour equal to or above the centre rejects it, so a flat top of two
                // equal points is never reported.
                for (int j = start; j <= end; j++)
                {
                    if (j == 0)
                    {
                        continue;
                    }
                    else if (spectrum[i + j] >= spectrum[i])
                    {
                        peakFlag = false;
                        break;
                    }
                }
                if (peakFlag)
                {
                    // The valley search walks outward one step at a time. A left valley is the
                    // first point lower than the point beyond it on the left, and a right valley
                    // works the same way on the right. valleyValue is the lower of those found.
                    double valleyValue = 65536;
                    int k = 1;
                    int total = 0;
                    bool leftFound = false, rightFound = false;
                    while (true)
                    {
                        // i - k - 1 > 0 keeps the far neighbour at index 1 or above; index 0 is
                        // reached only through the edge check below.
                        if (!leftFound && i - k - 1 > 0 && spectrum[i - k] < spectrum[i - k - 1])
                        {
                            valleyValue = Math.Min(spectrum[i - k], valleyValue);
                            leftFound = true;
                            total++;
                            if (total == 2)
                            {
                                break;
                            }
                        }
                        if (!rightFound && i + k + 1 < spectrum.Length && spectrum[i + k] < spectrum[i + k + 1])
                        {
                            valleyValue = Math.Min(spectrum[i + k], valleyValue);
                            rightFound = true;
                            total++;
                            if (total == 2)
                            {
                                break;
                            }
                        }
                        k++;
                        // Reaching either edge ends the search and folds that end point into the
                        // minimum, even if the other valley was not found yet. Example: for
                        // [0,1,5,2,3,1,0] with i = 2, the right valley 2 is found at k = 1 and no
                        // left valley exists. The walk ends at the right edge with valley 0, so
                        // the height is 5.
                        if (i - k - 1 == 0)
                        {
                            valleyValue = Math.Min(spectrum[0], valleyValue);
                            break;
                        }
                        if (i + k + 1 == spectrum.Length)
                        {
                            valleyValue = Math.Min(spectrum[spectrum.Length - 1], valleyValue);
                            break;
                        }
                    }

                    // A non-positive purePeakHeight keeps every point that passed the neighbour
                    // test.
                    if (purePeakHeight <= 0 || spectrum[i] - valleyValue > purePeakHeight)
                    {
                        peaksIndex.Add(i);
                    }
                }
            }
            if (peaksIndex.Count == 0)
            {
                return null;
            }
            return ArrayUtils.List2intArray(peaksIndex);
        }


        /// <summary>
        /// 峰值spline插値
        /// </summary>
        /// <param name="peakIndex">峰值位置</param>
        /// <param name="waveNumber">波数器</param>
        /// <param name="sampleArr">样品</param>
        /// <returns>峰值</returns>
        public static double[] splinePeak(int[] peakIndex, double[] waveNumber, double[] sampleArr)
        {
            // A null index list, as findPeaks returns when it finds nothing, gives null.
            if (peakIndex == null)
            {
                return null;
            }
            double[] newPeaks = new double[peakIndex.Length];
            // One spline is built over the whole spectrum and reused for every peak.
            Interpolation interpolation = new Interpolation(waveNumber, sampleArr);
            List<double> cubicPeaksList = new List<double>();

            for (int j = 0; j < peakIndex.Length; j++)
            {
                int peak = peakIndex[j];
                // The candidate x values are the wavenumbers of up to nine samples, four either
                // side of the peak, clipped at the array ends.
                int lowIndex = Math.Max((peak - 4), 0);
                int highIndex = Math.Min((peak + 4), waveNumber.Length - 1);
                for (int step = lowIndex; step <= highIndex; step++)
                {
                    cubicPeaksList.Add(waveNumber[step]);
                }
                // getPeak returns an x value, so the result holds refined wavenumbers, not
                // intensities.
                newPeaks[j] = getPeak(interpolation, ArrayUtils.ArrayList2doubleArray(cubicPeaksList));
                cubicPeaksList.Clear();
            }
            return newPeaks;
        }

        /// <summary>
        /// 峰值Raman位移 - 游标峰值和原有的峰值直接的比较
        /// </summary>
        /// <param name="spline">插値对像</param>
        /// <param name="x">插値前的点的下标</param>
        /// <returns></returns>
        private static double getPeak(Interpolation spline, double[] x)
        {
            // Picks the interior sample with the highest spline value, then whichever neighbour
            // has the higher spline value, and scans 100 even points between the two for the
            // highest spline value. max starts at 0, so if no spline value is positive the sample
            // at index 1 and then left are used. x needs at least three values.
            double max = 0;
            int start = 1;
            for (int j = 1; j < x.Length - 1; j++)
            {
                if (spline.spline(x[j]) > max)
                {
                    max = spline.spline(x[j]);
                    start = j;
                }
            }
            int nPoint = spline.spline(x[start + 1]) > spline.spline(x[start - 1]) ? start + 1 : start - 1;

            double left = Math.Min(x[start], x[nPoint]);
            double right = Math.Max(x[start], x[nPoint]);
            // The step is a hundredth of the interval, so the points run from left to one step
            // short of right. Example: samples at 1000 and 1002 give a step of 0.02 and points
            // 1000.00 to 1001.98.
            double gap = (right - left) / 100;
            // 设置取100个点，我需要测试一下取得点越多，是否精度会越高
            double[] newPoints = new double[100];
            for (int j = 0; j < newPoints.Length; j++)
            {
                newPoints[j] = left + gap * j;
            }
            max = 0;
            start = 0;
            for (int j = 0; j < newPoints.Length; j++)
            {
                if (spline.spline(newPoints[j]) > max)
                {
                    max = spline.spline(newPoints[j]);
                    start = j;
                }
            }

            return newPoints[start];
        }

        /// <summary>
        /// 计算spline插值nm下的峰位
        /// </summary>
        /// <param name="peakIndex">峰位坐标</param>
        /// <param name="xData">插值前下标数组</param>
        /// <param name="sampleArr">插值前value数组</param>
        /// <returns>插值后点下标</returns>
        public static double splineRayleighPeak(int peakIndex, double[] xData, double[] sampleArr)
        {
            // Works in the units of xData. crsX covers 16 units from peakIndex - 8 (clipped at 0)
            // in 100 steps of 0.16, so xData is expected to hold sample positions such as indices.
            Interpolation crs = new Interpolation(xData, sampleArr);
            int pointCount = 100;
            double newDataIntervalOfRaw = 16.0 / pointCount;
            double[] crsX = new double[pointCount];
            int startIndex = Math.Max(peakIndex - 8, 0);
            for (int i = 0; i < pointCount; i++)
            {
                crsX[i] = startIndex + newDataIntervalOfRaw * i;
            }
            // 确定一半峰的位置
            double halfVerticalValue = sampleArr[peakIndex] / 2.0;
            // The half level comes from the raw sample at peakIndex. The left search scans crsX
            // indices 50 down to 0 and keeps the first closest match, so ties favour points nearer
            // the centre.
            double lowValue = 100000;
            int lowIndex = 0;
            for (int i = pointCount / 2; i >= 0; i--)
            {
                double temp = Math.Abs(halfVerticalValue - crs.spline(crsX[i]));
                if (temp < lowValue)
                {
                    lowValue = temp;
                    lowIndex = i;
                }
            }
            int highIndex = 0;
            lowValue = 100000;
            // The right search scans indices 50 to 99 the same way.
            for (int i = pointCount / 2; i < pointCount; i++)
            {
                double temp = Math.Abs(halfVerticalValue - crs.spline(crsX[i]));
                if (temp < lowValue)
                {
                    lowValue = temp;
                    highIndex = i;
                }
            }
            // Returns the crsX point midway between the two half-level crossings, using integer
            // division. Example: crossings at indices 20 and 81 give index 50, that is startIndex
            // + 8.0.
            if (lowIndex + (highIndex - lowIndex) / 2 < pointCount)
            {
                return crsX[(lowIndex + (highIndex - lowIndex) / 2)];
            }
            return peakIndex;
        }

        /// <summary>
        /// Measures a peak's width at the level fwhmValue. The spline through xData and yData is
        /// sampled at 100 points from xData[0] in steps of one hundredth of the x span. The highest
        /// sample is taken as the peak, and the closest matches to fwhmValue on each side are taken
        /// as the edges.
        /// </summary>
        public static double calFWHM(double fwhmValue, double[] xData, double[] yData)
        {
            Interpolation crs = new Interpolation(xData, yData);
            int pointCount = 100;
            // 插补了之后，我需要的点的间隔 (wn < 4000 - 1cm^-1 之间， wn > 4000 - 2cm^-1 之间)
            double newDataIntervalOfRaw = (xData[xData.Length - 1] - xData[0]) / pointCount;
            // X插值后的坐标
            double[] crsX = new double[pointCount];
            // peakIndex starts at the middle sample and stays there if no spline value is
            // positive.
            int peakIndex = pointCount / 2;
            double max = 0.0;

            for (int i = 0; i < pointCount; i++)
            {
                // 求出对应的X坐标
                crsX[i] = xData[0] + newDataIntervalOfRaw * i;
                // Y = f(X)  计算出新X坐标在原插值函数中对应的Y值
                if (crs.spline(crsX[i]) > max)
                {
                    peakIndex = i;
                    max = crs.spline(crsX[i]);
                }
            }
            double lowValue = 100000;
            double lowPoint = 0;
            // Both side searches include the peak sample itself and keep the first closest match
            // while moving away from it.
            for (int i = peakIndex; i >= 0; i--)
            {
                double temp = Math.Abs(fwhmValue - crs.spline(crsX[i]));
                if (temp < lowValue)
                {
                    lowValue = temp;
                    lowPoint = crsX[i];
                }
            }
            double highPoint = 0.0;
            lowValue = 100000;
            for (int i = peakIndex; i < pointCount; i++)
            {
                double temp = Math.Abs(fwhmValue - crs.spline(crsX[i]));
                if (temp < lowValue)
                {
                    lowValue = temp;
                    highPoint = crsX[i];
                }
            }
            // A side whose differences are all 100000 or more leaves its point at 0. The width is
            // rounded to two decimals, and 0 is returned when it is not narrower than the full x
            // span.
            if (highPoint - lowPoint < (xData[xData.Length - 1] - xData[0]))
            {
                return Math.Round((highPoint - lowPoint), 2);
            }

            // 有垃圾数据
            return 0;
        }
        #endregion

        #region fluorescence & wavelet smooth

        /// <summary>
        /// 荧光去除函数
        /// </summary>
        /// <param name="spectrum">谱图</param>
        /// <param name="order">阶数</param>
        /// <returns>double[] wrench.MathWrapper.removeFluorescence</returns>
        public static double[] removeFluorescence(double[] spectrum, int order)
        {
            // Null or empty input is returned as is; otherwise a new FluorescenceRemover with the
            // given order does the work.
            if (spectrum == null || spectrum.Length == 0)
            {
                return spectrum;
            }
            FluorescenceRemover remover = new FluorescenceRemover(order, spectrum);
            return remover.removeFlu();
        }

        /// <summary>
        /// 小波变换
        /// </summary>
        /// <param name="spectrum">谱图</param>
        /// <returns>double[] wrench.MathWrapper.waveletSmooth</returns>
        public static double[] waveletSmooth(double[] spectrum)
        {
            // On any exception the caller gets the input array itself, not a copy, so later writes
            // to the result also change the input.
            double[] dest = new double[spectrum.Length];
            try
            {
                WaveletSmooth.smooth(spectrum, dest, spectrum.Length);
            }
            catch (Exception)
            {
                //比对中会对原始光谱数据 和 库文件数据进行小波变换，log太多会导致程序卡死，所以最好不要再里面添加log
                dest = spectrum;
            }
            return dest;
        }

        #endregion

        #region hqi
        /// <summary>
        /// Both overloads pass their arguments straight to HQI.
        /// </summary>
        public static double hqi(double[] sample, double[] lib, int[] shifts, int effectiveLength)
        {
            return HQI.hqi(sample, lib, shifts, effectiveLength);
        }

        public static double hqi(List<double[]> sampleShiftsAves, List<double> sampleShiftsMag, double[] libAve, double libMag)
        {
            return HQI.hqi(sampleShiftsAves, sampleShiftsMag, libAve, libMag);
        }

        public static double spectrumAveForHQI(double[] spectrum, double[] spectrumAves)
        {
            // Only the first spectrumAves.Length points of spectrum are used, so a longer spectrum
            // is allowed but a shorter one throws.
            if (spectrum.Length < spectrumAves.Length)
            {
                throw new ArgumentException("spectrumAveForHQI  param error ");
            }
            double[] copySpectrum = new double[spectrumAves.Length];
            Array.Copy(spectrum, 0, copySpectrum, 0, spectrumAves.Length);
            double average = 0;
            int size = copySpectrum.Length;
            for (int i = 0; i < size; i++)
            {
                // Running mean: after each step, average equals the mean of the points seen so
                // far; for example, 1, 2, 3 gives 1, 1.5, 2.
                average = average + (copySpectrum[i] - average) / (i + 1);
            }
            double squareMag = 0;
            for (int i = 0; i < size; i++)
            {
                double slew = copySpectrum[i] - average;
                // spectrumAves sets the length and also receives the output: each slot gets the
                // point minus the mean. The return value is the sum of squared deviations, not its
                // square root. Example: [1,2,3] writes [-1,0,1] and returns 2.
                spectrumAves[i] = slew;
                squareMag += slew * slew;
            }
            return squareMag;
        }
        #endregion

        #region cross correction

        /// <summary>
        /// 拉曼光谱波长校正方法。
        /// 拉曼光谱强度矫正的预处理过程
        /// 最小二乘法（插補法）求出高次多项式的系数
        /// </summary>
        /// <param name="sampleData">样光谱(x)</param>
        /// <param name="standardData">标准光谱(y)</param>
        /// <param name="order">阶数</param>
        /// <returns>高次多项式的系数</returns>
        public static double[] leastsquareFit(double[] sampleData, double[] standardData, int order)
        {
            // Fits with LeastSquareMethod and returns its coefficients; leastsquareFitR below
            // builds the same fit and returns getR instead.
            LeastSquareMethod lsm = new LeastSquareMethod(sampleData, standardData, order);
            return lsm.getCoefficient();
        }

        /// <summary>
        /// 到用户。样品诊断。标准物质比对使用
        /// </summary>
        /// <param name="sampleData">标准物质的波长或者波数</param>
        /// <param name="standardData">定标后样品的波长或者波数</param>
        /// <param name="order">3</param>
        /// <returns></returns>
        public static double leastsquareFitR(double[] sampleData, double[] standardData, int order)
        {
            LeastSquareMethod lsm = new LeastSquareMethod(sampleData, standardData, order);
            return lsm.getR();
        }

        /// <summary>
        /// 拉曼光谱波长校正方法。
        /// 拉曼光谱强度矫正的预处理过程
        /// 最小二乘法（插補法）求出高次多项式的系数
        ///
        /// coff 为经验值。（强度矫正）根据波数-光谱响应度的对应关系生成的多项式系数组，设备端使用（p(x) = coff[0] + coff[1] * x +...+ coff[7] * x7）
        /// </summary>
        /// <param name="sample">样光谱(x)</param>
        /// <param name="coff">高次多项式的系数</param>
        public static void iNLCorrect(double[] sample, double[] coff)
        {
            // Corrects in place. A null coefficient array leaves the samples unchanged; otherwise
            // at least eight coefficients are read.
            if (coff != null)
            {
                for (int i = 0; i < sample.Length; i++)
                {
                    // Zero samples stay zero without evaluating the polynomial.
                    if (sample[i] == 0)
                    {
                        sample[i] = 0;
                    }
                    else
                    {
                        // Each nonzero sample is divided by a seventh-degree polynomial evaluated
                        // at that sample's own value, not at its position. Example: coefficients
                        // 2, 0, …, 0 halve every sample.
                        sample[i] = sample[i] / (
                                     coff[0]
                                     + coff[1] * sample[i]
                                     + coff[2] * sample[i] * sample[i]
                                     + coff[3] * sample[i] * sample[i] * sample[i]
                                     + coff[4] * sample[i] * sample[i] * sample[i] * sample[i]
                                     + coff[5] * sample[i] * sample[i] * sample[i] * sample[i] * sample[i]
                                     + coff[6] * sample[i] * sample[i] * sample[i] * sample[i] * sample[i] * sample[i]
                                     + coff[7] * sample[i] * sample[i] * sample[i] * sample[i] * sample[i] * sample[i] * sample[i]);
                    }
                }
            }
        }

        /// <summary>
        /// y轴强度校正
        /// </summary>
        /// <param name="spectrumSample">样光谱</param>
        /// <param name="yAxisCoeffs">高次多项式的系数</param>
        /// <returns></returns>
        public static double[] yAxisCorrect(double[] spectrumSample, double[] yAxisCoeffs)
        {
            // Returns the input unchanged when the coefficients are null, contain any exact zero,
            // or are not exactly six; otherwise returns a new array.
            if (yAxisCoeffs == null)
            {
                return spectrumSample;
            }

            var length = yAxisCoeffs.Length;
            var is0 = false;

            for (int i = 0; i < length; i++)
            {
                if (yAxisCoeffs[i] == 0)
                {
                    is0 = true;
                    break;
                }
            }

            if (is0)
            {
                return spectrumSample;
            }

            if (yAxisCoeffs == null || yAxisCoeffs.Length != 6)
            {
                return spectrumSample;
            }
            // The glass curve is evaluated on the 200 + 2i grid, which matches the 1501-point
            // output of interpolatorSpectrum, and each sample is multiplied by it.
            double[] spectrumglass = getGlassSpectrum(yAxisCoeffs, spectrumSample.Length);
            double[] spectrumsampleInGlass = new double[spectrumSample.Length];
            for (int i = 0; i < spectrumSample.Length && i < spectrumglass.Length; i++)
            {
                spectrumsampleInGlass[i] = spectrumglass[i] * spectrumSample[i];
            }
            return spectrumsampleInGlass;
        }

        private static double[] getGlassSpectrum(double[] coeffs, int length)
        {
            double[] spectrumglass = new double[length];
            double waveNumber = 0.0;
            for (int i = 0; i < length; i++)
            {
                // Index i stands for wavenumber 200 + 2i, so index 0 is 200 and index 1500 is
                // 3200. The curve is a fifth-degree polynomial in that wavenumber.
                waveNumber = 200 + 2 * i;
                spectrumglass[i] = coeffs[0] + coeffs[1] * waveNumber + coeffs[2] * waveNumber * waveNumber + coeffs[3] * waveNumber * waveNumber * waveNumber + coeffs[4] * waveNumber * waveNumber * waveNumber * waveNumber + coeffs[5] * waveNumber * waveNumber * waveNumber * waveNumber * waveNumber;
            }
            return spectrumglass;
        }
        #endregion

        #region for1064

        /// <summary>
        /// Evaluates at z the polynomial through all points (x[i], y[i]) using Neville's scheme. It
        /// starts from the y of the x nearest to z and adds one correction per degree from the c or
        /// d column, returning NaN if two x values are equal. With two points this is straight-line
        /// interpolation: x {1,3}, y {10,20}, z 2 starts at 10 (ties keep the first point) and adds
        /// 5, giving 15.
        /// </summary>
        public static double interpolation(double[] x, double[] y, double z)
        {
            int pos = 0;  // 关键位置
            int n = x.Length;

            double[] c = new double[n];
            double[] d = new double[n];
            double min = double.MaxValue;

            for (int i = 0; i < n; i++)
            {
                c[i] = y[i];
                d[i] = y[i];

                // 找出最靠近给定点的位置
                double temp = Math.Abs(z - x[i]);
                if (temp < min)
                {
                    pos = i;
                    min = temp;
                }
            }
            double interpolationResult = y[pos];

            for (int i = 1; i < n; i++)
            {
                for (int j = 0; j < n - i; j++)
                {
                    double ho = x[j] - z;
                    double hp = x[i + j] - z;
                    double div = x[j] - x[i + j];
                    if (0 == div)
                    {
                        return double.NaN;
                    }

                    double tmp = (c[j + 1] - d[j]) / div;
                    c[j] = ho * tmp;
                    d[j] = hp * tmp;
                }
                // The path through the tableau stays centred on pos. While pos is in the lower
                // half of the remaining column it takes the c correction; otherwise it steps pos
                // down and takes d.
                if (pos < 0.5 * (n - i + 1))
                {
                    interpolationResult += c[pos];
                }
                else
                {
                    pos--;
                    interpolationResult += d[pos];
                }
            }
            return interpolationResult;
        }

        public static double getPeakWavelength(double[] spectrumRaw, double[] wavelength)
        {
            // Fewer than four points in either array gives 0. Otherwise the result is the
            // spline-refined wavelength of the highest clean peak after fluorescence removal with
            // order 10.
            if (spectrumRaw.Length < 4 || wavelength.Length < 4)
                return 0;


            double[] spectrumRemove = removeFluorescence(spectrumRaw, 10);

            double[] helpData = getPeakIndexAndValue(spectrumRemove, wavelength);

            return helpData[0];
        }

        /// <summary>
        /// Returns the midpoint between the two wavelengths where the fluorescence-removed spectrum
        /// crosses half of the refined peak height.
        /// </summary>
        public static double getCenterWavelength(double[] spectrumRaw, double[] wavelength)
        {
            double[] spectrumRemove = removeFluorescence(spectrumRaw, 10);
            double[] peakIndexAndValue = getPeakIndexAndValue(spectrumRemove, wavelength);

            double wavelengthOfMax = peakIndexAndValue[0];
            double hightOfPeakHalf = peakIndexAndValue[1] / 2;

            int indexOfMax = 0;
            int i;
            // Finds the first sample at or beyond the refined peak wavelength; if none exists,
            // indexOfMax stays 0.
            for (i = 0; i < wavelength.Length; i++)
            {
                if (wavelength[i] >= wavelengthOfMax)
                {
                    indexOfMax = i;
                    break;
                }
            }

            // The refined peak lies between two samples, so the higher of that sample and the one
            // before it is used as the start.
            int peakIndex = indexOfMax == 0 || spectrumRemove[indexOfMax] > spectrumRemove[indexOfMax - 1] ? indexOfMax : indexOfMax - 1;

            // 左半侧垂直120cm下来
            double x1 = 0;
            // Walks left to the first sample at or below half height and interpolates between it
            // and its right neighbour. Intensities are passed as x and wavelengths as y, so the
            // result is a wavelength. The bound keeps i + 1 in range, and x1 stays 0 if nothing is
            // found.
            for (i = peakIndex; i > 0 && i < (spectrumRemove.Length - 2); i--)
            {
                if (spectrumRemove[i] <= hightOfPeakHalf)
                {
                    x1 = interpolation(new double[] { spectrumRemove[i], spectrumRemove[i + 1] }, new double[] { wavelength[i], wavelength[i + 1] }, hightOfPeakHalf);
                    break;
                }
            }
            // 右半侧
            double x2 = 0;
            // Walks right to the first sample at or below half height and interpolates between it
            // and its left neighbour. Starting at index 0 ends the search and leaves x2 at 0.
            for (i = peakIndex; i < spectrumRemove.Length; i++)
            {
                if (i < 1)
                {
                    // 容错处理。保证data[i-1]  不会异常
                    break;
                }
                else if (spectrumRemove[i] <= hightOfPeakHalf)
                {
                    x2 = interpolation(new double[] { spectrumRemove[i - 1], spectrumRemove[i] }, new double[] { wavelength[i - 1], wavelength[i] }, hightOfPeakHalf);
                    break;
                }
            }
            // Example: crossings at 1064.2 and 1064.8 give 1064.5.
            return x1 + (x2 - x1) / 2;
        }

        /// <summary>
        /// Returns the intensity-weighted mean wavelength over the peak. Each side of the span is
        /// bounded by the first point that stops descending away from the peak.
        /// </summary>
        public static double getCentroidWavelength(double[] spectrumRaw, double[] wavelength)
        {
            double[] spectrumRemove = removeFluorescence(spectrumRaw, 10);
            double[] peakIndexAndValue = getPeakIndexAndValue(spectrumRemove, wavelength);

            double wavelengthOfMax = peakIndexAndValue[0];

            int indexOfMax = 0;
            int i;
            for (i = 0; i < wavelength.Length; i++)
            {
                if (wavelength[i] >= wavelengthOfMax)
                {
                    indexOfMax = i;
                    break;
                }
            }

            int peakIndex = indexOfMax == 0 || spectrumRemove[indexOfMax] > spectrumRemove[indexOfMax - 1] ? indexOfMax : indexOfMax - 1;

            // 左边第一个底点（水平）
            int leftIndex = 0;
            // Walking left, the first sample not higher than its left neighbour becomes leftIndex;
            // if the spectrum keeps falling to the start, 0 is kept.
            for (i = peakIndex; i > 0; i--)
            {
                if (spectrumRemove[i] <= spectrumRemove[i - 1])
                {
                    leftIndex = i;
                    break;
                }
            }

            // 右边第一个底点（水平）
            int rightIndex = wavelength.Length - 1;
            // The same search runs to the right, defaulting to the last index.
            for (i = peakIndex; i < wavelength.Length - 1; i++)
            {
                if (spectrumRemove[i] <= spectrumRemove[i + 1])
                {
                    rightIndex = i;
                    break;
                }
            }


            double[] waveLengthHelp = new double[rightIndex - leftIndex + 1];
            double[] spectrumHelp = new double[rightIndex - leftIndex + 1];

            for (i = leftIndex; i <= rightIndex; i++)
            {
                waveLengthHelp[i - leftIndex] = wavelength[i];
                spectrumHelp[i - leftIndex] = spectrumRemove[i];
            }

            // Dividing by the segment maximum cancels in the ratio below, apart from the
            // six-decimal rounding. Example: wavelengths 10, 11, 12 with intensities 1, 2, 1
            // normalise to 0.5, 1, 0.5 and give 22 / 2 = 11.
            double[] spectrumNormalized = normalizationSpectrum(spectrumHelp);

            double divSpectrum = 0;
            double intensity = 0;

            for (int j = 0; j < waveLengthHelp.Length; j++)
            {
                divSpectrum += spectrumNormalized[j];
                intensity += waveLengthHelp[j] * spectrumNormalized[j];
            }
            return intensity / divSpectrum;
        }

        /// <summary>
        /// Returns the wavelength width between the half-height crossings, found the same way as in
        /// getCenterWavelength; a side that finds no crossing contributes 0.
        /// </summary>
        public static double getFWHM(double[] spectrumRaw, double[] wavelength)
        {
            //1. 拉曼光谱去除荧光
            double[] spectrumRemove = removeFluorescence(spectrumRaw, 10);

            double[] peakIndexAndValue = getPeakIndexAndValue(spectrumRemove, wavelength);

            double wavelengthOfMax = peakIndexAndValue[0];

            // 找出值最大（峰值）对应的点
            int indexOfMax = 0;
            int i;
            for (i = 0; i < wavelength.Length; i++)
            {
                if (wavelength[i] >= wavelengthOfMax)
                {
                    indexOfMax = i;
                    break;
                }
            }

            int peakIndex = indexOfMax == 0 || spectrumRemove[indexOfMax] > spectrumRemove[indexOfMax - 1] ? indexOfMax : indexOfMax - 1;

            // 峰值是多少
            double hightOfPeakHalf = peakIndexAndValue[1] / 2;

            // 左半侧垂直120cm下来
            double x1 = 0;
            for (i = peakIndex; i > 0 && i < (spectrumRemove.Length - 2); i--)
            {
                if (spectrumRemove[i] <= hightOfPeakHalf)
                {
                    // 根据最小二乘法对拉曼移位（x-cm-1）进行插值计算
                    x1 = interpolation(new double[] { spectrumRemove[i], spectrumRemove[i + 1] }, new double[] { wavelength[i], wavelength[i + 1] }, hightOfPeakHalf);

                    break;
                }
            }

            // 右半侧
            double x2 = 0;
            // Here the two points are passed in reverse order; for two points the interpolated
            // line is the same either way.
            for (i = peakIndex; i < spectrumRemove.Length; i++)
            {
                if (i < 1)
                {
                    // 容错处理。保证data[i-1]  不会异常
                    break;
                }
                else if (spectrumRemove[i] <= hightOfPeakHalf)
                {
                    // 根据最小二乘法对拉曼移位（x-cm-1）进行插值计算
                    x2 = interpolation(new double[] { spectrumRemove[i], spectrumRemove[i - 1] }, new double[] { wavelength[i], wavelength[i - 1] }, hightOfPeakHalf);

                    break;
                }
            }
            return x2 - x1;
        }

        /// <summary>
        /// 峰值spline插値
        /// </summary>
        /// <param name="peakIndex">峰值位置</param>
        /// <param name="waveNumber">波数器</param>
        /// <param name="sampleArr">样品</param>
        /// <returns>峰值</returns>
        private static double[] splinePeakForWL(int peakIndex, double[] waveNumber, double[] sampleArr)
        {
            // Unlike splinePeak, this handles one index and returns both the refined position and
            // its spline height.
            Interpolation interpolation = new Interpolation(waveNumber, sampleArr);
            List<double> cubicPeaksList = new List<double>();

            int lowIndex = Math.Max((peakIndex - 4), 0);
            int highIndex = Math.Min((peakIndex + 4), waveNumber.Length - 1);
            for (int step = lowIndex; step <= highIndex; step++)
            {
                cubicPeaksList.Add(waveNumber[step]);
            }
            double[] peakPair = getPeakForWL(interpolation, ArrayUtils.ArrayList2doubleArray(cubicPeaksList));

            cubicPeaksList.Clear();
            return peakPair;
        }
        /// <summary>
        /// Same search as getPeak, but the second element is the highest spline value among the 100
        /// scanned points, or 0 if none is positive.
        /// </summary>
        private static double[] getPeakForWL(Interpolation spline, double[] x)
        {
            double max = 0;
            int start = 1;
            for (int j = 1; j < x.Length - 1; j++)
            {
                if (spline.spline(x[j]) > max)
                {
                    max = spline.spline(x[j]);
                    start = j;
                }
            }
            int nPoint = spline.spline(x[start + 1]) > spline.spline(x[start - 1]) ? start + 1 : start - 1;

            double left = Math.Min(x[start], x[nPoint]);
            double right = Math.Max(x[start], x[nPoint]);
            double gap = (right - left) / 100;
            // 设置取100个点，我需要测试一下取得点越多，是否精度会越高
            double[] newPoints = new double[100];
            for (int j = 0; j < newPoints.Length; j++)
            {
                newPoints[j] = left + gap * j;
            }
            max = 0;
            start = 0;
            for (int j = 0; j < newPoints.Length; j++)
            {
                if (spline.spline(newPoints[j]) > max)
                {
                    max = spline.spline(newPoints[j]);
                    start = j;
                }
            }

            return new double[] { newPoints[start], max };
        }

        /// <summary>
        /// 找到最高的波峰，再用splinePeak求出峰位和峰值
        /// </summary>
        /// <param name="spectrum"></param>
        /// <returns></returns>
        private static double[] getPeakIndexAndValue(double[] spectrum, double[] wavelength)
        {
            int peakIndex = 0;
            double peakValue = 0;
            // Only indices with three points on each side are tested, and the search stops three
            // short of the shorter of the two arrays.
            for (int i = 3; i < spectrum.Length - 3 && i < wavelength.Length - 3; i++)
            {
                if (peakValue < spectrum[i])
                {
                    // A peak needs strictly rising values over the three points before it and
                    // strictly falling values over the three after. The highest such peak wins,
                    // and only positive values count because peakValue starts at 0.
                    bool isPeak = spectrum[i] > spectrum[i + 1]
                            && spectrum[i + 1] > spectrum[i + 2]
                            && spectrum[i + 2] > spectrum[i + 3]
                            && spectrum[i] > spectrum[i - 1]
                            && spectrum[i - 1] > spectrum[i - 2]
                            && spectrum[i - 2] > spectrum[i - 3];
                    if (isPeak)
                    {
                        peakValue = spectrum[i];
                        peakIndex = i;
                    }
                }
            }

            // If no point qualifies, peakIndex stays 0 and the refinement runs on the first five
            // samples.
            return splinePeakForWL(peakIndex, wavelength, spectrum);
        }

        #endregion
    }
}
