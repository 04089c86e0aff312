/*
 * Drives one Device through a full Raman acquisition and turns the raw counts into a corrected
 * spectrum. The constructor loads calibration data and switches the hardware on, and detectPrepare
 * stores the acquisition settings. Each public getRamanSpectrum variant then sets the mode flags
 * and calls requestBgSpectrum or requestSampleSpectrum; the result is left in accumulatedSpectrum
 * and returned. Acquisition takes a laser-off background first when none is supplied, and measures
 * the Rayleigh peak drift when enabled. It then reads the sample with the laser on, subtracts the
 * background, and applies nonlinear correction, interpolation, y-axis correction and optional
 * smoothing and fluorescence removal. Saturation halves integrationTime and retries recursively,
 * and the field keeps the reduced value for later calls.
 */
using System;
using System.Linq;
using Terra.utils;
using LibUsbDotNet;
using LibUsbDotNet.Main;

namespace Terra
{
    public class ModuleWrapper
    {
        /// <summary>
        /// Marker value meaning no peak position or no usable integration time; getRayleigh
        /// pre-fills its result pair with it.
        /// </summary>
        static int FAILED = -1111;
        /// <summary>
        /// A Rayleigh peak or spectrum maximum counts as usable only when strictly between these
        /// two count limits.
        /// </summary>
        static int LOWER_LIMIT = 8000;
        static int UPPER_LIMIT = 55000;
        Device device;
        double integrationTime;
        int averagetimes = 1;
        bool isSmooth;
        bool isFlu;
        int evaluationStartIndex;
        double[] accumulatedSpectrum;
        double[] yjCoeffs;
        double[] wavelengthCalicoeffs;
        double[] waveNumbers;
        bool is1064;
        private bool isRayleighSupport = false;
        bool isHR = false;
        bool isRayleigh = false;
        double[] backgroundSpectrum=null;
        double rayleighGap=0;//获取漂移量
        double rayleighPeak = 0;//获取漂移量对应的波峰
        double[] bgSpectrum = null;
        double[] nonLinearCalicoeff = null;
        double[] yAxisCalicoeff = null;
        double[] yAxisRatioData = null;

        /// <summary>
        /// Counts drift attempts in the recursion; it is reset to 0 on success, on giving up, or on
        /// a -1 integration time.
        /// </summary>
        int rayleigCount=0;
        public ModuleWrapper(Device device)
        {
            this.device = device;
            yjCoeffs = device.getYJCalicoeff();
            waveNumbers = device.getWavenumbers();
            // Start pixel that every saturation check uses for this device's wavenumber axis.
            evaluationStartIndex = Utils.baseIndex(waveNumbers);

            // The wavelength coefficients are loaded only when the direct wavenumber coefficients
            // are missing or rejected by Utils.checkCoeffs; getWavenumberAtIndex also loads them
            // lazily on the same fallback.
            if (yjCoeffs == null || !Utils.checkCoeffs(yjCoeffs))
            {
                wavelengthCalicoeffs = device.getWavelengthCalicoeff();
            }
            // True when the serial contains "BAAP"; the flag is passed to both interpolation
            // routines.
            is1064 = device.serialNumber.Contains("BAAP");
            nonLinearCalicoeff = device.getNonLinearCalicoeff();
            yAxisCalicoeff = device.getYCaliCoeff();
            // Hardware is switched on in this order during construction, before any settings are
            // applied.
            device.setMBOn();
            device.setTECOn();
            device.setLaserPowerOn();
        }

        /// <summary>
        /// Call before acquiring. The stored integrationTime is the starting value that saturation
        /// handling halves in place, so a new call here is what restores it.
        /// </summary>
        public void detectPrepare(int laserPower, double integrationTime, int averagetimes, bool isSmooth, bool isFlu)
        {
            device.setLaserPower(laserPower);
            device.setIntegrationTime(integrationTime);
            device.setScansToAverage(averagetimes);
            this.averagetimes = averagetimes;
            this.integrationTime = integrationTime;
            this.isSmooth = isSmooth;
            this.isFlu = isFlu;
        }

