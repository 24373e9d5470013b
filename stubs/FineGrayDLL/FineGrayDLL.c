/* Stand-in for FineGrayDLL, the native fine-gray calibration library, which can't be had here.
 * It is not the real calibration: it computes every output plainly from its inputs, so that
 * FineGrayCoefManger runs end to end. On a real system the real FineGrayDLL replaces it. */
#include <math.h>
#include <stdlib.h>

#define SLOTS 2048
#define TARGETS 1021
#define MAX22 4194303.0

/* Index of the measure (x, y, Lum triples) with the largest Lum. */
static int brightest(const double *m, int n)
{
    int best = 0;
    for (int k = 1; k < n; k++)
        if (m[k * 3 + 2] > m[best * 3 + 2]) best = k;
    return best;
}

/* One channel: slot i takes the measure whose gray level is nearest lutIndex[i]. */
static double cali_channel(const int *grays, const int *lut, const double *m, int n,
                           int *coef, int *coef22, double *target)
{
    double max = m[brightest(m, n) * 3 + 2];
    for (int i = 0; i < SLOTS; i++) {
        int best = 0;
        for (int k = 1; k < n; k++)
            if (abs(grays[k] - lut[i]) < abs(grays[best] - lut[i])) best = k;
        double ratio = max > 0 ? m[best * 3 + 2] / max : 0;
        coef[i] = (int)lround(255 * ratio);
        coef22[i] = (int)lround(MAX22 * ratio);
    }
    for (int j = 0; j < TARGETS; j++)
        target[j] = max * j / (TARGETS - 1);
    return max;
}

void LLC_Cali(const int *grayScales, const int *lutIndex, const double *r, const double *g, const double *b, int grayCount,
              int *rCoef, int *gCoef, int *bCoef, int *magnitudes, int *red22, int *green22, int *blue22,
              double *redTarget, double *greenTarget, double *blueTarget)
{
    double max[3] = {
        cali_channel(grayScales, lutIndex, r, grayCount, rCoef, red22, redTarget),
        cali_channel(grayScales, lutIndex, g, grayCount, gCoef, green22, greenTarget),
        cali_channel(grayScales, lutIndex, b, grayCount, bCoef, blue22, blueTarget) };
    double top = fmax(max[0], fmax(max[1], max[2]));
    /* A 3x3 diagonal: each channel's largest Lum against the brightest channel's. */
    for (int i = 0; i < 9; i++)
        magnitudes[i] = i % 4 == 0 && top > 0 ? (int)lround(255 * max[i / 4] / top) : 0;
}

/* Determinant of the 3x3 matrix with columns a, b, c. */
static double det3(const double *a, const double *b, const double *c)
{
    return a[0] * (b[1] * c[2] - b[2] * c[1]) - b[0] * (a[1] * c[2] - a[2] * c[1]) + c[0] * (a[1] * b[2] - a[2] * b[1]);
}

/* Scales s of the three channels (XYZ columns) that mix to chromaticity x, y at unit Lum. */
static int channel_scales(double cols[3][3], double x, double y, double *s)
{
    if (y <= 0) return 0;
    double t[3] = { x / y, 1, (1 - x - y) / y };
    double d = det3(cols[0], cols[1], cols[2]);
    if (d == 0) return 0;
    s[0] = det3(t, cols[1], cols[2]) / d;
    s[1] = det3(cols[0], t, cols[2]) / d;
    s[2] = det3(cols[0], cols[1], t) / d;
    return 1;
}

void LLC_ColTemCom(const int *grayScales, const int *lutIndex, const double *r, const double *g, const double *b, int grayCount,
                   int isFullGrayAdjust, int isDefCaliRanges, int newCaliRanges, int isCaliColCoor, const double *colorCoordinateSet,
                   int allowedErrorTemperature, double localAdjustStep, const double *whiteData, int *rCoef, int *gCoef, int *bCoef,
                   int *red22, int *green22, int *blue22, int *magnitudes,
                   double *redTarget, double *greenTarget, double *blueTarget, int *caliLength, int caliNum)
{
    const double *m[3] = { r, g, b };
    int *coef[3] = { rCoef, gCoef, bCoef }, *coef22[3] = { red22, green22, blue22 };
    double cols[3][3], now[3], want[3], gain[3];
    double tx = whiteData[0], ty = whiteData[1];
    int slots = isFullGrayAdjust == 1 ? SLOTS : isDefCaliRanges == 1 ? newCaliRanges : 0;
    int changed = 0;
    if (isCaliColCoor == 1 && colorCoordinateSet) {
        tx = colorCoordinateSet[0];
        ty = colorCoordinateSet[1];
    }
    /* Each channel at full drive (its brightest measure) as XYZ. */
    for (int c = 0; c < 3; c++) {
        const double *p = m[c] + brightest(m[c], grayCount) * 3;
        cols[c][0] = p[1] > 0 ? p[0] / p[1] * p[2] : 0;
        cols[c][1] = p[2];
        cols[c][2] = p[1] > 0 ? (1 - p[0] - p[1]) / p[1] * p[2] : 0;
    }
    *caliLength = 0;
    if (!channel_scales(cols, whiteData[0], whiteData[1], now) || !channel_scales(cols, tx, ty, want))
        return;
    /* Gain of each channel from the measured white to the target, the largest scaled to 1. */
    double top = 0;
    for (int c = 0; c < 3; c++) {
        gain[c] = now[c] != 0 ? want[c] / now[c] : 1;
        top = fmax(top, gain[c]);
    }
    if (top <= 0) return;
    if (slots > SLOTS) slots = SLOTS;
    for (int i = 0; i < slots; i++) {
        int moved = 0;
        for (int c = 0; c < 3; c++) {
            double step = coef[c][i] * gain[c] / top - coef[c][i];
            step = fmax(-localAdjustStep, fmin(localAdjustStep, step));
            int next = (int)lround(fmax(0, coef[c][i] + step));
            if (next != coef[c][i]) {
                coef[c][i] = next;
                coef22[c][i] = (int)lround(MAX22 * next / 255);
                moved = 1;
            }
        }
        changed += moved;
    }
    *caliLength = changed;
}
