/*
 * Estimates a smooth lower envelope of a spectrum and subtracts it from the original. For each
 * offset from windowSizeOfEachSide down to 1, every point at least that offset from both ends is
 * lowered to the mean of its two neighbours at that offset when the mean is smaller. Narrow peaks
 * are clipped this way while broad background survives. The envelope lives in spectrumFluorescence
 * and is never reset, so a second removeFlu call clips it further.
 */
using System;

namespace wrench
{
    class FluorescenceRemover
    {
        private int windowSizeOfEachSide;

        private double[] rawSpectrum;
        private double[] spectrumFluorescence;
        /// <summary>
        /// Scratch buffer for one pass: all new values are computed from the previous pass's
        /// spectrumFluorescence and only then copied back, so points changed earlier in a pass do
        /// not affect their neighbours within it.
        /// </summary>
        private double[] iterationFluorescence;

        private int currentIterationOffset;

        public FluorescenceRemover(int windowSizeOfEachSide, double[] spectrum)
        {
            this.windowSizeOfEachSide = windowSizeOfEachSide;

            this.rawSpectrum = getCopyOf(spectrum);
            this.spectrumFluorescence = getCopyOf(spectrum);
            this.iterationFluorescence = new double[this.rawSpectrum.Length];
        }

        private double[] getCopyOf(double[] srcSpectrum)
        {
            double[] destArray = new double[srcSpectrum.Length];
            Array.Copy(srcSpectrum, 0, destArray, 0, srcSpectrum.Length);

            return destArray;
        }

        public double[] removeFlu()
        {
            doIterativeSmooth();
            return getRemovedFluorescenceSpectrum();
        }

        private void doIterativeSmooth()
        {
            // Offsets count down, so wide clipping runs first and narrow clipping last; a window
            // of 0 or less skips smoothing, leaving the envelope equal to the raw spectrum and the
            // result all zeros.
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
            for (int currentPos = getStartPos(); currentPos < getEndPos(); currentPos++)
            {
                iterationFluorescence[currentPos] = getSmoothValueAt(currentPos);
            }

        }
        private int getStartPos()
        {
            return currentIterationOffset;
        }
        private int getEndPos()
        {
            // The end is exclusive, e.g. length 10 with offset 3 covers indices 3 to 6; offsets
            // above half the length make the copy length negative, which Array.Copy rejects with
            // an exception.
            return spectrumFluorescence.Length - currentIterationOffset;
        }


        private void replaceFluorescenceSpectrum()
        {
            Array.Copy(iterationFluorescence, getStartPos(), spectrumFluorescence, getStartPos(), getCopyLength());
        }

        private int getCopyLength()
        {
            return getEndPos() - getStartPos();
        }

        private double getSmoothValueAt(int currentPos)
        {
            double smoothedValue = getSmoothedValueAtOffset(currentPos);
            double currentValue = spectrumFluorescence[currentPos];

            // Taking the smaller value means points only ever fall, e.g. [0, 10, 0] at offset 1
            // turns the 10 into the neighbour mean 0, so that peak ends up fully in the result.
            if (smoothedValue > currentValue)
            {
                return currentValue;
            }

            return smoothedValue;
        }

        private double getSmoothedValueAtOffset(int currentPixelIndex)
        {
            double leftPixelValue = getLeftPixelValue(currentPixelIndex);
            double rightPixelValue = getRightPixelValue(currentPixelIndex);

            return (leftPixelValue + rightPixelValue) / 2;
        }

        private double getLeftPixelValue(int currentPixelIndex)
        {
            int startPosOfSpectrum = 0;

            int pixelIndexOffsetLeft = currentPixelIndex - currentIterationOffset;
            // Falls back to the point itself when the neighbour would lie before the first index;
            // the right-hand helper does the same past the last index.
            if (pixelIndexOffsetLeft < startPosOfSpectrum)
            {
                return spectrumFluorescence[currentPixelIndex];
            }
            else
            {
                return spectrumFluorescence[pixelIndexOffsetLeft];
            }
        }

        private double getRightPixelValue(int currentPixelIndex)
        {
            int endPosOfSpectrum = rawSpectrum.Length - 1;

            int pixelIndexOffsetRight = currentPixelIndex + currentIterationOffset;
            if (pixelIndexOffsetRight > endPosOfSpectrum)
            {
                return spectrumFluorescence[currentPixelIndex];
            }
            else
            {
                return spectrumFluorescence[pixelIndexOffsetRight];
            }
        }

        private double[] getRemovedFluorescenceSpectrum()
        {
            double[] removedFluSpectrum = getCopyOf(rawSpectrum);

            for (int currentPos = 0; currentPos < removedFluSpectrum.Length; currentPos++)
            {
                removedFluSpectrum[currentPos] -= spectrumFluorescence[currentPos];
            }

            return removedFluSpectrum;
        }

    }
}