        /// <summary>
        /// Skips drift measurement and uses the caller's drift as rayleighGap, together with the
        /// caller's background.
        /// </summary>
        public double[] getRamanSpectrumHR(double[] bgSpectrum, double drift)
        {
            isHR = true;
            isRayleighSupport = false;
            this.bgSpectrum = bgSpectrum;
            this.rayleighGap = drift;
            requestSampleSpectrum();
            return accumulatedSpectrum;
        }

        /// <summary>
        ///HR分辨率的光谱 不带扣基线
        /// </summary>
        /// <param name="bgSpectrum"></param>
        /// <returns></returns>
        public double[] getRamanSpectrumHR(double[] bgSpectrum)
        {
            // Measures drift but uses the supplied background instead of taking a new laser-off
            // one.
            isHR = true;
            isRayleighSupport = true;
            this.bgSpectrum = bgSpectrum;
            requestSampleSpectrum();
            return accumulatedSpectrum;
        }

        /// <summary>
        /// HR分辨率的光谱 扣基线
        /// </summary>
        /// <returns></returns>
        public double[] getRamanSpectrumHR()
        {
            // A null bgSpectrum makes requestBgSpectrum take a fresh laser-off background before
            // the sample.
            isHR = true;
            isRayleighSupport = true;
            bgSpectrum = null;
            requestBgSpectrum();
            return accumulatedSpectrum;
        }

        //长量程的光谱 扣基线
        public double[] getRamanSpectrum()
        {
            isHR = false;
            isRayleighSupport = true;
            bgSpectrum = null;
            requestBgSpectrum();
            return accumulatedSpectrum;
        }

        /// <summary>
        /// Turns the laser off and reads a dark spectrum at the current integrationTime.
        /// </summary>
        public double[] getRamanBackgroundSpectrum()
        {
            device.setLDOff();
            device.setIntegrationTime(integrationTime);
            return device.getSpectrum();
        }

        void requestBgSpectrum()
        {
            Utils.log("BgSpectrum");
            backgroundSpectrum = getRamanBackgroundSpectrum();
            bool isSaturated = Utils.isSpectrumSaturated(evaluationStartIndex, backgroundSpectrum);
            Utils.log("getBackgroundSpectrum-integrationTime :" + integrationTime + ", evaluationStartIndex=" + evaluationStartIndex);
            // On saturation the time is halved. While it stays above 1 the whole
            // background-then-sample sequence repeats; otherwise the result is null. Example: 100
            // gives 50, then 25, then 12.5, then 6.25, which is forced to 1, and the method stops
            // with null.
            if (isSaturated)
            {
                dynamicalReduceIntegrationTime();
                if (integrationTime > (1))
                {
                    this.device.setIntegrationTime(integrationTime);
                    requestBgSpectrum();
                }
                else
                {
                    accumulatedSpectrum = null;
                    Utils.log("硬件连接异常");
                }
            }
            else
            {
                requestSampleSpectrum();
            }
        }

        public double[] nonlinearCorrect(double[] spectrum)
        {
            // The spectrum is returned unchanged when the coefficients are missing, rejected, or
            // contain more than one zero.
            if (nonLinearCalicoeff == null || !Utils.checkCoeffs(nonLinearCalicoeff))
            {
                return spectrum;
            }
            int zeroCount = 0;
            for (int i = 0; i < nonLinearCalicoeff.Length; i++)
            {
                if (nonLinearCalicoeff[i] == 0)
                {
                    zeroCount++;
                }
            }
            if (zeroCount > 1)
            {
                return spectrum;
            }
            return Utils.NonlinearCorrect(spectrum, nonLinearCalicoeff);
        }

        public double[] yAxisCorrect(double[] spectrum, double[] waveNumbers)
        {
            if (yAxisCalicoeff == null || !Utils.checkCoeffs(yAxisCalicoeff))
            {
                return spectrum;
            }
            int zeroCount = 0;
            for (int i = 0; i < yAxisCalicoeff.Length; i++)
            {
                if (yAxisCalicoeff[i] == 0)
                {
                    zeroCount++;
                }
            }
            // Unlike nonlinearCorrect, even a single zero coefficient skips the correction.
            if (zeroCount > 0)
            {
                return spectrum;
            }
            // The ratio table is built once from the first waveNumbers passed and reused
            // afterwards, even if a later call passes different values.
            if (yAxisRatioData == null)
            {
                yAxisRatioData = Utils.getRatioData(yAxisCalicoeff, waveNumbers);
            }
            return Utils.YAxisCorrect(spectrum, yAxisRatioData);
        }

