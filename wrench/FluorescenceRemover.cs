/*
 * Estimates a smooth baseline under a spectrum by iterative clipping and returns the spectrum
 * minus that baseline. For each offset from windowSizeOfEachSide down to 1, every point at least
 * offset away from both ends is replaced by the smaller of itself and the mean of its two
 * neighbours offset away. The current offset lives in a field shared by the helper methods. Each
 * pass is computed into a scratch buffer before being copied back, so the points of one pass do
 * not influence each other.
 */
using System;

namespace wrench
{
    class FluorescenceRemover
    {
        private int windowSizeOfEachSide;
        private double[] rawSpectrum;
        private double[] spectrumFluorescence;
        private double[] iterationFluorescence;

        /// <summary>
        /// Set only by doIterativeSmooth; the position, range and neighbour helpers all read it.
        /// </summary>
        private int currentIterationOffset;

        public FluorescenceRemover(int windowSizeOfEachSide, double[] spectrum)
        {
            this.windowSizeOfEachSide = windowSizeOfEachSide;
            rawSpectrum = getCopyOf(spectrum);

            // "spectrumFluorescence" will contain the fluorescence baseline in the end of the algorithm.
            // Firstly, initialize "spectrumFluorescence" the same with raw spectrum.
            spectrumFluorescence = getCopyOf(spectrum);
            // Scratch buffer for one pass; only the range later copied back is ever written.
            iterationFluorescence = new double[rawSpectrum.Length];
        }

        private double[] getCopyOf(double[] srcSpectrum)
        {
            double[] spectrumCopy = new double[srcSpectrum.Length];
            Array.Copy(srcSpectrum, 0, spectrumCopy, 0, srcSpectrum.Length);
            return spectrumCopy;
        }

        public double[] removeFlu()
        {
            doIterativeSmooth();
            return getRemovedFluorescenceSpectrum();
        }

        private void doIterativeSmooth()
        {
            // Wide offsets first remove broad features, narrower ones then follow finer curvature.
            // A window of 0 or less runs no pass, so the result is all zeros.
            for (currentIterationOffset = windowSizeOfEachSide; currentIterationOffset > 0; currentIterationOffset--)
            {
                smoothAtCurrentOffset();
            }
        }

        private void smoothAtCurrentOffset()
        {
            calculateFluorescenceAtCurrentOffset();
            replaceFluorescenceSpectrum();
        }

        private void calculateFluorescenceAtCurrentOffset()
        {
            // Points closer than the offset to either end keep their value in this pass; indexes 0
            // and Length - 1 never change, so the result is 0 there.
            for (int i = getStartPos(); i < getEndPos(); i++)
            {
                iterationFluorescence[i] = getSmoothValueAt(i);
            }
        }

        private int getStartPos()
        {
            return currentIterationOffset;
        }

        private int getEndPos()
        {
            return spectrumFluorescence.Length - currentIterationOffset;
        }

        private void replaceFluorescenceSpectrum()
        {
            // If the offset reaches half the length, the copy length is negative and Array.Copy
            // throws ArgumentOutOfRangeException.
            Array.Copy(iterationFluorescence, getStartPos(), spectrumFluorescence, getStartPos(), getCopyLength());
        }

        private int getCopyLength()
        {
            return getEndPos() - getStartPos();
        }

        private double getSmoothValueAt(int currentPos)
        {
            double smoothedValue = getSmoothedValueAtOffset(currentPos);
            double originalValue = spectrumFluorescence[currentPos];

            // Taking the minimum means a baseline value can only fall, so it never rises above the
            // raw spectrum and the result is never negative. E.g. [0, 10, 0] with offset 1: the
            // mean 0 replaces 10, and the peak of 10 survives.
            if (smoothedValue > originalValue)
            {
                return originalValue;
            }
            else
            {
                return smoothedValue;
            }
        }

        private double getSmoothedValueAtOffset(int currentPixelIndex)
        {
            double leftPixelValue = getLeftPixelValue(currentPixelIndex);
            double rightPixelValue = getRightPixelValue(currentPixelIndex);

            return (leftPixelValue + rightPixelValue) / 2;
        }

        private double getLeftPixelValue(int currentPixelIndex)
        {
            int spectrumMinIndex = 0;
            int leftPixelIndex = currentPixelIndex - currentIterationOffset;

            if (leftPixelIndex < spectrumMinIndex)
            {
                return spectrumFluorescence[currentPixelIndex];
            }
            else
            {
                return spectrumFluorescence[leftPixelIndex];
            }
        }

        private double getRightPixelValue(int currentPixelIndex)
        {
            int spectrumMaxIndex = rawSpectrum.Length - 1;
            int rightPixelIndex = currentPixelIndex + currentIterationOffset;

            if (rightPixelIndex > spectrumMaxIndex)
            {
                return spectrumFluorescence[currentPixelIndex];
            }
            else
            {
                return spectrumFluorescence[rightPixelIndex];
            }
        }

        /// <summary>
        /// Subtracts the final baseline from a fresh copy, so rawSpectrum itself stays unchanged.
        /// </summary>
        private double[] getRemovedFluorescenceSpectrum()
        {
            double[] spectrum = getCopyOf(rawSpectrum);

            for (int i = 0; i < spectrum.Length; i++)
            {
                spectrum[i] -= spectrumFluorescence[i];
            }

            return spectrum;
        }
    }
}
