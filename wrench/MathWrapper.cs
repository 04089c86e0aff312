/*
 * Static helpers for processing sampled spectra: repairing points, differencing, resampling,
 * normalising, finding peaks and measuring their width, position and centroid, plus thin wrappers
 * around native or library routines for smoothing, matching and fitting. The class keeps no state,
 * so each call depends only on its arguments. Some methods change their input arrays in place:
 * badPointHandle, iNLCorrect, and the output array passed to spectrumAveForHQI. findPeaks produces
 * indices that splinePeak refines through getPeak. The four wavelength measures
 * (getPeakWavelength, getCenterWavelength, getCentroidWavelength, getFWHM) first call
 * removeFluorescence with order 10, then getPeakIndexAndValue, which calls splinePeakForWL and
 * getPeakForWL. The center and width measures then use interpolation to find the half-height
 * crossings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using wrench.math;
using wrench.utils;
using TestDll;

namespace wrench
{
    public class MathWrapper
    {
        /// <summary>
        /// Repairs the given indices in place and returns the same array, not a copy. Indices are
        /// handled in list order, so a repair can read a neighbour that was already repaired. For
        /// example, [1,9,3] with badPoints {1} becomes [1,2,3]. Negative indices and indices past
        /// the end match no branch and are ignored.
        /// </summary>
        public static double[] badPointHandle(double[] spectrum, int[] badPoints)
        {
            // Either array being null means there is nothing to repair, so the input comes back as
            // it is (possibly null).
            if (badPoints == null || spectrum == null)
            {
                return spectrum;
            }

            foreach (int i in badPoints)
            {
                if (0 == i)
                {
                    // The first point has no left neighbour, so it copies its right neighbour.
                    spectrum[0] = spectrum[1];
                }
                else if (i == spectrum.Length - 1)
                {
                    // The last point has no right neighbour, so it copies its left neighbour.
                    spectrum[i] = spectrum[i - 1];
                }
                else if (0 < i && i < (spectrum.Length - 1))
                {
                    // An interior point becomes the mean of its two neighbours.
                    spectrum[i] = (spectrum[i - 1] + spectrum[i + 1])/2;
                }
            }
            return spectrum;
        }

        /// <summary>
        /// Returns the order-th forward difference, which is shorter than the input by order
        /// points. For example, [1,4,9,16] with order 2 gives [3,5,7,16] after the first pass and
        /// [2,2,9,16] after the second, and the result is [2,2].
        /// </summary>
        public static double[] derivation(double[] spectrum, int order)
        {
            if (order <= 0)
            {
                throw new ArgumentException("Order must be > 0, was " + order);
            }

            // Works on a copy, so the caller's spectrum is left unchanged.
            double[] spe = new double[spectrum.Length];
            
            Array.Copy(spectrum, 0, spe, 0, spectrum.Length);
            
            for (int ord = order; ord > 0; ord--)
            {
                // Each pass overwrites spe[i] with spe[i+1]-spe[i] from left to right. Each step
                // reads spe[i+1] before that element has been overwritten in the same pass. Values
                // past Length-1-ord are left stale, but they fall in the tail that the final copy
                // drops.
                for (int i = 0; i < spectrum.Length - 1; i++)
                {
                    spe[i] = spe[i + 1] - spe[i];
                }
            }
            // The result keeps only the first Length-order entries, which are the ones that hold
            // valid differences.
            double[] res = new double[spe.Length - order];

            Array.Copy(spe, 0, res, 0, spectrum.Length - order);

            return res;
        }

        /// <summary>
        /// Slides an 80-point window across 1000 starting offsets from startIndex. It returns the
        /// largest window maximum divided by the smallest window standard deviation. The window
        /// reads up to spectrum[startIndex+1078], so the spectrum must have at least
        /// startIndex+1079 points.
        /// </summary>
        public static double snr(int startIndex, double[] spectrum)
        {
            int gapPointNumber = 80;
            int pointNumber = 1000;
            double[] gapArray = new double[gapPointNumber];
            // max starts at 0, so only positive values can raise it.
            double max = 0;
            double stdMin = 1000;
            for (int j = 0; j < pointNumber; j++)
            {
                double tmpMax = 0;
                double std = 0;
                double aveValue = 0;
                for (int i = 0; i < gapPointNumber; i++)
                {
                    gapArray[i] = spectrum[j + i + startIndex];
                    aveValue += gapArray[i];
                    if (tmpMax < gapArray[i])
                    {
                        tmpMax = gapArray[i];
                    }
                }
                // The population standard deviation of the window: squared deviations are summed
                // and divided by 80, and the square root is taken.
                aveValue = aveValue/gapPointNumber;
                for (int i = 0; i < gapPointNumber; i++)
                {
                    std += (gapArray[i] - aveValue)*(gapArray[i] - aveValue);
                }
                std = Math.Sqrt(std/gapPointNumber);
                if (max < tmpMax)
                {
                    max = tmpMax;
                }
                if (stdMin > std)
                {
                    stdMin = std;
                }
            }
            return max/stdMin;
        }

        /// <summary>
        /// Returns the index of the first entry strictly greater than startWaveNumber, which is
        /// meaningful when the axis ascends. If no entry is greater, the result is 0, the same as a
        /// match at the first index.
        /// </summary>
        public static int baseIndex(double[] waveNumber, double startWaveNumber)
        {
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
        /// Allocates an output buffer the length of sample and passes both arrays, their lengths
        /// and the baseline to DiffSpecJni.diff, which fills the buffer.
        /// </summary>
        public static double[] diffSpectrum(double[] sample, double[] lib, double baselilne)
        {
            double[] res = new double[sample.Length];
            DiffSpecJni.diff(sample, sample.Length, lib, lib.Length, res, baselilne);
            return res;
        }

        /// <summary>
        /// Resamples the spectrum onto 1501 points at wave numbers 200, 202, …, 3200 after shifting
        /// the input axis down by gap. With is1064 set, values are rounded, and every point from
        /// index 1101 onward repeats index 1100 (wave number 2400). Without it, indices 1061 to
        /// 1079 are bridged from the values at 2320 and 2360.
        /// </summary>
        public static double[] interpolatorSpectrum(double[] spectrum, double[] waveNumber, double gap, bool is1064)
        {
            int length = 1501;
            int startWaveNumber = 200;
            // The shifted axis is built in a new array, so the caller's waveNumber is not changed.
            double[] wavenumbers = new double[waveNumber.Length];

            for (int i = 0; i < waveNumber.Length; i++)
            {
                wavenumbers[i] = waveNumber[i] - gap;
            }
            LinearInterpolator lip = new LinearInterpolator(wavenumbers, spectrum);
            double[] x = {1060, 1080};
            // 200+2120 and 200+2160 are the wave numbers of indices 1060 and 1080 on the step-2
            // grid. These two samples therefore anchor the bridge at the same points as x.
            double[] y = {lip.getInterpolateValue(startWaveNumber + 2120), lip.getInterpolateValue(startWaveNumber + 2160)};
            double[] result = new double[length];
            for (int i = 0; i < length; i++)
            {
                if (is1064)
                {
                    if (i < 1101)
                    {
                        // Index i maps to wave number 200+2i; for example, i=550 samples wave
                        // number 1300.
                        result[i] = Math.Round(lip.getInterpolateValue(startWaveNumber + i*2));
                    }
                    else
                    {
                        result[i] = result[1100];
                    }
                }
                else
                {
                    if ((i > 1060) && (i < 1080))
                    {
                        // The bridge is evaluated in index units between (1060, y[0]) and (1080,
                        // y[1]), not in wave-number units.
                        result[i] = lip.interpolate(x, y, i);
                    }
                    else
                    {
                        result[i] = lip.getInterpolateValue(startWaveNumber + i*2);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Works like interpolatorSpectrum, but on 3001 points with step 1, covering wave numbers
        /// 200 to 3200. With is1064 set, the hold-last cutoff at index 1100 here corresponds to
        /// wave number 1300. The bridge anchors are rounded, while the non-1064 samples outside the
        /// bridge are not.
        /// </summary>
        public static double[] interpolatorSpectrumSingle(double[] spectrum, double[] waveNumber, double gap, bool is1064)
        {
            int length = 3001;
            int startWaveNumber = 200;
            double[] wavenumbers = new double[waveNumber.Length];

            for (int i = 0; i < waveNumber.Length; i++)
            {
                wavenumbers[i] = waveNumber[i] - gap;
            }
            LinearInterpolator lip = new LinearInterpolator(wavenumbers, spectrum);
            double[] x = {1060, 1080};
            // 200+1060 and 200+1080 are the wave numbers of indices 1060 and 1080 on the step-1
            // grid.
            double[] y = {Math.Round(lip.getInterpolateValue(startWaveNumber + 1060)), Math.Round(lip.getInterpolateValue(startWaveNumber + 1080))};

            double[] result = new double[length];
            for (int i = 0; i < length; i++)
            {
                if (is1064)
                {
                    if (i < 1101)
                    {
                        result[i] = Math.Round(lip.getInterpolateValue(startWaveNumber + i));
                    }
                    else
                    {
                        result[i] = result[1100];
                    }
                }
                else
                {
                    if ((i > 1060) && (i < 1080))
                    {
                        result[i] = lip.interpolate(x, y, i);
                    }
                    else
                    {
                        result[i] = lip.getInterpolateValue(startWaveNumber + i);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Divides every point by the largest value and rounds to 6 decimals into a new array; for
        /// example, [2,4,1] becomes [0.5,1,0.25]. max starts at 0, so the divisor is the largest
        /// positive value in the input.
        /// </summary>
        public static double[] normalizationSpectrum(double[] spectrum)
        {
            double[] res = new double[spectrum.Length];
            double max = 0;
            foreach (double i in spectrum)
            {
                if (max < i)
                {
                    max = i;
                }
            }

            for (int j = 0; j < spectrum.Length; j++)
            {
                res[j] = Math.Round(spectrum[j]/max, 6);
            }
            return res;
        }

        /**
     * This method is to find the peak index.
     * param:
     *  spectrum:where peaks are to be found from
     *  fwhm:    if fwhm(full width half max) >1 , uses fwhm to determine the search window
     *  baseline:all peaks below this value are skipped
     *  purePeakHeight: If purePeakHeight>0, determines how high the peak is from its neighbouring minimants
     * 
     * return:
     * all peak index that fulfill the condition above.
     * null:if no peak can be found
     */

        public static int[] findPeaks(double[] spectrum, int fwhm, double baseline, double purePeakHeight)
        {
            //the result list
            List<int> peakList = new List<int>();

            //firstly to calculate where the peaks are ,then determine if any satisfy all conditions
            if (fwhm < 1)
            {
                // A window half-width below 1 would compare the point with nothing, so it is
                // raised to 1.
                fwhm = 1;
            }

            for (int i = 0; i < spectrum.Length; i++)
            {
                //skip all points below baseline. This means that endpoints are also ignored //这里忽略了峰值低于基线的点，因为这样的点对算法研究无意义
                if (spectrum[i] < baseline || i == 0 || i == spectrum.Length - 1 || double.IsNaN(spectrum[i]))
                {
                    // The first and last points are skipped because a local-maximum test needs
                    // neighbours on both sides. NaN points are skipped because every comparison
                    // with NaN is false.
                    continue;
                }

                //put cursor on the search window et. determine subwindows if it doesn't fit in full
                //determine where the search window should be aqnd and limit it to the spectrum
                //研究的峰值的大小由fwhm这个参数决定
                int peakLt = 0 - fwhm;
                // The window runs from i+peakLt to i+peakRt. Both ends are clamped to the array;
                // for example, with fwhm=3 and i=1, peakLt becomes -1.
                int peakRt = fwhm;
                if (i + peakLt < 0)
                {
                    peakLt = 0 - i;
                }
                if ((i + peakRt) >= spectrum.Length)
                {
                    peakRt = spectrum.Length - i - 1;
                }

                //Determine if point is a local max
                bool isPeak = true;
                for (int j = peakLt; j <= peakRt; j++)
                {
                    if (j == 0)
                    {
                        continue;
                    }

                    // A neighbour that is equal counts as higher, so a flat top of two or more
                    // equal points is not reported.
                    if (spectrum[i + j] >= spectrum[i])
                    {
                        isPeak = false;
                        break;
                    }
                }

                //If the point is a max determine a min value
                //该段代码的目的是寻找左右极小值点中的较小的值，为了后面计算峰值所用
                //This is made by expanding the search window until two local minima are found
                //or the spectrum end is reached
                if (isPeak)
                {
                    //Find min by expanding the search window in all available direction
                    double minVal = 65536;
                    // minVal starts far above any valley that this search reports as a minimum.
                    // dist is the current distance from the peak, and found counts the sides that
                    // are settled.
                    int dist = 1;
                    int found = 0;
                    bool leftFound = false, rightFound = false;
                    while (true)
                    {
                        // A left valley is the first point, walking outward, that is lower than
                        // its next outer neighbour. The i-dist-1>0 guard keeps index 0 out of the
                        // comparison.
                        if (!leftFound && (i - dist - 1 > 0) && (spectrum[i - dist] < spectrum[i - dist - 1]))
                        {
                            minVal = Math.Min(spectrum[i - dist], minVal);
                            leftFound = true;
                            found++;
                            if (found == 2)
                            {
                                break;
                            }
                        }
                        // The right valley uses the same rule, stopping before the last index.
                        if (!rightFound && (i + dist + 1 < spectrum.Length) && (spectrum[i + dist] < spectrum[i + dist + 1]))
                        {
                            minVal = Math.Min(spectrum[i + dist], minVal);
                            rightFound = true;
                            found++;
                            if (found == 2)
                            {
                                break;
                            }
                        }

                        dist++;
                        //If min value cant be found store the min value from spectrum endpoints
                        if ((i - dist - 1) == 0)
                        {
                            minVal = Math.Min(spectrum[0], minVal);
                            break;
                        }
                        if ((i + dist + 1) == spectrum.Length)
                        {
                            minVal = Math.Min(spectrum[spectrum.Length - 1], minVal);
                            break;
                        }
                    }


                    //Store the peak
                    if ((purePeakHeight <= 0) || (spectrum[i] - minVal > purePeakHeight))
                    {
                        // With purePeakHeight at 0 or below, every local maximum above baseline is
                        // kept. Otherwise the peak must rise more than purePeakHeight above the
                        // lower of its two valleys.
                        peakList.Add(i);
                    }
                }
            }
            //return the found peaksm return null if no peak is found
            if (peakList.Count == 0)
            {
                // No peaks gives null rather than an empty array, so callers must check for null.
                return null;
            }
            return ArrayUtils.List2intArray(peakList);
        }
        /**
     * This method is to find more accurate peak by using spline interpolation.
     * param:
     *  peakIndex: the result of findPeaks method(the index of peaks)
     *  waveNumber:the raman shift axes
     *  sampleArr: the spectrum 
     * return:
     * the raman shift of every peak.
     * null:if peakIndex is null
     */
        public static double[] splinePeak(int[] peakIndex, double[] waveNumber, double[] sampleArr)
        {
            // A null index list from findPeaks passes through as null.
            if (peakIndex == null)
            {
                return null;
            }

            // Builds one spline over the whole spectrum and reuses it for every peak.
            double[] peakWN = new double[peakIndex.Length];
            Interpolation inter = new Interpolation(waveNumber, sampleArr);

            List<double> tmpWave = new List<double>();  //提供给插值的光谱点

            //峰附近点搜到的波数
            for (int i = 0; i < peakIndex.Length; i++)
            {
                int idx = peakIndex[i];
                // Each peak is refined on the axis values of up to nine samples, from idx-4 to
                // idx+4, clamped to the array bounds.
                int start = Math.Max(idx - 4, 0);
                int end = Math.Min(idx + 4, waveNumber.Length - 1);
                for (int j = start; j <= end; j++)
                {
                    tmpWave.Add(waveNumber[j]);
                }
                //determine the peak
                peakWN[i] = getPeak(inter, ArrayUtils.ArrayList2doubleArray(tmpWave));
                // The list is cleared so the next peak starts from an empty window.
                tmpWave.Clear();
            }
            return peakWN;
        }

        /// <summary>
        /// 计算峰点坐标
        /// </summary>
        /// <param name="spline"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        private static double getPeak(Interpolation spline, double[] x)
        {
            // First locates the highest spline value among the interior window points. It then
            // picks whichever neighbour has the larger spline value and scans 100 evenly spaced
            // points from the lower to the higher of the two axis values. The best scan point is
            // returned.
            double amp = 0;
            // ifPeak defaults to 1, and amp starts at 0. If no interior point has a positive
            // spline value, the neighbours of x[1] are used.
            int ifPeak = 1;
            for (int i = 1; i < x.Length - 1; i++)
            {
                if (spline.spline(x[i]) > amp)
                {
                    amp = spline.spline(x[i]);
                    ifPeak = i;
                }
            }
            int lt = spline.spline(x[ifPeak + 1]) > spline.spline(x[ifPeak - 1]) ? ifPeak + 1 : ifPeak - 1;
            double min = Math.Min(x[ifPeak], x[lt]);
            double max = Math.Max(x[ifPeak], x[lt]);
            // The step is a hundredth of the interval, so the scan covers min up to
            // min+0.99·(max-min) and never samples the upper end.
            double steps = (max - min)/100;
            double[] wave = new double[100];
            for (int i = 0; i < wave.Length; i++)
            {
                wave[i] = min + steps*i;
            }
            amp = 0;
            ifPeak = 0;
            for (int i = 0; i < wave.Length; i++)
            {
                if (spline.spline(wave[i]) > amp)
                {
                    amp = spline.spline(wave[i]);
                    ifPeak = i;
                }
            }
            return wave[ifPeak];
        }

        /**
     * This method is to find raylegh peak index.
     * param:
     *  peakIndex: the index of the peak
     *  sampleArr: the query spectrum 
     * return:
     * Raylegh index.
     */
        public static double splineRayleighPeak(int peakIndex, double[] xData, double[] sampleArr)
        {
            // xPoints are generated from an index, so this spline is sampled in xData units
            // starting at the value peakIndex-8, clamped at 0.
            Interpolation inter = new Interpolation(xData, sampleArr);
            int pointCount = 100;
            // 100 points at a step of 0.16 cover 16 units; for example, peakIndex=20 gives points
            // from 12.00 to 27.84.
            double steps = 16.0/pointCount;
            double[] xPoints = new double[pointCount];
            int startIndex = Math.Max(peakIndex - 8, 0);
            for (int i = 0; i < pointCount; i++)
            {
                xPoints[i] = startIndex + steps*i;
            }
            // The target is half the sample value at peakIndex.
            double value = sampleArr[peakIndex]/2;
            double compare = 100000;

            int leftCloset = 0;
            // The left scan runs from the middle point down to point 0, and the right scan from
            // the middle point up to point 99. Strict < keeps, on each side, the matching point
            // nearest the middle.
            for (int i = (pointCount/2); i >= 0; i--)
            {
                double t = Math.Abs(value - inter.spline(xPoints[i]));
                if (t < compare)
                {
                    compare = t;
                    leftCloset = i;
                }
            }

            int rightCloset = 0;
            compare = 100000;
            for (int i = (pointCount/2); i < pointCount; i++)
            {
                double t = Math.Abs(value - inter.spline(xPoints[i]));
                if (t < compare)
                {
                    compare = t;
                    rightCloset = i;
                }
            }

            // Integer division gives the index halfway between the two half-height points; for
            // example, left 30 and right 71 give index 50.
            if ((leftCloset + (rightCloset - leftCloset)/2) < pointCount)
            {
                return xPoints[leftCloset + (rightCloset - leftCloset)/2];
            }
            else
            {
                return peakIndex;
            }
        }

        /**
     * This method is to calculate FWHM according to the given value.
     * param:
     *  fwhmValue: the intensity at which the width is measured
     *  xData and yData are the spectrum parameters
     * return:
     * FWHM.
     * 0:if the width can't be determined
     */

        public static double calFWHM(double fwhmValue, double[] xData, double[] yData)
        {
            // Samples the spline at 100 points from xData[0] in steps of a hundredth of the axis
            // span, and takes the highest of them as the peak. It then finds the point closest to
            // fwhmValue on each side of the peak, so xData must be ascending for the span to be
            // positive.
            Interpolation inter = new Interpolation(xData, yData); //构造样条插值

            int pointCount = 100;
            double steps = (xData[xData.Length - 1] - xData[0])/pointCount;
            double[] res = new double[pointCount];
            // If no sample has a positive spline value, the peak stays at the middle point, 50.
            int peak=pointCount/2;
            double amp = 0;
            for (int i = 0; i < pointCount; i++)
            {
                res[i] = xData[0] + steps*i;
                if(inter.spline(res[i])>amp)
                {
                    peak = i;
                    amp = inter.spline(res[i]);
                }
            }

            double compare = 100000;
            double xBegin = 0;
            for (int i = peak; i >=0; i--)
            {
                // Scans from the peak down to point 0. Strict < keeps the closest match nearest
                // the peak when matches are equal.
                double t = Math.Abs(fwhmValue - inter.spline(res[i]));
                if (t < compare)
                {
                    compare = t;
                    xBegin = res[i];
                }
            }

            //最近的波数值
            double xEnd = 0;
            compare = 100000;
            for (int i = peak; i < pointCount; i++)
            {
                double t = Math.Abs(fwhmValue - inter.spline(res[i]));
                if (t < compare)
                {
                    compare = t;
                    xEnd = res[i];
                }
            }
            // A width not smaller than the whole axis span is reported as 0; otherwise the width
            // is rounded to 2 decimals.
            if ((xEnd - xBegin) < xData[xData.Length - 1] - xData[0])
            {
                return Math.Round(xEnd - xBegin, 2);
            }
            else
            {
                return 0;
            }
        }

        public static double[] removeFluorescence(double[] spectrum, int order)
        {
            // A null or empty spectrum is returned as it is, without constructing a remover.
            if (spectrum == null || spectrum.Length == 0)
            {
                return spectrum;
            }
            // The order is passed straight to FluorescenceRemover together with the spectrum.
            FluorescenceRemover fr = new FluorescenceRemover(order, spectrum);
            return fr.removeFlu();
        }

        public static double[] waveletSmooth(double[] spectrum)
        {
            double[] res = new double[spectrum.Length];

            try
            {
                // The native routine writes into res, which is sized to the input length.
                WaveletSmooth.smooth(spectrum, res, spectrum.Length);
            }
            catch (Exception)
            {
                // On any exception the input array itself is returned, so the caller gets back the
                // same object it passed in.
                res = spectrum;
            }
            return res;
        }

        public static double hqi(double[] sample, double[] lib, int[] shifts, int effectiveLength)
        {
            // Passes all arguments unchanged to HQI.hqi.
            return HQI.hqi(sample, lib, shifts, effectiveLength);
        }

        public static double hqi(List<double[]> sampleShiftsAves, List<double> sampleShiftsMag, double[] libAve, double libMag)
        {
            // Overload that passes precomputed sample and library values unchanged to the matching
            // HQI.hqi overload.
            return HQI.hqi(sampleShiftsAves, sampleShiftsMag, libAve, libMag);
        }

        public static double spectrumAveForHQI(double[] spectrum, double[] spectrumAves)
        {
            // Only the first spectrumAves.Length points are used, so the spectrum must be at least
            // that long.
            if (spectrum.Length < spectrumAves.Length)
            {
                throw new ArgumentException("spectrumAveForHQI  param error ");
            }
            double[] spe = new double[spectrumAves.Length];
            Array.Copy(spectrum, 0, spe, 0, spectrumAves.Length);

            //硬算
            double ave = 0;
            int length = spe.Length;
            for (int i = 0; i < length; i++)
            {
                // A running mean: after point i it holds the mean of the first i+1 values. For
                // example, the values 2 and 4 give 2, then 2+(4-2)/2 = 3.
                ave += (spe[i] - ave)/(i + 1);
            }
            double spNor = 0;
            for (int i = 0; i < length; i++)
            {
                double delta = spe[i] - ave;
                // The deviations from the mean are written into the caller's spectrumAves array,
                // which serves as an output.
                spectrumAves[i] = delta;

                spNor += delta*delta;
            }
            // Returns the sum of squared deviations, not its square root.
            return spNor;
        }

        public static double[] leastsquareFit(double[] sampleData, double[] standardData, int order)
        {
            // Both wrappers build a fresh LeastSquareMethod from the same three arguments; one
            // returns getCoefficient and the other getR.
            LeastSquareMethod lsm = new LeastSquareMethod(sampleData, standardData, order);
            return lsm.getCoefficient();
        }

        public static double leastsquareFitR(double[] sampleData, double[] standardData, int order)
        {
            LeastSquareMethod lsm = new LeastSquareMethod(sampleData, standardData, order);
            return lsm.getR();
        }

        /// <summary>
        /// Corrects the sample in place by dividing each value v by coff[0] + coff[1]·v + … +
        /// coff[7]·v⁷. coff therefore needs at least 8 entries. A null coff leaves the sample
        /// unchanged.
        /// </summary>
        public static void iNLCorrect(double[] sample, double[] coff)
        {
            if (coff != null)
            {
                for (int i = 0; i < sample.Length; i++)
                {
                    // Zero values skip the polynomial and stay zero.
                    if (sample[i] == 0)
                    {
                        sample[i] = 0;
                    }
                    else
                    {
                        sample[i] = sample[i]/
                                    (coff[0] + coff[1]*sample[i] + coff[2]*sample[i]*sample[i] +
                                     coff[3]*sample[i]*sample[i]*sample[i] +
                                     coff[4]*sample[i]*sample[i]*sample[i]*sample[i] +
                                     coff[5]*sample[i]*sample[i]*sample[i]*sample[i]*sample[i] +
                                     coff[6]*sample[i]*sample[i]*sample[i]*sample[i]*sample[i]*sample[i] +
                                     coff[7]*sample[i]*sample[i]*sample[i]*sample[i]*sample[i]*sample[i]*sample[i]);
                    }
                }
            }
        }

        public static double[] yAxisCorrect(double[] spectrumSample, double[] yAxisCoeffs)
        {
            // The input array is returned unchanged when the coefficients are null, when any of
            // them is exactly 0, or when there are not exactly 6.
            if (yAxisCoeffs == null)
            {
                return spectrumSample;
            }
            bool isZero = false;
            for (int i = 0; i < yAxisCoeffs.Length; i++)
            {
                if (yAxisCoeffs[i] == 0)
                {
                    isZero = true;
                    break;
                }
            }
            if (isZero)
            {
                return spectrumSample;
            }
            if (yAxisCoeffs != null && yAxisCoeffs.Length == 6)
            {
                // Multiplies each point by a fifth-degree polynomial evaluated at that point's
                // position on the 200, 202, … grid, writing into a new array.
                double[] specGlass = getGlassSpectrum(yAxisCoeffs, spectrumSample.Length);
                double[] spectrumRes = new double[spectrumSample.Length];
                for (int i = 0; i < spectrumSample.Length && i < specGlass.Length; ++i)
                {
                    spectrumRes[i] = specGlass[i]*spectrumSample[i];
                }
                return spectrumRes;
            }
            else
            {
                return spectrumSample;
            }
        }

        /**
         * auto YAxis Correct coeffs using glass spectrum
         * @param coeffs
         * @param length
         * @return
         */

        private static double[] getGlassSpectrum(double[] coeffs, int length)
        {
            // Evaluates the polynomial at k = 200+2i for each index; index 0 uses k=200 and index
            // 100 uses k=400.
            double[] res = new double[length];
            double k = 0;

            for (int i = 0; i < length; i++)
            {
                k = 200 + 2*i;
                res[i] = coeffs[0] + coeffs[1]*k + coeffs[2]*k*k +
                         coeffs[3]*k*k*k + coeffs[4]*k*k*k*k +
                         coeffs[5]*k*k*k*k*k;
            }

            return res;
        }

        /// <summary>
        /// Polynomial interpolation through all (x, y) pairs at z. It starts from the y of the x
        /// nearest z and adds one correction per degree. With two points it reduces to a straight
        /// line; for example, x={10,20}, y={500,510}, z=15 gives 500+5 = 505.
        /// </summary>
        public static double interpolation(double[] x, double[] y, double z)
        {
            int i = 0;
            int n = 0;
            int tableSize = x.Length;
            double result;

            double[] dA = new double[tableSize];
            double[] dB = new double[tableSize];

            double dX, dY; // delta x, delta y for lagrangian polynomial
            double f; // lagrangian denominator storage
            double fDistOld = Double.MaxValue;
            double fDist;

            // Find closest entry to z in table
            for (n = 0; n < tableSize; n++)
            {
                dA[n] = y[n];
                dB[n] = y[n];
                // Find closest
                fDist = Math.Abs(z - x[n]);
                // Strict < keeps the first of several equally close x values.
                if (fDist < fDistOld)
                {
                    i = n;
                    fDistOld = fDist;
                }
            }

            // Calculate interpolated value
            result = y[i];
            for (n = 1; n < tableSize; n++)
            {
                for (int m = 0; m < (tableSize - n); m++)
                {
                    // do lagragian interpolation calculation
                    dX = x[m] - z;
                    dY = x[n + m] - z;
                    f = x[m] - x[n + m];
                    // Two equal x values would divide by zero, so NaN is returned instead.
                    if (f == 0.0)
                    {
                        // this error shouldn't happen because the
                        // table and the index into it are constants
                        return double.NaN;
                    }
                    // dA and dB hold the differences between interpolants of successive degree,
                    // built from the previous column.
                    f = (dA[m + 1] - dB[m])/f;
                    dA[m] = dX*f;
                    dB[m] = dY*f;
                }
                // Decide on what correction to apply to y
                // Basically we track the path that leads us
                // back to where we wanted to get to in case
                // x[0] <= z <= x[tableSize-1]
                if (i < 0.5*(tableSize - n + 1))
                {
                    result += dA[i];
                }
                else
                {
                    --i;
                    result += dB[i];
                }
            }
            return result;
        }

        public static double getPeakWavelength(double[] spectrumRaw, double[] wavelength)
        {
            // Fewer than 4 points in either array gives 0 without further processing.
            if (spectrumRaw.Length < 4 || wavelength.Length < 4)
                return 0;

            // The baseline is removed with order 10 before the strongest peak is located.
            double[] spectrum = removeFluorescence(spectrumRaw, 10);

            double[] peakInfo = getPeakIndexAndValue(spectrum, wavelength);
            // peakInfo holds the refined peak position and its spline amplitude.
            return peakInfo[0];
        }

        public static double getCenterWavelength(double[] spectrumRaw, double[] wavelength)
        {
            // Takes the midpoint between the two half-height crossings of the strongest peak after
            // baseline removal.
            double[] spectrum = removeFluorescence(spectrumRaw, 10);
            double[] peakInfo = getPeakIndexAndValue(spectrum, wavelength);

            double peakWL = peakInfo[0];
            // Half of the spline amplitude is the level whose crossings mark the peak's edges.
            double half = peakInfo[1]/2;
            int peakIndex = 0;
            // Maps the refined position back to the first sample at or beyond it, which assumes
            // the wavelength axis ascends.
            for (int i = 0; i < wavelength.Length; i++)
            {
                if (wavelength[i] >= peakWL)
                {
                    peakIndex = i;
                    break;
                }
            }

            // Starts from whichever of that sample and its left neighbour is higher.
            int lt = peakIndex == 0 || spectrum[peakIndex] > spectrum[peakIndex - 1] ? peakIndex : peakIndex - 1;
            double wavelengthLt = 0;
            double wavelengthRt = 0;

            // Walks left to the first sample at or below half, then inverts the segment between it
            // and its right neighbour. Intensity is used as x and wavelength as y, which gives the
            // wavelength where the curve crosses half. If no crossing is found, the value stays 0.
            for (int i = lt; i > 0 && i < spectrum.Length - 2; i--)
            {
                if (spectrum[i] <= half)
                {
                    wavelengthLt = interpolation(new double[] {spectrum[i], spectrum[i + 1]},
                        new double[] {wavelength[i], wavelength[i + 1]}, half);
                    break;
                }
            }
            // Walks right to the first sample at or below half and inverts the segment between it
            // and its left neighbour.
            for (int i = lt; i < spectrum.Length && i >= 1; i++)
            {
                if (spectrum[i] <= half)
                {
                    wavelengthRt = interpolation(new double[] { spectrum[i-1], spectrum[i]},
                        new double[] { wavelength[i-1], wavelength[i] }, half);
                    break;
                }
            }

            return wavelengthLt + (wavelengthRt - wavelengthLt) / 2;
        }

        public static double getCentroidWavelength(double[] spectrumRaw, double[] wavelength)
        {
            // Computes the intensity-weighted mean wavelength over the strongest peak. The peak
            // runs from the nearest local minimum on each side.
            double[] spectrum = removeFluorescence(spectrumRaw, 10);
            double[] peakInfo = getPeakIndexAndValue(spectrum, wavelength);

            double peakWL = peakInfo[0];
            int peakIndex = 0;
            for (int i = 0; i < wavelength.Length; i++)
            {
                if (wavelength[i] >= peakWL)
                {
                    peakIndex = i;
                    break;
                }
            }

            int lt = peakIndex == 0 || spectrum[peakIndex] > spectrum[peakIndex - 1] ? peakIndex : peakIndex - 1;

            int leftIndex = 0;
            int rightIndex = wavelength.Length - 1;
            // The left edge is the first sample, walking left, that is not higher than the point
            // before it. If none is found, the edge stays at index 0.
            for (int i = lt; i > 0; i--)
            {
                if (spectrum[i] <= spectrum[i - 1])
                {
                    leftIndex = i;
                    break;
                }
            }
            // The right edge is the first sample, walking right, that is not higher than the point
            // after it. If none is found, the edge stays at the last index.
            for (int i = lt; i < wavelength.Length - 1; i++)
            {
                if (spectrum[i] <= spectrum[i + 1])
                {
                    rightIndex = i;
                    break;
                }
            }
            double[] newWL = new double[rightIndex-leftIndex+1];
            double[] newSpec = new double[rightIndex - leftIndex + 1];
            for (int i = leftIndex; i <= rightIndex; i++)
            {
                newWL[i-leftIndex] = wavelength[i];
                newSpec[i-leftIndex] = spectrum[i];
            }

            // Normalising only rescales the weights, because the same divisor cancels in sum/div.
            // It does round each weight to 6 decimals.
            double[] normalized = normalizationSpectrum(newSpec);
            double div = 0;
            double sum = 0;
            for (int i = 0; i < newWL.Length; i++)
            {
                div += normalized[i];
                sum += newWL[i]*normalized[i];
            }
            // For example, wavelengths {500,501,502} with weights {0.5,1,0.5} give (250+501+251)/2
            // = 501.
            return sum / div;
        }

        public static double getFWHM(double[] spectrumRaw, double[] wavelength)
        {
            // Uses the same half-height crossings as getCenterWavelength but returns their
            // distance, so the result is in wavelength units.
            double[] spectrum = removeFluorescence(spectrumRaw, 10);
            double[] peakInfo = getPeakIndexAndValue(spectrum, wavelength);

            double peakWL = peakInfo[0];
            double half = peakInfo[1] / 2;
            int peakIndex = 0;
            for (int i = 0; i < wavelength.Length; i++)
            {
                if (wavelength[i] >= peakWL)
                {
                    peakIndex = i;
                    break;
                }
            }

            int lt = peakIndex == 0 || spectrum[peakIndex] > spectrum[peakIndex - 1] ? peakIndex : peakIndex - 1;
            double wavelengthLt = 0;
            double wavelengthRt = 0;

            for (int i = lt; i > 0 && i < spectrum.Length - 2; i--)
            {
                if (spectrum[i] <= half)
                {
                    wavelengthLt = interpolation(new double[] { spectrum[i], spectrum[i + 1] },
                        new double[] { wavelength[i], wavelength[i + 1] }, half);
                    break;
                }
            }
            for (int i = lt; i < spectrum.Length && i >= 1; i++)
            {
                if (spectrum[i] <= half)
                {
                    // The pair is listed in the opposite order to getCenterWavelength. A two-point
                    // interpolation gives the same line either way.
                    wavelengthRt = interpolation(new double[] { spectrum[i], spectrum[i - 1]},
                        new double[] {wavelength[i], wavelength[i - 1]}, half);
                    break;
                }
            }

            return wavelengthRt - wavelengthLt;
        }


        /// <summary>
        /// Refines a single index over a window of up to nine axis values, from peakIndex-4 to
        /// peakIndex+4, clamped to the array bounds.
        /// </summary>
        private static double[] splinePeakForWL(int peakIndex, double[] waveNumber, double[] sampleArr)
        {
            Interpolation inter = new Interpolation(waveNumber, sampleArr);
            List<double> tmpWave = new List<double>(); //提供给插值的光谱点
            int start = Math.Max(peakIndex - 4, 0);
            int end = Math.Min(peakIndex + 4, waveNumber.Length - 1);
            for (int j = start; j <= end; j++)
            {
                tmpWave.Add(waveNumber[j]);
            }
            double[] peakInfo = getPeakForWL(inter, ArrayUtils.ArrayList2doubleArray(tmpWave));
                //determine the peak
            tmpWave.Clear();

            return peakInfo;
        }

        /// <summary>
        /// Follows the same search as getPeak, but also returns the spline amplitude at the chosen
        /// point: {position, amplitude}.
        /// </summary>
        private static double[] getPeakForWL(Interpolation spline, double[] x)
        {
            double amp = 0;
            int ifPeak = 1;
            for (int i = 1; i < x.Length - 1; i++)
            {
                if (spline.spline(x[i]) > amp)
                {
                    amp = spline.spline(x[i]);
                    ifPeak = i;
                }
            }
            int lt = spline.spline(x[ifPeak + 1]) > spline.spline(x[ifPeak - 1]) ? ifPeak + 1 : ifPeak - 1;
            double min = Math.Min(x[ifPeak], x[lt]);
            double max = Math.Max(x[ifPeak], x[lt]);
            double steps = (max - min) / 100;
            double[] wave = new double[100];
            for (int i = 0; i < wave.Length; i++)
            {
                wave[i] = min + steps * i;
            }
            amp = 0;
            ifPeak = 0;
            for (int i = 0; i < wave.Length; i++)
            {
                if (spline.spline(wave[i]) > amp)
                {
                    amp = spline.spline(wave[i]);
                    ifPeak = i;
                }
            }
            return new double[] {wave[ifPeak], amp};
        }

        /// <summary>
        /// Picks the highest sample that rises strictly over the three points before it and falls
        /// strictly over the three after it. Only indices from 3 to Length-4 are tested.
        /// </summary>
        private static double[] getPeakIndexAndValue(double[] spectrum, double[] wavelength)
        {
            //寻找最强峰
            int ifPeak = 0;
            // With no qualifying sample, ifPeak stays 0, and the refinement window covers indices
            // 0 to 4.
            double high = 0;
            for (int i = 3; i < spectrum.Length - 3 && i < wavelength.Length - 3; i++)
            {
                if (spectrum[i] > high)
                {
                    bool itsTruePeak = spectrum[i] > spectrum[i + 1] && spectrum[i + 1] > spectrum[i + 2] &&
                                       spectrum[i + 2] > spectrum[i + 3] && spectrum[i] > spectrum[i - 1] &&
                                       spectrum[i - 1] > spectrum[i - 2] && spectrum[i - 2] > spectrum[i - 3];
                    if (itsTruePeak)
                    {
                        high = spectrum[i];
                        ifPeak = i;
                    }
                }
            }
            // The index is refined against the wavelength axis, so the result holds a wavelength
            // and an amplitude, not an index.
            return splinePeakForWL(ifPeak, wavelength, spectrum);
        }
    }
}
