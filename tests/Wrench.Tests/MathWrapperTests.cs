/*
 * Checks MathWrapper's static spectrum routines on synthetic data built from Gauss peaks laid on
 * Axis grids, each compared with values worked out by hand. Gauss and Axis are internal so that
 * ChromaTests can build its wavelength axis with Axis as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using wrench;
using Xunit;

public class MathWrapperTests
{
    /// <summary>
    /// A Gaussian with height amp at center; its full width at half maximum is 2.3548 x sigma, the
    /// figure the FWHM asserts expect.
    /// </summary>
    internal static double Gauss(double x, double center, double sigma, double amp)
    {
        return amp * Math.Exp(-(x - center) * (x - center) / (2 * sigma * sigma));
    }

    /// <summary>
    /// n points spaced step apart from start; Axis(350, 0.5, 1000) ends at 849.5.
    /// </summary>
    internal static double[] Axis(double start, double step, int n)
    {
        return Enumerable.Range(0, n).Select(i => start + step * i).ToArray();
    }

    [Fact]
    public void PixelFixesAndBasics()
    {
        double[] s = { 0, 10, 99, 30, 40, 0 };
        // Bad points are fixed in order, in place: index 0 copies its right neighbour, 10; index 1
        // then averages that 10 with 99 for 54.5; the last index copies 40 from its left.
        Assert.Equal(new double[] { 10, 54.5, 99, 30, 40, 40 }, MathWrapper.badPointHandle(s, new[] { 0, 1, 5 }));
        // First differences of the squares: 4-1, 9-4 and 16-9.
        Assert.Equal(new double[] { 3, 5, 7 }, MathWrapper.derivation(new double[] { 1, 4, 9, 16 }, 1));
        Assert.Throws<ArgumentException>(() => MathWrapper.derivation(s, 0));
        double[] noisy = Enumerable.Range(0, 1200).Select(i => i % 2 == 0 ? 999.0 : 1001.0).ToArray();
        Assert.Equal(1001, MathWrapper.snr(0, noisy), 6);
        // Each value is divided by the maximum, 4.
        Assert.Equal(new[] { 0.5, 1, 0.25 }, MathWrapper.normalizationSpectrum(new double[] { 2, 4, 1 }));
    }

    [Fact]
    public void ResamplesOntoTheWavenumberGrid()
    {
        double[] wn = Axis(100, 1.7, 2100);
        double[] line = wn.Select(w => w + 5).ToArray();
        // With 10 passed, point i of the 2 cm-1 grid sits at 210 + 2i, so the line w + 5 gives
        // 2355 at 1070 and 3215 at the last of 1501 points.
        double[] grid2 = MathWrapper.interpolatorSpectrum(line, wn, 10, false);
        Assert.Equal(1501, grid2.Length);
        Assert.Equal(200 + 2 * 1070 + 15, grid2[1070], 6);
        Assert.Equal(3215, grid2[1500], 6);
        // The true form gives 3001 points 1 cm-1 apart: point 500 sits at 710 and reads 715.
        double[] grid1 = MathWrapper.interpolatorSpectrumSingle(line, wn, 10, true);
        Assert.Equal(3001, grid1.Length);
        Assert.Equal(200 + 500 + 15, grid1[500]);
        Assert.Equal(grid1[1100], grid1[3000]);
    }

    [Fact]
    public void FindsAndRefinesPeaks()
    {
        double[] wn = Axis(200, 2, 1000);
        double[] s = wn.Select(w => 200 + Gauss(w, 800.6, 6, 3000) + Gauss(w, 1400, 6, 1500)).ToArray();
        int[] peaks = MathWrapper.findPeaks(s, 5, 300, 100);
        // The peaks at 800.6 and 1400 on a 200 + 2i axis fall at whole indexes 300 and 600.
        Assert.Equal(new[] { 300, 600 }, peaks);
        double[] refined = MathWrapper.splinePeak(peaks, wn, s);
        // Refinement recovers 800.6, between pixels, in axis units.
        Assert.Equal(800.6, refined[0], 1);
        Assert.Equal(1400, refined[1], 1);
        // A threshold of 5000 is above every point, so no peaks and null.
        Assert.Null(MathWrapper.findPeaks(s, 5, 5000, 0));
        double[] index = Axis(0, 1, 1000);
        // On a plain index axis the refined peak is 300.3, checked to the nearest unit.
        Assert.Equal(300.3, MathWrapper.splineRayleighPeak(300, index, s), 0);
        // Points 280 to 320 cover the 3000-high peak; the expected width, 2.3548 x 6, is about
        // 14.1.
        double[] x = wn.Skip(280).Take(41).ToArray(), y = s.Skip(280).Take(41).ToArray();
        Assert.Equal(2.3548 * 6, MathWrapper.calFWHM(200 + 1500, x, y), 0);
    }

    [Fact]
    public void MeasuresTheLaserLine()
    {
        double[] wl = Axis(770, 0.05, 600);
        double[] s = wl.Select(w => 100 + Gauss(w, 785.13, 0.2, 20000)).ToArray();
        // The line sits at 785.13 with sigma 0.2; peak, center and centroid all agree to 2
        // decimals.
        Assert.Equal(785.13, MathWrapper.getPeakWavelength(s, wl), 2);
        Assert.Equal(785.13, MathWrapper.getCenterWavelength(s, wl), 2);
        Assert.Equal(785.13, MathWrapper.getCentroidWavelength(s, wl), 2);
        Assert.Equal(2.3548 * 0.2, MathWrapper.getFWHM(s, wl), 2);
        double[] flat = wl.Select(w => 100.0).ToArray();
        // A flat spectrum has no line, and center and FWHM both return 0.
        Assert.Equal(0, MathWrapper.getCenterWavelength(flat, wl));
        Assert.Equal(0, MathWrapper.getFWHM(flat, wl));
    }

    [Fact]
    public void RemovesFluorescence()
    {
        double[] x = Axis(0, 1, 1000);
        double[] s = x.Select(i => 5000 + 3 * i + Gauss(i, 500, 3, 2000)).ToArray();
        // The 2000-high peak on a 5000 + 3i baseline stays near its height, while away from it the
        // baseline is removed to near 0.
        double[] r = MathWrapper.removeFluorescence(s, 20);
        Assert.InRange(r[500], 1800, 2100);
        Assert.InRange(r[200], -20, 20);
    }

    [Fact]
    public void WaveletSmoothsANoisySpectrum()
    {
        // A fixed seed makes the noise the same on every run.
        var rnd = new Random(1);
        double[] clean = Axis(0, 1, 1000).Select(i => 1000 + Gauss(i, 500, 20, 5000)).ToArray();
        double[] noisy = clean.Select(v => v + 50 * (rnd.NextDouble() - 0.5)).ToArray();
        double[] smooth = MathWrapper.waveletSmooth(noisy);
        Assert.NotEqual(noisy, smooth);
        Func<double[], double> err = a => a.Zip(clean, (p, q) => (p - q) * (p - q)).Sum();
        Assert.True(err(smooth) < err(noisy) / 2);
    }

    [Fact]
    public void DiffersASampleAgainstItsBackground()
    {
        double[] x = Axis(0, 1, 500);
        double[] background = x.Select(i => 1000 + 2 * i).ToArray();
        double[] sample = x.Select(i => 2 * (1000 + 2 * i) + Gauss(i, 300, 4, 800)).ToArray();
        // The sample holds twice the background plus a peak at 300; at index 50, below the 100
        // passed, the difference is exactly 0.
        double[] diff = MathWrapper.diffSpectrum(background, sample, 100);
        Assert.Equal(0, diff[50]);
        Assert.InRange(diff[300], 770, 810);
        Assert.InRange(diff[450], -30, 30);
    }

    [Fact]
    public void MatchesAgainstALibrary()
    {
        double[] x = Axis(0, 1, 400);
        double[] lib = x.Select(i => Gauss(i, 150, 5, 100) + Gauss(i, 260, 8, 60)).ToArray();
        double[] shifted = x.Select(i => 10 + 2 * (Gauss(i, 151, 5, 100) + Gauss(i, 261, 8, 60))).ToArray();
        double[] other = x.Select(i => Gauss(i, 60, 5, 100)).ToArray();
        // A copy shifted one pixel, doubled and offset by 10 scores an HQI of 1 when the shifts
        // -1, 0 and 1 are allowed.
        Assert.Equal(1, MathWrapper.hqi(shifted, lib, new[] { -1, 0, 1 }, 400), 6);
        Assert.True(MathWrapper.hqi(other, lib, new[] { -1, 0, 1 }, 400) < 0.1);

        double[] libAve = new double[400], sampleAve = new double[400];
        double libMag = MathWrapper.spectrumAveForHQI(lib, libAve);
        // Dropping the first point realigns the one-pixel shift, and the appended 10 keeps the
        // length at 400.
        double sampleMag = MathWrapper.spectrumAveForHQI(shifted.Skip(1).Concat(new double[] { 10 }).ToArray(), sampleAve);
        // Doubling the amplitude multiplies the magnitude by 4, so it scales with the square of
        // the amplitude.
        Assert.Equal(4 * libMag, sampleMag, 3);
        Assert.Equal(1, MathWrapper.hqi(new List<double[]> { sampleAve }, new List<double> { sampleMag }, libAve, libMag), 6);
        // An output array of a different length, 3 against 400, is rejected.
        Assert.Throws<ArgumentException>(() => MathWrapper.spectrumAveForHQI(new double[3], libAve));
    }

    [Fact]
    public void FitsAndCorrects()
    {
        double[] x = { 1, 2, 3, 4, 5 };
        double[] coeffs = MathWrapper.leastsquareFit(x, x.Select(v => 1 + 2 * v + 3 * v * v).ToArray(), 3);
        // Three coefficients for 1 + 2x + 3x^2, lowest order first.
        Assert.Equal(new[] { 1.0, 2, 3 }, coeffs.Select(c => Math.Round(c, 6)));
        Assert.Equal(1, MathWrapper.leastsquareFitR(x, x.Select(v => 4 * v - 1).ToArray(), 2), 9);
        // The points lie on 1 + 2x + 3x^2, which gives 34 at x = 3.
        Assert.Equal(34, MathWrapper.interpolation(new double[] { 1, 2, 4 }, new double[] { 6, 17, 57 }, 3), 9);

        double[] sample = { 0, 100, 1000 };
        MathWrapper.iNLCorrect(sample, new[] { 1, 0.001, 0, 0, 0, 0, 0, 0 });
        // In place, each value v becomes v / (1 + 0.001 v): 100 / 1.1, and 1000 / 2 = 500.
        Assert.Equal(new[] { 0, 100 / 1.1, 500 }, sample);

        double[] y = { 1, 1, 1 };
        double[] glass = { 0.5, 0.01, 1e-6, 1e-9, 1e-12, 1e-15 };
        Func<double, double> g = k => glass[0] + glass[1] * k + glass[2] * k * k + glass[3] * k * k * k + glass[4] * Math.Pow(k, 4) + glass[5] * Math.Pow(k, 5);
        // Each point is multiplied by g at 200, 202 and 204; with all ones the result is g itself.
        Assert.Equal(new[] { g(200), g(202), g(204) }, MathWrapper.yAxisCorrect(y, glass));
        // With these coefficients the input array itself is returned, not a copy.
        Assert.Same(y, MathWrapper.yAxisCorrect(y, new double[] { 1, 0, 1, 1, 1, 1 }));
    }
}
