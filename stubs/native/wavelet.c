/* Stand-in for the native library wavelet.dll that TestDll.WaveletSmooth imports (entry point "smooth").
 * smooth(sample, result, length): wavelet denoising of a spectrum. A Haar transform over up to four levels,
 * the detail coefficients soft-thresholded at the universal threshold (noise estimated from the finest
 * level's median absolute deviation), then the inverse transform; result has the same length as sample. */
#include <math.h>
#include <stdlib.h>
#include <string.h>

static int cmp(const void *a, const void *b)
{
    double x = *(const double *)a, y = *(const double *)b;
    return x < y ? -1 : x > y;
}

void smooth(const double *sample, double *result, int length)
{
    int n = 1, levels = 0, i, len;
    double *a, *tmp, *d, sigma, t;
    if (length <= 0) return;
    while (n < length) n <<= 1;
    a = malloc(sizeof(double) * n);
    tmp = malloc(sizeof(double) * n);
    for (i = 0; i < n; i++) a[i] = sample[i < length ? i : length - 1];
    for (len = n; len >= 2 && levels < 4; len /= 2, levels++)
    {
        for (i = 0; i < len / 2; i++)
        {
            tmp[i] = (a[2 * i] + a[2 * i + 1]) / sqrt(2.0);
            tmp[len / 2 + i] = (a[2 * i] - a[2 * i + 1]) / sqrt(2.0);
        }
        memcpy(a, tmp, sizeof(double) * len);
    }
    /* noise level from the finest details, a[n/2 .. n) */
    d = malloc(sizeof(double) * (n / 2 > 0 ? n / 2 : 1));
    for (i = 0; i < n / 2; i++) d[i] = fabs(a[n / 2 + i]);
    qsort(d, n / 2, sizeof(double), cmp);
    sigma = n / 2 > 0 ? d[n / 4] / 0.6745 : 0;
    t = sigma * sqrt(2.0 * log((double)n));
    for (i = n >> levels; i < n; i++)
        a[i] = a[i] > t ? a[i] - t : (a[i] < -t ? a[i] + t : 0);
    for (len = n >> (levels - 1); levels > 0 && len <= n; len *= 2)
    {
        for (i = 0; i < len / 2; i++)
        {
            tmp[2 * i] = (a[i] + a[len / 2 + i]) / sqrt(2.0);
            tmp[2 * i + 1] = (a[i] - a[len / 2 + i]) / sqrt(2.0);
        }
        memcpy(a, tmp, sizeof(double) * len);
    }
    memcpy(result, a, sizeof(double) * length);
    free(a); free(tmp); free(d);
}
