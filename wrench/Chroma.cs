/*
 * Computes colour measures from one measured spectrum: normalized tristimulus coordinates,
 * absolute luminous flux for an integration time, and a colour temperature derived from the
 * coordinates. Radiometric correction is always applied to a kept uncorrected copy of the samples.
 * Every calculation first runs resetCIE, which loads XYZ and waveLength with the CIE table rows
 * inside the selected range. It then runs interpolator, which resamples the measured spectrum at
 * those wavelengths, so XYZ[i], waveLength[i] and spectrum[i] refer to the same row.
 */
namespace wrench
{
    using System;
    using System.Collections.Generic;
    using utils;

    public class Chroma
    {
        private double[] spectrumRaw = null;
        private double[] spectrumUncorrected = null;
        private double[] waveLengthRaw = null;
        private double[] radiometricCorrection = null;

        /// <summary>
        /// Inclusive wavelength range for the calculations; the setters accept a new bound only
        /// inside both the measured and the CIE table ranges.
        /// </summary>
        private int startWaveLength = 360;
        private int endWaveLength = 830;

        // deal with
        private double[] waveLength = null;
        // deal with
        private double[] spectrum = null;

        /// <summary>
        /// One entry per selected table row: the wavelength followed by the table's three weighting
        /// columns.
        /// </summary>
        private List<double[]> XYZ = new List<double[]>();

        /**
         * @param waveLengthRaw
         * @param spectrumRaw Scale: 10^2, Range: [0, 100]
         */
        public Chroma(double[] waveLengthRaw, double[] spectrumRaw)
        {
            this.waveLengthRaw = waveLengthRaw;
            // The samples are copied, so later changes to the caller's array do not reach this
            // object; the wavelength array is kept by reference.
            this.spectrumRaw = new double[spectrumRaw.Length];
            Array.Copy(spectrumRaw, 0, this.spectrumRaw, 0, spectrumRaw.Length);
            this.spectrumUncorrected = (double[])this.spectrumRaw.Clone();
        }

        public void setStartWaveLength(int startWaveLength)
        {
            // A value below the first measured or first table wavelength, or above the current
            // end, is ignored without error; comparing with waveLengthRaw[0] assumes ascending
            // wavelengths.
            if (waveLengthRaw != null && startWaveLength >= waveLengthRaw[0]
                    && startWaveLength >= Constance.CIE_XYZ[0, 0] && startWaveLength <= endWaveLength)
            {
                this.startWaveLength = startWaveLength;
            }
        }

        public void setEndWaveLength(int endWaveLength)
        {
            if (waveLengthRaw != null && endWaveLength <= waveLengthRaw[waveLengthRaw.Length - 1]
                && endWaveLength <= Constance.CIE_XYZ[Constance.CIE_XYZ.GetLength(0) - 1, 0] && endWaveLength >= startWaveLength)
            {
                this.endWaveLength = endWaveLength;
            }
        }

        public void setRadiometricCorrection(double[] radiometricCorrection)
        {
            this.radiometricCorrection = radiometricCorrection;

            // A null array, a missing spectrum or a factor array shorter than the spectrum leaves
            // spectrumRaw with its previous values, including any earlier correction.
            if (this.radiometricCorrection == null)
            {
                return;
            }
            if (spectrumRaw == null)
            {
                return;
            }
            if (spectrumRaw.Length > this.radiometricCorrection.Length)
            {
                return;
            }
            for (int i = 0; i < spectrumRaw.Length; i++)
            {
                // Multiplies the uncorrected sample, so repeated calls do not compound: sample 10
                // with factor 1.5 gives 15 on every call.
                spectrumRaw[i] = spectrumUncorrected[i] * this.radiometricCorrection[i];
            }
        }

