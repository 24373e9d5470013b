/*
 * Runs FineGrayCoefManger against synthetic measures in which each channel follows a power curve
 * over five gray levels, so both the calibration and the compensation get input of a known shape.
 * The tests check the computed coefficients, the refusal of empty input, the error for a missing
 * LUT_INDEX.txt, and the compensation's effect with and without a custom target.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Common.ImageQuality.CommonData;
using Xunit;

namespace Common.ImageQuality.Tests
{
    public class FineGrayCoefMangerTests
    {
        private static readonly int[] Grays = { 0, 512, 1024, 1536, 2047 };

        private static MeasureInfo[] Channel(double x, double y, double peak, double gamma)
        {
            // Each level g gets peak × (g/2047)^gamma at a fixed x,y. For red at g = 1024, with
            // peak 200 and gamma 2.2, that is about 200 × 0.5^2.2 ≈ 43.5. Level 0 gives 0 and
            // level 2047 gives the peak.
            return Grays.Select(g => new MeasureInfo { X = x, Y = y, Lum = peak * Math.Pow(g / 2047.0, gamma) }).ToArray();
        }

        private static LEDFineGrayInfo Measured()
        {
            return new LEDFineGrayInfo
            {
                RMeasure = Channel(0.68, 0.31, 200, 2.2),
                GMeasure = Channel(0.17, 0.72, 600, 2.0),
                BMeasure = Channel(0.14, 0.05, 60, 2.4)
            };
        }

        [Fact]
        public void FineGrayCoefIsComputedFromTheMeasures()
        {
            var info = Measured();
            Assert.True(FineGrayCoefManger.GetFineGrayCoef(ref info, Grays));
            Assert.Equal(0, info.RGrayCoeffs[0]);
            Assert.Equal(255, info.RGrayCoeffs[2047]);
            Assert.NotEqual(info.RGrayCoeffs[1024], info.GGrayCoeffs[1024]);
            Assert.Equal(4194303, info.Coef_Cali_Blue22bit[2047]);
            // Green's last luminance target equals its peak of 600 to six decimal places.
            Assert.Equal(600, info.Green_Lum_Target[1020], 6);
            Assert.Equal(new byte[] { 85, 0, 0, 0, 255, 0, 0, 0, 26 }, info.Magnitudes);
        }

        [Fact]
        public void FineGrayCoefRefusesEmptyInput()
        {
            var info = Measured();
            info.GMeasure = new MeasureInfo[0];
            var coefficients = info.RGrayCoeffs;
            Assert.False(FineGrayCoefManger.GetFineGrayCoef(ref info, Grays));
            // After a refusal, RGrayCoeffs is still the same array object, so the failed call
            // swapped nothing in.
            Assert.Same(coefficients, info.RGrayCoeffs);
            info = Measured();
            Assert.False(FineGrayCoefManger.GetFineGrayCoef(ref info, new int[0]));
        }

        [Fact]
        public void FineGrayCoefReportsAnUnreadableIndexFile()
        {
            // Moves the index file out of the GrayGamma folder next to the test binary. The
            // finally block puts it back so that later tests still find it.
            var index = Path.Combine(AppContext.BaseDirectory, "GrayGamma", "LUT_INDEX.txt");
            File.Move(index, index + ".moved");
            try
            {
                var info = Measured();
                var error = Assert.Throws<InvalidDataException>(() => FineGrayCoefManger.GetFineGrayCoef(ref info, Grays));
                // The manager reports the missing file as an InvalidDataException whose inner
                // exception is the FileNotFoundException.
                Assert.IsType<FileNotFoundException>(error.InnerException);
            }
            finally
            {
                File.Move(index + ".moved", index);
            }
        }

        [Fact]
        public void ColorTemperatureCompensationMovesCoefficientsToTheTarget()
        {
            var info = Measured();
            FineGrayCoefManger.GetFineGrayCoef(ref info, Grays);
            var comp = new ColorTemptureCompsention
            {
                FineGrayInfo = info,
                WhiteData = new List<MeasureInfo> { new MeasureInfo { X = 0.30, Y = 0.33, Lum = 850 } },
                FullGrayColorTempSwitch = true,
                ColorCoordinateSet = new[] { 0.3127, 0.329 },
                CaliStep = 4
            };
            // Without CustomColorCoordinate the target is the measured white itself.
            Assert.True(FineGrayCoefManger.ColorTemptureCompsention(ref comp, Grays));
            Assert.Equal(0, comp.CaliLength);

            var blue = info.BGrayCoeffs;
            comp.CustomColorCoordinate = true;
            Assert.True(FineGrayCoefManger.ColorTemptureCompsention(ref comp, Grays));
            // With the custom target on, the compensation changes at least one slot. The blue
            // coefficients end up in an array whose contents differ from the array held before.
            Assert.True(comp.CaliLength > 0);
            Assert.NotEqual(blue, comp.FineGrayInfo.BGrayCoeffs);

            // Once the white measures are removed, the compensation returns false.
            comp.WhiteData.Clear();
            Assert.False(FineGrayCoefManger.ColorTemptureCompsention(ref comp, Grays));
        }
    }
}
