/*
 * Turns red, green and blue measurements into gray-level coefficient tables. It passes pinned
 * buffers to the FineGrayDLL routines and copies what they leave there back into an
 * LEDFineGrayInfo. GetFineGrayCoef computes the tables from the measurements and the gray levels
 * given. ColorTemptureCompsention takes the tables, targets and magnitudes already stored on a
 * FineGrayInfo, such as those GetFineGrayCoef leaves, and sends them back in with white
 * measurements and calibration settings. Both methods flatten each measurement list into X, Y, Lum
 * triples and load the integer table LUT_INDEX.txt through ReadDataFromFile before the call, then
 * narrow the int results to bytes and store them on the info object.
 */
using Nova.DMLayer.Common;
using System;

namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// Holds only static methods and keeps no state between calls. Each public method reads
    /// LUT_INDEX.txt from disk again, so the file must be present and parseable every time either
    /// one runs.
    /// </summary>
    public class FineGrayCoefManger
    {
        /// <summary>
        /// Returns false, leaving lEDFineGrayInfo untouched, when it or any of its three
        /// measurement arrays or grayArray is null or empty. Otherwise it runs the native
        /// calibration, stores the results on lEDFineGrayInfo and returns true. A missing or
        /// unparsable LUT_INDEX.txt throws InvalidDataException rather than returning false.
        /// </summary>
        public static unsafe bool GetFineGrayCoef(ref LEDFineGrayInfo lEDFineGrayInfo, int[] grayArray)
        {
            if (!(lEDFineGrayInfo != null
                    && lEDFineGrayInfo.RMeasure != null && lEDFineGrayInfo.RMeasure.Length != 0
                    && lEDFineGrayInfo.GMeasure != null && lEDFineGrayInfo.GMeasure.Length != 0
                    && lEDFineGrayInfo.BMeasure != null && lEDFineGrayInfo.BMeasure.Length != 0
                    && grayArray != null && grayArray.Length != 0))
                return false;
            // Output buffers for the native call: 2048 entries per color table, 9 for magnitudes
            // and 1021 per luminance target, the same sizes LEDFineGrayInfo uses for its defaults.
            // The native routine receives only pointers to them and no lengths.
            int[] RGrayCoeffsTem = new int[2048];
            int[] GGrayCoeffsTem = new int[2048];
            int[] BGrayCoeffsTem = new int[2048];
            int[] Coef_Cali_Red22bit = new int[2048];
            int[] Coef_Cali_Green22bit = new int[2048];
            int[] Coef_Cali_Blue22bit = new int[2048];
            int[] magnitudesTem = new int[9];

            double[] Red_Lum_Target = new double[1021];
            double[] Green_Lum_Target = new double[1021];
            double[] Blue_Lum_Target = new double[1021];

            // Each measurement becomes three consecutive doubles in X, Y, Lum order. For example,
            // two red measurements give a 6-element array laid out as x0, y0, lum0, x1, y1, lum1.
            // Only the pointer is passed, not the measurement count.
            double[] srcRMeasure = new double[lEDFineGrayInfo.RMeasure.Length * 3];
            double[] srcGMeasure = new double[lEDFineGrayInfo.GMeasure.Length * 3];
            double[] srcBMeasure = new double[lEDFineGrayInfo.BMeasure.Length * 3];


            for (int i = 0; i < lEDFineGrayInfo.RMeasure.Length; i++)
            {
                srcRMeasure[i * 3] = lEDFineGrayInfo.RMeasure[i].X;
                srcRMeasure[i * 3 + 1] = lEDFineGrayInfo.RMeasure[i].Y;
                srcRMeasure[i * 3 + 2] = lEDFineGrayInfo.RMeasure[i].Lum;
            }
            for (int i = 0; i < lEDFineGrayInfo.GMeasure.Length; i++)
            {
                srcGMeasure[i * 3] = lEDFineGrayInfo.GMeasure[i].X;
                srcGMeasure[i * 3 + 1] = lEDFineGrayInfo.GMeasure[i].Y;
                srcGMeasure[i * 3 + 2] = lEDFineGrayInfo.GMeasure[i].Lum;
            }
            for (int i = 0; i < lEDFineGrayInfo.BMeasure.Length; i++)
            {
                srcBMeasure[i * 3] = lEDFineGrayInfo.BMeasure[i].X;
                srcBMeasure[i * 3 + 1] = lEDFineGrayInfo.BMeasure[i].Y;
                srcBMeasure[i * 3 + 2] = lEDFineGrayInfo.BMeasure[i].Lum;
            }

            // Read LUT_INDEX.txt from the GrayGamma folder as an int array.
            int[] lutIndex = ReadDataFromFile(System.IO.Path.Combine(Nova.DMLayer.Common.ApplicationConstants.GrayGammaFilePath, "LUT_INDEX.txt"));

            // The arrays are pinned so the native code gets stable addresses. Taking &array[0]
            // throws if lutIndex is empty.
            fixed (int* grayScalesPoint = &grayArray[0], lutIndexPoint = &lutIndex[0],
                pbRGrayCoeffsTem = &RGrayCoeffsTem[0], pbGGrayCoeffsTem = &GGrayCoeffsTem[0], pbBGrayCoeffsTem = &BGrayCoeffsTem[0],
                magnitudesPointTem = &magnitudesTem[0], pbrCoef_Cali_Red22bit = &Coef_Cali_Red22bit[0], pbrCoef_Cali_Green22bit = &Coef_Cali_Green22bit[0], pbrCoef_Cali_Blue22bit = &Coef_Cali_Blue22bit[0])
            {
                fixed (double* rMeasuPoint = &srcRMeasure[0], gMeasuPoint = &srcGMeasure[0], bMeasuPoint = &srcBMeasure[0],
                    Red_Lum_TargetPoint = &Red_Lum_Target[0], Green_Lum_TargetPoint = &Green_Lum_Target[0], Blue_Lum_TargetPoint = &Blue_Lum_Target[0])
                {
                    // Every buffer goes over as a raw pointer, so the argument order must match
                    // the native declaration exactly. Swapping two pointers of the same type would
                    // still compile. grayArray.Length is the only length passed.
                    FineGrayDLL.LLC_Cali(grayScalesPoint, lutIndexPoint, rMeasuPoint, gMeasuPoint, bMeasuPoint, grayArray.Length,
                    pbRGrayCoeffsTem, pbGGrayCoeffsTem, pbBGrayCoeffsTem,
                    magnitudesPointTem, pbrCoef_Cali_Red22bit, pbrCoef_Cali_Green22bit, pbrCoef_Cali_Blue22bit,
                    Red_Lum_TargetPoint, Green_Lum_TargetPoint, Blue_Lum_TargetPoint);
                }
            }
            // New byte arrays replace whatever the info object held, so other holders of the old
            // arrays keep the old values. Coef_Cali and Lum_Target take the very buffers the
            // native call filled, not copies.
            lEDFineGrayInfo.RGrayCoeffs = new byte[2048];
            lEDFineGrayInfo.GGrayCoeffs = new byte[2048];
            lEDFineGrayInfo.BGrayCoeffs = new byte[2048];
            lEDFineGrayInfo.Magnitudes = new byte[9];
            lEDFineGrayInfo.Coef_Cali_Red22bit = Coef_Cali_Red22bit;
            lEDFineGrayInfo.Coef_Cali_Green22bit = Coef_Cali_Green22bit;
            lEDFineGrayInfo.Coef_Cali_Blue22bit = Coef_Cali_Blue22bit;
            lEDFineGrayInfo.Red_Lum_Target = Red_Lum_Target;
            lEDFineGrayInfo.Green_Lum_Target = Green_Lum_Target;
            lEDFineGrayInfo.Blue_Lum_Target = Blue_Lum_Target;

            // The (byte) cast keeps only the low 8 bits in an unchecked context, so a value of 300
            // would be stored as 44.
            for (int i = 0; i < 2048; i++)
            {
                lEDFineGrayInfo.RGrayCoeffs[i] = (byte)RGrayCoeffsTem[i];
                lEDFineGrayInfo.GGrayCoeffs[i] = (byte)GGrayCoeffsTem[i];
                lEDFineGrayInfo.BGrayCoeffs[i] = (byte)BGrayCoeffsTem[i];
            }
            for (int i = 0; i < 9; i++)
            {
                lEDFineGrayInfo.Magnitudes[i] = (byte)magnitudesTem[i];
            }
            return true;
        }

        /// <summary>
        /// Besides the null and empty checks below, it reads 9 entries of FineGrayInfo.Magnitudes
        /// and 2048 of each GrayCoeffs table, so shorter arrays there throw
        /// IndexOutOfRangeException instead of returning false. On success, the adjusted tables are
        /// written back to colorTempComp.FineGrayInfo and CaliLength takes the value the native
        /// call left in its one-element buffer.
        /// </summary>
        public unsafe static bool ColorTemptureCompsention(ref ColorTemptureCompsention colorTempComp, int[] grayArray )
        {

            // A null ColorCoordinateSet passes the last test, because null?.Length is null and
            // null != 0 is true. Only a non-null empty set fails it.
            if (!(colorTempComp != null
                    && colorTempComp.FineGrayInfo != null
                    && colorTempComp.FineGrayInfo.RMeasure != null && colorTempComp.FineGrayInfo.RMeasure.Length != 0
                    && colorTempComp.FineGrayInfo.GMeasure != null && colorTempComp.FineGrayInfo.GMeasure.Length != 0
                    && colorTempComp.FineGrayInfo.BMeasure != null && colorTempComp.FineGrayInfo.BMeasure.Length != 0
                    && colorTempComp.FineGrayInfo.Blue_Lum_Target?.Length > 0
                    && colorTempComp.FineGrayInfo.Red_Lum_Target?.Length > 0
                    && colorTempComp.FineGrayInfo.Green_Lum_Target?.Length > 0
                    && colorTempComp.FineGrayInfo.Coef_Cali_Red22bit?.Length > 0
                    && colorTempComp.FineGrayInfo.Coef_Cali_Green22bit?.Length > 0
                    && colorTempComp.FineGrayInfo.Coef_Cali_Blue22bit?.Length > 0
                    && colorTempComp.WhiteData != null && colorTempComp.WhiteData.Count > 0
                    && colorTempComp.ColorCoordinateSet?.Length != 0
                   ))
            {
                return false;
            }

            int[] RGrayCoeffsTem = new int[2048];
            int[] GGrayCoeffsTem = new int[2048];
            int[] BGrayCoeffsTem = new int[2048];
            // These six arrays are FineGrayInfo's own instances, not copies, so the native call
            // changes them in place.
            int[] Coef_Cali_Red22bit = colorTempComp.FineGrayInfo.Coef_Cali_Red22bit;
            int[] Coef_Cali_Green22bit = colorTempComp.FineGrayInfo.Coef_Cali_Green22bit;
            int[] Coef_Cali_Blue22bit = colorTempComp.FineGrayInfo.Coef_Cali_Blue22bit;
            int[] magnitudesTem = new int[9];

            double[] Red_Lum_Target = colorTempComp.FineGrayInfo.Red_Lum_Target;
            double[] Green_Lum_Target = colorTempComp.FineGrayInfo.Green_Lum_Target;
            double[] Blue_Lum_Target = colorTempComp.FineGrayInfo.Blue_Lum_Target;

            double[] srcRMeasure = new double[colorTempComp.FineGrayInfo.RMeasure.Length * 3];
            double[] srcGMeasure = new double[colorTempComp.FineGrayInfo.GMeasure.Length * 3];
            double[] srcBMeasure = new double[colorTempComp.FineGrayInfo.BMeasure.Length * 3];




            // The stored byte tables are widened into int buffers because the native routine takes
            // int pointers. Each byte becomes a value from 0 to 255.
            for (int i = 0; i < magnitudesTem.Length; i++)
            {
                magnitudesTem[i] = colorTempComp.FineGrayInfo.Magnitudes[i];
            }
            for (int i = 0; i < 2048; i++)
            {
                RGrayCoeffsTem[i] = colorTempComp.FineGrayInfo.RGrayCoeffs[i];
                GGrayCoeffsTem[i] = colorTempComp.FineGrayInfo.GGrayCoeffs[i];
                BGrayCoeffsTem[i] = colorTempComp.FineGrayInfo.BGrayCoeffs[i];
            }
            for (int i = 0; i < colorTempComp.FineGrayInfo.RMeasure.Length; i++)
            {
                srcRMeasure[i * 3] = colorTempComp.FineGrayInfo.RMeasure[i].X;
                srcRMeasure[i * 3 + 1] = colorTempComp.FineGrayInfo.RMeasure[i].Y;
                srcRMeasure[i * 3 + 2] = colorTempComp.FineGrayInfo.RMeasure[i].Lum;
            }
            for (int i = 0; i < colorTempComp.FineGrayInfo.GMeasure.Length; i++)
            {
                srcGMeasure[i * 3] = colorTempComp.FineGrayInfo.GMeasure[i].X;
                srcGMeasure[i * 3 + 1] = colorTempComp.FineGrayInfo.GMeasure[i].Y;
                srcGMeasure[i * 3 + 2] = colorTempComp.FineGrayInfo.GMeasure[i].Lum;
            }
            for (int i = 0; i < colorTempComp.FineGrayInfo.BMeasure.Length; i++)
            {
                srcBMeasure[i * 3] = colorTempComp.FineGrayInfo.BMeasure[i].X;
                srcBMeasure[i * 3 + 1] = colorTempComp.FineGrayInfo.BMeasure[i].Y;
                srcBMeasure[i * 3 + 2] = colorTempComp.FineGrayInfo.BMeasure[i].Lum;
            }


            // Read LUT_INDEX.txt from the GrayGamma folder as an int array.
            int[] lutIndex = ReadDataFromFile(System.IO.Path.Combine(Nova.DMLayer.Common.ApplicationConstants.GrayGammaFilePath, "LUT_INDEX.txt"));

            // The native call takes these switches as ints: 1 for on, 0 for off.
            int isFullGrayAdjust = colorTempComp.FullGrayColorTempSwitch ? 1 : 0;
            int isDefCaliRanges = colorTempComp.CustomCaliRangeSwitch ? 1 : 0;
            int isCaliColCoor = colorTempComp.CustomColorCoordinate ? 1 : 0;
            // White measurements are flattened like the channel measurements, so three WhiteData
            // entries give nine doubles in X, Y, Lum order.
            double[] whiteData = new double[colorTempComp.WhiteData.Count * 3];

            // CaliLength is wrapped in a one-element array so its address can be pinned and
            // passed. The value the native call leaves there is copied back to
            // colorTempComp.CaliLength afterwards.
            int[] colTempCompCaliLengthTem = { colorTempComp.CaliLength };

            for (int i = 0; i < colorTempComp.WhiteData.Count; i++)
            {
                whiteData[i * 3] = colorTempComp.WhiteData[i].X;
                whiteData[i * 3 + 1] = colorTempComp.WhiteData[i].Y;
                whiteData[i * 3 + 2] = colorTempComp.WhiteData[i].Lum;
            }

            fixed (int* grayScalesPoint = &grayArray[0], lutIndexPoint = &lutIndex[0],
                pbRGrayCoeffsTem = &RGrayCoeffsTem[0], pbGGrayCoeffsTem = &GGrayCoeffsTem[0], pbBGrayCoeffsTem = &BGrayCoeffsTem[0],
                magnitudesPointTem = &magnitudesTem[0], pbrCoef_Cali_Red22bit = &Coef_Cali_Red22bit[0], pbrCoef_Cali_Green22bit = &Coef_Cali_Green22bit[0], pbrCoef_Cali_Blue22bit = &Coef_Cali_Blue22bit[0],
                caliLengthTemPoint = &colTempCompCaliLengthTem[0])
            {
                fixed (double* rMeasuPoint = &srcRMeasure[0], gMeasuPoint = &srcGMeasure[0], bMeasuPoint = &srcBMeasure[0], whiteDataPoint = &whiteData[0],
                    Red_Lum_TargetPoint = &Red_Lum_Target[0], Green_Lum_TargetPoint = &Green_Lum_Target[0], Blue_Lum_TargetPoint = &Blue_Lum_Target[0])
                {
                    // As with LLC_Cali, the buffers go over as raw pointers, so the order of this
                    // long argument list must match the native declaration exactly.
                    FineGrayDLL.LLC_ColTemCom(grayScalesPoint, lutIndexPoint, rMeasuPoint, gMeasuPoint, bMeasuPoint, grayArray.Length,
                        isFullGrayAdjust, isDefCaliRanges, colorTempComp.CustomCaliRangeSet, isCaliColCoor, colorTempComp.ColorCoordinateSet,
                        colorTempComp.AllowedErrorTemperature, colorTempComp.CaliStep, whiteDataPoint, pbRGrayCoeffsTem, pbGGrayCoeffsTem, pbBGrayCoeffsTem,
                        pbrCoef_Cali_Red22bit, pbrCoef_Cali_Green22bit, pbrCoef_Cali_Blue22bit, magnitudesPointTem,
                        Red_Lum_TargetPoint, Green_Lum_TargetPoint, Blue_Lum_TargetPoint, caliLengthTemPoint, colorTempComp.Cali_Num);
                }
            }
            // As in GetFineGrayCoef, new byte arrays replace the stored tables. The Coef_Cali and
            // Lum_Target lines store back the same instances read earlier, which the native call
            // updated in place.
            colorTempComp.FineGrayInfo.RGrayCoeffs = new byte[2048];
            colorTempComp.FineGrayInfo.GGrayCoeffs = new byte[2048];
            colorTempComp.FineGrayInfo.BGrayCoeffs = new byte[2048];
            colorTempComp.FineGrayInfo.Magnitudes = new byte[9];
            colorTempComp.FineGrayInfo.Coef_Cali_Red22bit = Coef_Cali_Red22bit;
            colorTempComp.FineGrayInfo.Coef_Cali_Green22bit = Coef_Cali_Green22bit;
            colorTempComp.FineGrayInfo.Coef_Cali_Blue22bit = Coef_Cali_Blue22bit;
            colorTempComp.FineGrayInfo.Red_Lum_Target = Red_Lum_Target;
            colorTempComp.FineGrayInfo.Green_Lum_Target = Green_Lum_Target;
            colorTempComp.FineGrayInfo.Blue_Lum_Target = Blue_Lum_Target;

            for (int i = 0; i < 2048; i++)
            {
                colorTempComp.FineGrayInfo.RGrayCoeffs[i] = (byte)RGrayCoeffsTem[i];
                colorTempComp.FineGrayInfo.GGrayCoeffs[i] = (byte)GGrayCoeffsTem[i];
                colorTempComp.FineGrayInfo.BGrayCoeffs[i] = (byte)BGrayCoeffsTem[i];
            }
            for (int i = 0; i < 9; i++)
            {
                colorTempComp.FineGrayInfo.Magnitudes[i] = (byte)magnitudesTem[i];
            }
            // The calibration length comes back only through this buffer. Without this line, the
            // native result would be lost.
            colorTempComp.CaliLength = colTempCompCaliLengthTem[0];
            return true;
        }


        /// <summary>
        /// Parses one integer per line; a read or parse failure throws InvalidDataException naming
        /// the file, with the cause as its inner exception.
        /// </summary>
        private static int[] ReadDataFromFile(string filePath)
        {
            try
            {
                string[] rs = System.IO.File.ReadAllLines(filePath);
                int[] results = new int[rs.Length];
                for (int i = 0; i < rs.Length; i++)
                {
                    // A blank line, including a trailing empty line, fails int.Parse and fails the
                    // whole read.
                    results[i] = int.Parse(rs[i]);
                }
                return results;
            }
            catch (Exception ex)
            {
                throw new System.IO.InvalidDataException("Cannot read " + filePath, ex);
            }
        }

        /// <summary>
        /// 加载GW65的S21.txt,S22.txt
        /// </summary>
        private static double[] ReadRGBDataFromFile(string filePath)
        {
            try
            {
                string[] rs = System.IO.File.ReadAllLines(filePath);
                // Reserves three doubles per line, so a file of 10 lines yields 30 values whether
                // or not every line parses into a row.
                double[] results = new double[rs.Length * 3];
                for (int i = 0; i < rs.Length; i++)
                {
                    // Splits on a single space, so a row with tabs or doubled spaces yields a
                    // count other than 3 and is skipped, leaving its three slots at 0. For
                    // example, "1 2  3" splits into four parts.
                    string[] rowData = rs[i].Split(' ');
                    if (rowData != null && rowData.Length == 3)
                    {
                        // double.Parse follows the current culture's decimal separator, so the
                        // same file can parse differently on machines with different regional
                        // settings.
                        results[i * 3] = double.Parse(rowData[0]);
                        results[i * 3 + 1] = double.Parse(rowData[1]);
                        results[i * 3 + 2] = double.Parse(rowData[2]);
                    }
                }
                return results;
            }
            catch (Exception)
            {
                // Any read or parse failure returns null instead of throwing, unlike
                // ReadDataFromFile.
                return null;
            }
        }
    }
}