        private void resetCIE()
        {
            if (XYZ.Count > 0)
            {
                XYZ.Clear();
            }

            // One slot per integer wavelength, e.g. 360..830 gives 471 slots; rows are taken in
            // table order until the slots are full.
            int length = endWaveLength - startWaveLength + 1;
            waveLength = new double[length];

            int index = 0;
            for (int i = 0; i < Constance.CIE_XYZ.GetLength(0); i++)
            {
                if ((Constance.CIE_XYZ[i, 0] >= startWaveLength
                        && Constance.CIE_XYZ[i, 0] <= endWaveLength)
                        && (index < length))
                {
                    waveLength[index] = Constance.CIE_XYZ[i, 0];
                    XYZ.Add(new double[] {Constance.CIE_XYZ[i, 0],
                        Constance.CIE_XYZ[i, 1], Constance.CIE_XYZ[i, 2],
                        Constance.CIE_XYZ[i, 3] });
                    index++;
                }
            }
        }

        private void interpolator()
        {
            // Queries outside the measured wavelengths are extrapolated along the nearest end
            // segment, because the interpolator clamps its segment index.
            LinearInterpolator interpolator = new LinearInterpolator(waveLengthRaw, spectrumRaw);
            int length = endWaveLength - startWaveLength + 1;
            spectrum = new double[length];
            for (int i = 0; i < length; i++)
            {
                spectrum[i] = interpolator.getInterpolateValue(waveLength[i]);
            }
        }

        /**
         * @return the (x, y, z) chromaticity coordinates, where z = 1 - x - y.
         */
        public double[] getChromaticityCoordinate()
        {
            if (waveLengthRaw == null || spectrumRaw == null)
            {
                return null;
            }

            resetCIE();
            interpolator();

            double[] result = new double[3]; // result[0] = x, result[1] = y

            double tmp;
            for (int i = 0; i < XYZ.Count; i++)
            {
                // Sums of each table column weighted by the resampled spectrum at the same index.
                result[0] += XYZ[i][1] * spectrum[i];
                result[1] += XYZ[i][2] * spectrum[i];
                result[2] += XYZ[i][3] * spectrum[i];
            }
            // Dividing by the total makes the three values add up to 1; a spectrum that sums to
            // zero gives NaN.
            tmp = result[0] + result[1] + result[2];
            result[0] = result[0] / tmp;
            result[1] = result[1] / tmp;
            result[2] = result[2] / tmp;
            return result;
        }

        /**
         * lumens
         * @param relativeIntegrationTime integration time in ms
         * @return The result is absolute
         */
        public double getLuminousFlux(double relativeIntegrationTime)
        {
            if (waveLengthRaw == null || spectrumRaw == null)
            {
                return 0.0D;
            }

            resetCIE();
            interpolator();

            if (spectrum == null || waveLength == null
                    || spectrum.Length != waveLength.Length)
            {
                return 0.0D;
            }

            double[] relativeLuminousFlux = new double[spectrum.Length];
            for (int i = 0; i < spectrum.Length; i++)
            {
                // Only the second weighting column is used; e.g. weight 1.0 and sample 50 give
                // 683.002 * 50 / 10^6 ≈ 0.0342.
                relativeLuminousFlux[i] = 683.002 * XYZ[i][2] * spectrum[i]
                        / 1000 / 1000;
            }

            // The sum is divided by the integration time converted from ms to s, so 100 ms divides
            // it by 0.1; a zero time gives infinity or NaN.
            double absoluteLuminousFlux_integration = 0.0D;
            foreach (double value in relativeLuminousFlux)
            {
                absoluteLuminousFlux_integration += value;
            }

            // the first parameter of this method is 'integration time', the unit is 'ms'
            return absoluteLuminousFlux_integration / (relativeIntegrationTime / 1000);
        }

        public double getColorTemperature()
        {
            double[] xy = getChromaticityCoordinate();
            // Cubic in n from x and y; e.g. x = 0.3127, y = 0.3290 gives n ≈ 0.1348 and about
            // 6504. Without data the coordinates are null and this line throws
            // NullReferenceException.
            double n = (xy[0] - 0.332) / (0.1858 - xy[1]);
            return 437 * Math.Pow(n, 3) + 3601 * Math.Pow(n, 2) + 6831 * n + 5517;
        }

        public List<double[]> getWaveLengthAndSpectrum()
        {
            // Returns the arrays from the latest calculation by reference; both are null until one
            // has run.
            List<double[]> ret = new List<double[]>();
            ret.Add(waveLength);
            ret.Add(spectrum);
            return ret;
        }
    }
}
