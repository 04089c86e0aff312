/* Stand-in for the native library wavelet.dll that TestDll.WaveletSmooth imports (entry point "smooth").
 * smooth(sample, result, length): wavelet denoising of a spectrum. A CDF 5/3 (lifting) wavelet transform over
 * up to four levels, each level's details soft-thresholded at the universal threshold (noise estimated from
 * that level's median absolute deviation), then the inverse transform; result has the same length as sample. */
#include <math.h>
#include <stdlib.h>
#include <string.h>

static int cmp(const void *a, const void *b)
{
    double x = *(const double *)a, y = *(const double *)b;
    return x < y ? -1 : x > y;
}

static void lift(double *a, double *tmp, int len, int inverse)
{
    int h = len / 2, i;
    double *s = tmp, *d = tmp + h;
    if (!inverse)
    {
        for (i = 0; i < h; i++) d[i] = a[2 * i + 1] - (a[2 * i] + a[2 * (i + 1 < h ? i + 1 : i)]) / 2;
        for (i = 0; i < h; i++) s[i] = a[2 * i] + (d[i > 0 ? i - 1 : 0] + d[i]) / 4;
        memcpy(a, tmp, sizeof(double) * len);
        return;
    }
    memcpy(tmp, a, sizeof(double) * len);
    for (i = 0; i < h; i++) a[2 * i] = s[i] - (d[i > 0 ? i - 1 : 0] + d[i]) / 4;
    for (i = 0; i < h; i++) a[2 * i + 1] = d[i] + (a[2 * i] + a[2 * (i + 1 < h ? i + 1 : i)]) / 2;
}

void smooth(const double *sample, double *result, int length)
{
    int n = 1, levels = 0, i, len, h;
    double *a, *tmp, *m, t;
    if (length <= 0) return;
    while (n < length) n <<= 1;
    a = malloc(sizeof(double) * n);
    tmp = malloc(sizeof(double) * n);
    m = malloc(sizeof(double) * n);
    for (i = 0; i < n; i++) a[i] = sample[i < length ? i : length - 1];
    for (len = n; len >= 4 && levels < 4; len /= 2, levels++)
    {
        lift(a, tmp, len, 0);
        h = len / 2;
        for (i = 0; i < h; i++) m[i] = fabs(a[h + i]);
        qsort(m, h, sizeof(double), cmp);
        t = m[h / 2] / 0.6745 * sqrt(2.0 * log((double)n));
        for (i = h; i < len; i++) a[i] = a[i] > t ? a[i] - t : (a[i] < -t ? a[i] + t : 0);
    }
    for (len *= 2; levels > 0; len *= 2, levels--) lift(a, tmp, len, 1);
    memcpy(result, a, sizeof(double) * length);
    free(a); free(tmp); free(m);
}
