using System.Runtime.InteropServices;

namespace Nova.DMLayer.Common
{
    /// <summary>
    /// Entry points of the native fine-gray calibration library. Buffer sizes are fixed by the
    /// native side: 2048 coefficients, 9 magnitudes, 1021 luminance targets per channel; measures
    /// are X, Y, Lum triples, grayCount of them per channel.
    /// </summary>
    public static unsafe class FineGrayDLL
    {
        /// <summary>
        /// 精细灰阶校正系数计算
        /// </summary>
        [DllImport("FineGrayDLL", CallingConvention = CallingConvention.Cdecl)]
        public static extern void LLC_Cali(int* grayScales, int* lutIndex, double* rMeasure, double* gMeasure, double* bMeasure, int grayCount,
            int* rGrayCoeffs, int* gGrayCoeffs, int* bGrayCoeffs,
            int* magnitudes, int* coefCaliRed22bit, int* coefCaliGreen22bit, int* coefCaliBlue22bit,
            double* redLumTarget, double* greenLumTarget, double* blueLumTarget);

        /// <summary>
        /// 色温补偿: adjusts the coefficients it is handed in place and writes the number of changed
        /// slots to caliLength.
        /// </summary>
        [DllImport("FineGrayDLL", CallingConvention = CallingConvention.Cdecl)]
        public static extern void LLC_ColTemCom(int* grayScales, int* lutIndex, double* rMeasure, double* gMeasure, double* bMeasure, int grayCount,
            int isFullGrayAdjust, int isDefCaliRanges, int newCaliRanges, int isCaliColCoor, double[] colorCoordinateSet,
            int allowedErrorTemperature, double localAdjustStep, double* whiteData, int* rGrayCoeffs, int* gGrayCoeffs, int* bGrayCoeffs,
            int* coefCaliRed22bit, int* coefCaliGreen22bit, int* coefCaliBlue22bit, int* magnitudes,
            double* redLumTarget, double* greenLumTarget, double* blueLumTarget, int* caliLength, int caliNum);
    }
}