        //获取漂移频率
        public double getDrift()
        {
            getDrift(25);
            return rayleighGap;
        }

        /// <summary>
        /// 获取绝对漂移量及对应峰值
        /// </summary>
        /// <returns>0:漂移量 both int and gap, 1：对应的波峰及vlaue</returns>
        public double[] getDriftPeak()
        {
            getDrift(25);
            Utils.log("rayleighGap = " + rayleighGap + "rayleighPeak = " + rayleighPeak);
            return new double[] { rayleighGap, rayleighPeak };
        }

        /// <summary>
        /// An intTime of -1 is the "no usable time" answer from getRayleighIntTime and ends the
        /// search. Any other value is applied for a single-scan laser-on reading, after which the
        /// scan average is restored.
        /// </summary>
        private void getDrift(double intTime)
        {
            if (intTime == -1)
            {
                rayleigCount = 0;
                return;
            }
            device.setIntegrationTime(intTime);
            device.setScansToAverage(1);
            double[] spectrum = requestSampleSpectrumRaw();
            device.setScansToAverage(averagetimes);
            getDrift(spectrum, intTime);
        }

        private void getDrift(double[] spectrum, double intTime)
        {
            if (spectrum == null)
            {
                return;
            }
            // Allows at most five evaluations per search: the sixth call finds the count above 4,
            // resets it and gives up.
            if (rayleigCount > 4)
            {
                rayleigCount = 0;
                return;
            }
            rayleigCount++;
            double[] rayleigh = getRayleigh(spectrum, intTime);
            // rayleigh[1] is the suggested integration time, so the search repeats at that time.
            if (rayleigh[0] == FAILED)
            {
                //serial int intTime is not correct , reread the gap by the new intTime.
                getDrift(rayleigh[1]);
            }
            else
            {
                if (rayleigh[0] == FAILED)
                {
                    getDrift(rayleigh[1]);
                }
                else
                {
                    // Success stores both the converted wavenumber gap and the peak pixel
                    // position.
                    rayleighGap = getRayleighGap(rayleigh[0]);
                    rayleighPeak = rayleigh[0];
                    rayleigCount = 0;
                }
            }
        }

        ///<summary>
        /// gap = getWavenumberAtIndex(rayleighPeak)
        /// 
        /// </summary>
        /// <param name="rayleighPeak"></param>
        /// <returns></returns>
        private double getRayleighGap(double rayleighPeak)
        {
            double gap = 0;
            if (rayleighPeak == 0) { gap = 0; }
            else
            {
                // The peak pixel is shifted by one before conversion, so a peak at 100.4 is
                // evaluated at 101.4. A peak of exactly 0 gives a gap of 0.
                gap = getWavenumberAtIndex(rayleighPeak + 1);
            }
            Utils.log("gap = " + gap + ", rayleighPeak = " + rayleighPeak);
            return gap;
        }

        private double[] getRayleigh(double[] spectrum, double intTime)
        {
            // Returns a pair: [peak pixel, FAILED] when a usable peak is found, otherwise [FAILED,
            // suggested integration time or -1].
            double[] index = new double[2] { FAILED, FAILED };
            double[] rayleigh = null;
            double maxValue = Utils.max(spectrum);
            // Peaks are searched only when the whole spectrum's maximum lies inside the usable
            // range.
            if (maxValue > LOWER_LIMIT && maxValue < UPPER_LIMIT)
            {
                rayleigh = getRayleighPeak(spectrum);
            }

            if (rayleigh != null)
            {
                Utils.log("rayleigh = " + string.Join(",", rayleigh) + ", maxValue = "
                        + maxValue + ", intTime = " + intTime);
                // The peak must also be within range by itself; if not, its intensity decides the
                // next integration time.
                if (rayleigh[2] > LOWER_LIMIT && rayleigh[2] < UPPER_LIMIT)
                {
                    index[0] = rayleigh[1];
                }
                else
                {
                    index[1] = getRayleighIntTime(rayleigh[2], intTime);
                }
            }
            else
            {
                index[1] = getRayleighIntTime(maxValue, intTime);
            }
            return index;
        }

