/*
 * Scores how well a sample spectrum matches a library spectrum as the absolute correlation of
 * their mean-removed intensities, which lies between 0 and 1. The first overload truncates both
 * spectra to a shared length, centres the library once, then scores each shifted copy of the
 * sample. The second overload takes vectors and squared sums the caller has already prepared. Both
 * return the largest score over the shifts.
 */
using System;
using System.Collections.Generic;

namespace wrench
{
    class HQI
    {
        public static double hqi(double[] sample, double[] lib, int[] shifts, int effectiveLength)
        {
            // Only the first min(effectiveLength, sample length, library length) points are
            // compared.
            int minLength = Math.Min(sample.Length, lib.Length);
            int realLength = Math.Min(effectiveLength, minLength);
            
            double[] sample_intensity = new double[realLength];
            double[] lib_intensity = new double[realLength];

            for (int i = 0; i < realLength; i++)
            {
                sample_intensity[i] = sample[i];
                lib_intensity[i] = lib[i];
            }

            double[] iqhArr = new double[shifts.Length];

            double meanLibIntensity = getMean(lib_intensity); // μy
            double tmp = 0.0;
            // Library deviations and their squared sum are the same for every shift, so they are
            // computed once outside the loop.
            double[] deltaLibs = new double[lib_intensity.Length];
            for (int i = 0; i < lib_intensity.Length; i++)
            {
                double delta = lib_intensity[i] - meanLibIntensity;
                tmp += delta * delta; //  φμ∑(xi-μx)(xi-μx)
                deltaLibs[i] = delta;
            }

            for (int i = 0; i < shifts.Length; i++)
            {
                // “V = Abs( Φs⋅Φm )”
                // "δΦs = Φs - μs, δΦm = Φm - μm,
                // δΦs⋅δΦm = (Φs - μs) ⋅ (Φm - μm)"
                double[] sample_shiftAndMinus = shiftArray(sample_intensity, shifts[i]);
                iqhArr[i] = doCalculateHQI(
                        sample_shiftAndMinus, 
                        deltaLibs, tmp);
            }

            // With no shifts the result is double.MinValue. A NaN score is never taken because
            // every comparison with NaN is false.
            double iqh = double.MinValue;
            foreach (double value in iqhArr)
            {
                if (iqh < value)
                {
                    iqh = value;
                }
            }
            return iqh;
        }

        public static double hqi(List<double[]> sampleShiftsAves,
                List<double> sampleShiftsMag, double[] libAve,
                double libMag)
        {
            // Sized by the vector list; slots beyond the magnitude list's count stay 0.
            double[] iqhArr = new double[sampleShiftsAves.Count];

            for (int i = 0; i < sampleShiftsAves.Count 
                    && i < sampleShiftsMag.Count; i++)
            {
                // "hqi(h) = [Ψ(h)⋅Θ] 
                // / sqrt[ΣΩ(h)(i)⋅ΣΦ(i)]"
                iqhArr[i] = doCalculateHQI(
                        sampleShiftsAves[i], 
                        libAve, libMag,
                        sampleShiftsMag[i]);
            }

            double iqh = double.MinValue;
            foreach (double value in iqhArr)
            {
                if (iqh < value)
                {
                    iqh = value;
                }
            }
            return iqh;
        }

        /**
         * "φμ" aka "Φw", average intensity
         */
        private static double getMean(double[] data)
        {
            // Running mean update, one sample at a time; an empty array gives 0.
            double mean = 0.0;
            for (int i = 0; i < data.Length; i++)
            {
                // Welford, B. P. (1962). Note on a method for calculating corrected sums of squares and products. Technometrics 4(3), 419–420.
                mean += (data[i] - mean) / (i + 1);
            }
            return mean;
        }

        /// <summary>
        /// Shifts the samples left for a positive shift and right for a negative one, padding with
        /// the edge value: [1,2,3,4,5] with shift 2 gives [3,4,5,5,5], with -2 gives [1,1,1,2,3]. A
        /// shift whose size reaches the length throws.
        /// </summary>
        private static double[] shiftArray(double[] spectrum, int shift)
        {
            int length = spectrum.Length;
            double[] ret = new double[spectrum.Length];

            if (shift > 0)
            {
                for (int i = 0; i < length - shift; i++)
                {
                    ret[i] = spectrum[i + shift];
                }
                for (int i = length - shift - 1; i < length; i++)
                {
                    ret[i] = spectrum[length - 1];
                }
            }
            else
            {
                // With shift 0 this writes only ret[0], and the next loop copies the rest
                // unchanged.
                for (int i = 0; i < 1 - shift; i++)
                {
                    ret[i] = spectrum[0];
                }
                for (int i = 1 - shift; i < length; i++)
                {
                    ret[i] = spectrum[i + shift];
                }
            }

            return ret;
        }

        /**
         * “V = Abs( Φs⋅Φm )”
         * "δΦs = Φs - μs, δΦm = Φm - μm, 
         *  δΦs⋅δΦm = (Φs - μs) ⋅ (Φm - μm)"
         * @param sample_intensity shifted sample spectrum
         * @param magMethod ∑δΦm∙δΦm
         */
        private static double doCalculateHQI(double[] sample_intensity,
                double[] libAve, double magMethod)
        {
            // Only the sample is centred here; libAve is expected to be already centred.
            double mean = getMean(sample_intensity);

            double magSample = 0.0;
            double dotProduct = 0.0;
            double delta;
            for (int i = 0; i < sample_intensity.Length
                    && i < libAve.Length; i++)
            {
                delta = sample_intensity[i] - mean;
                magSample += delta * delta;
                dotProduct += delta * libAve[i];
            }

            // Divides by the product of both root squared sums; a constant sample makes both parts
            // zero and gives NaN.
            dotProduct /= Math.Sqrt(magSample) * Math.Sqrt(magMethod);
            dotProduct = Math.Abs(dotProduct);

            return dotProduct;
        }

        /**
         * “V = Abs( Φs⋅Φm )”
         * "Φs, Φm denote the raw spectrum of the recorded sample and that of the library entry;"
         */
        private static double doCalculateHQI(double[] sampleAve, 
                double[] libAve, double magMethod, double magSample)
        {
            // No centring is done here, so the score equals the correlation only if the caller
            // passes centred vectors and their squared sums.
            double dotProduct = 0.0;
            for (int i = 0; i < sampleAve.Length
                    && i < libAve.Length; i++)
            {
                dotProduct += sampleAve[i] * libAve[i];
            }

            dotProduct /= Math.Sqrt(magSample) * Math.Sqrt(magMethod);
            dotProduct = Math.Abs(dotProduct);

            return dotProduct;
        }
    }
}
