/* Stand-in for the native library libMixSpec.dll that wrench.DiffSpecJni imports (entry point "diff").
 * diff(sample, sampleLength, lib, libLength, result, baseline): the difference spectrum. As the comment of
 * MathWrapper.diffSpectrum says, "sample" is the background spectrum, "lib" the sample spectrum and
 * "baseline" the index where the region to compare starts (MathWrapper.baseIndex). The background is scaled
 * by least squares onto the sample over [baseline, n) and subtracted there; the baseline region before it
 * is left out (0). n is the shorter of the two lengths; result has sampleLength values. */
void diff(const double *sample, int sampleLength, const double *lib, int libLength, double *result, double baseline)
{
    int n = sampleLength < libLength ? sampleLength : libLength, start = (int)baseline, i;
    double ss = 0, sl = 0, k;
    if (start < 0) start = 0;
    for (i = start; i < n; i++)
    {
        ss += sample[i] * sample[i];
        sl += sample[i] * lib[i];
    }
    k = ss > 0 ? sl / ss : 0;
    for (i = 0; i < sampleLength; i++)
        result[i] = (i >= start && i < n) ? lib[i] - k * sample[i] : 0;
}