        void requestSampleSpectrum()
        {
            // Cleared first so that every early return, and a saturation that ends at integration
            // time 1, leaves null as the result.
            accumulatedSpectrum = null;
            Utils.log("requestSampleSpectrum-isRayleighSupport = " + isRayleighSupport);
            if (isRayleighSupport)
            {

                getDrift(25);
            }
            // True when the background was measured in this run rather than supplied, which
            // decides how a saturated reading is retried.
            bool isInitBgSpectrumTime = (bgSpectrum == null);

            Utils.log("requestSampleSpectrum-isRayleigh = " + isRayleigh
                    + ", integrationTime=" + integrationTime);
            // Restored here because getDrift may have left the device at a different integration
            // time.
            this.device.setIntegrationTime(integrationTime);
            double[] spectrum = requestSampleSpectrumRaw();
            if (spectrum == null)
            {
                return; 
            }

            bool isSaturated = Utils.isSpectrumSaturated(evaluationStartIndex, spectrum);
            Utils.log("requestSampleSpectrum- isSaturated:" + isSaturated + ", evaluationStartIndex="
                    + evaluationStartIndex + ", integrationTime=" + integrationTime);
            if (isSaturated )
            {
                dynamicalReduceIntegrationTime();
                if (integrationTime > 1)
                {
                    device.setIntegrationTime(integrationTime);
                    // A measured background must match the new integration time, so it is taken
                    // again; a supplied background is kept and only the sample is repeated.
                    if (isInitBgSpectrumTime)
                    {
                        requestBgSpectrum();
                    }
                    else
                    {
                        requestSampleSpectrum();
                    }
                }
            }
            else
            {
                if (!isInitBgSpectrumTime)
                {
                    backgroundSpectrum = bgSpectrum;
                }
                // Subtraction covers only the shorter of the two arrays; any extra sample points
                // keep their raw values.
                for (int i = 0; i < spectrum.Length && i < backgroundSpectrum.Length; i++)
                {
                    spectrum[i] = spectrum[i] - backgroundSpectrum[i];
                }
                spectrum = nonlinearCorrect(spectrum);
                
                if (isHR)
                {
                    // Both interpolation routines shift the spectrum by rayleighGap; HR mode uses
                    // the single variant.
                    accumulatedSpectrum = wrench.MathWrapper.interpolatorSpectrumSingle(spectrum, waveNumbers, rayleighGap, is1064);
                }
                else
                {
                    accumulatedSpectrum = wrench.MathWrapper.interpolatorSpectrum(spectrum, waveNumbers, rayleighGap, is1064);
                }
                accumulatedSpectrum = yAxisCorrect(accumulatedSpectrum, waveNumbers);
                if (isSmooth)
                {
                    accumulatedSpectrum = wrench.MathWrapper.waveletSmooth(accumulatedSpectrum);
                }
                if (isFlu)
                {
                    // The 10 is passed unchanged to the fluorescence removal routine.
                    accumulatedSpectrum = wrench.MathWrapper.removeFluorescence(accumulatedSpectrum,10);
                }
            }
        }

        /// <summary>
        /// Convert Pixel to W
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public double getWavenumberAtIndex(double index)
        {
            double wave_num = 0;
            // Cubic in the pixel index. With the direct coefficients the result is already a
            // wavenumber.
            if (yjCoeffs != null && Utils.checkCoeffs(yjCoeffs))
            {
                wave_num = yjCoeffs[0] + yjCoeffs[1] * index + yjCoeffs[2] * index * index + yjCoeffs[3] * index * index * index;
            }
            else
            {
                if (wavelengthCalicoeffs == null)
                {
                    wavelengthCalicoeffs = device.getWavelengthCalicoeff();
                }
                wave_num = wavelengthCalicoeffs[0] + wavelengthCalicoeffs[1] * index + wavelengthCalicoeffs[2] * index * index + wavelengthCalicoeffs[3] * index * index * index;
                // Otherwise the cubic gives a wavelength in nm, and 1e7/λ converts it to cm⁻¹.
                // Example: excitation 785 and wavelength 800 give 12738.85 − 12500 = 238.85.
                wave_num = (10000000.0 / device.excitedWaveLength) - (10000000 / wave_num);
            }
            // Rounds to two decimals; Math.Round uses round-half-to-even by default.
            return Math.Round(wave_num * 100) / 100;
        }

        void dynamicalReduceIntegrationTime()
        {
            // Halves the time, and any result at or below 10 becomes 1, the value callers treat as
            // the floor. Example: 30 becomes 15, but 18 becomes 9 and then 1.
            if (integrationTime <= 10)
            {
                integrationTime = 1;
            }
            else
            {
                integrationTime *= 0.5;
                if (integrationTime <= 10)
                {
                    integrationTime = 1;
                }
            }
        }

        public double[] getRamanWavenumbersByInterpolation(bool isHR)
        {
            if (isHR)
            {
                // The HR axis runs from 200 to 3200 in steps of 1, which gives 3001 points.
                double[] interpolationX = new double[3001];
                for (int i = 0; i < 3001; i++)
                {
                    interpolationX[i] = i + 200;
                }
                return interpolationX;
            }
            return Constance.InterpolX;
        }

        /// <summary>
        /// The laser is on only for this one reading; callers check for a null spectrum.
        /// </summary>
        double[] requestSampleSpectrumRaw()
        {
            device.setLDOn();
            double[] spectrum = device.getSpectrum();
            device.setLDOff();
            return spectrum;
        }

        double[] getRayleighPeak(double[] rawSpectrum)
        {
            Utils.log("getRayleighPeak -libpeaks= ");
            // Peaks are found on the normalized spectrum, then refined to sub-pixel positions
            // against the raw counts.
            int[] findpeakdata = wrench.MathWrapper.findPeaks(wrench.MathWrapper.normalizationSpectrum(rawSpectrum), 10, 0.1, 0.01);
            Utils.log("getRayleighPeak -libpeaks");
            double[] peaks = wrench.MathWrapper.splinePeak(findpeakdata, Constance.X_INDEX, rawSpectrum);
            Utils.log("getRayleighPeak -libpeaks= " + string.Join(",", peaks));
            double rayleighpx = -1;
            double maxValue = 0;
            foreach (double p in peaks)
            {
                // Convert.ToInt32 rounds to nearest, with halves going to even. Because maxValue
                // starts at 0, a peak with no positive intensity is never chosen.
                int intValue = Convert.ToInt32(p);
                if (rawSpectrum[intValue] > maxValue)
                {
                    rayleighpx = p;
                    maxValue = rawSpectrum[intValue];
                }
            }
            Utils.log("getRayleighPeak -rayleighpx= " + rayleighpx);
            if (rayleighpx == -1)
            {
                return null;
            }
            // Result: [rounded pixel, sub-pixel position, raw intensity at the rounded pixel];
            // null when no peak was selected.
            double[] result = new double[3];
            result[0] = Math.Round(rayleighpx);
            result[1] = rayleighpx;
            result[2] = rawSpectrum[(int)Math.Round(rayleighpx)];
            return result;
        }

        double getRayleighIntTime(double value, double intTime)
        {
            double[] integrationTimes = new double[8] { 0.0225, 0.04, 0.2, 1, 5, 25, 125, 625 };
            double intTimeResult = -1;
            // Returns -1 when the time cannot move further: the signal is too weak at the longest
            // table time, or saturated (65535 or more) at the shortest.
            if ((value < LOWER_LIMIT && intTime >= integrationTimes[integrationTimes.Length - 1])
                    || ((value >= 65535 && intTime <= integrationTimes[0])))
            {
                return -1;
            }

            if (value < LOWER_LIMIT)
            {
                // Scales the time so the peak would reach about 30000 counts, capped at 625.
                // Example: 4000 counts at 25 gives 30000/4000*25 = 187.5.
                intTimeResult = Math.Min(integrationTimes[integrationTimes.Length - 1], 30000 / value * intTime);
            }
            if (value > UPPER_LIMIT)
            {
                // When saturated, picks the largest table time below the current one; for example,
                // 25 drops to 5. Values inside the limits leave the result at -1.
                for (int i = integrationTimes.Length - 1; i >= 0; i--)
                {
                    if (integrationTimes[i] < intTime)
                    {
                        intTimeResult = integrationTimes[i];
                        break;
                    }
                }
            }
            return intTimeResult;
        }

    }
}
