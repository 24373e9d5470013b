/*
 * Checks how the calibration data classes copy themselves and load from JSON. Fine-gray and gamut
 * data get deep clones, the collect info gets a clone that shares its nested objects, and
 * lowercase JSON names still fill the matching properties.
 */
using Common.ImageQuality.CommonData;
using Newtonsoft.Json;
using Xunit;

namespace Common.ImageQuality.Tests
{
    public class CalibrationDataTests
    {
        [Fact]
        public void FineGrayCloneIsDeepAndEmptyArraysLeaveTheDestination()
        {
            var source = new LEDFineGrayInfo { RMeasure = new[] { new MeasureInfo { Lum = 10, X = 0.6, Y = 0.3 } } };
            source.RGrayCoeffs[0] = 7;
            var clone = source.Clone();
            // Changing the source after Clone must not reach the clone, both for the coefficient
            // array and for the measure objects in RMeasure.
            source.RGrayCoeffs[0] = 9;
            source.RMeasure[0].Lum = 20;
            Assert.Equal(7, clone.RGrayCoeffs[0]);
            Assert.Equal(10, clone.RMeasure[0].Lum);
            Assert.Equal(0.6, clone.RMeasure[0].X);

            var destination = new LEDFineGrayInfo();
            var magnitudes = destination.Magnitudes;
            // An empty Magnitudes array in the source leaves the destination's own array in place,
            // which Assert.Same checks by reference, and CopyTo still returns true.
            Assert.True(new LEDFineGrayInfo { Magnitudes = new byte[0] }.CopyTo(destination));
            Assert.Same(magnitudes, destination.Magnitudes);
            Assert.False(source.CopyTo(null));
        }

        [Fact]
        public void GamutCopiesAreDeepAndKeepIsOpen()
        {
            var white = new OneColorPoint { Lum = 100, X = 0.3127, Y = 0.329 };
            var gamut = new ColorGamut { WhitePoint = white, Name = "D65" };
            var info = new LEDColorGamutInfo { IsOpen = true, LEDColorGamnut = gamut, Time = "t", Version = "1" };

            var clone = info.Clone();
            // Changing the cloned white point leaves the original OneColorPoint at 100, so the
            // nested gamut is copied too and not shared.
            clone.LEDColorGamnut.WhitePoint.Lum = 50;
            Assert.Equal(100, white.Lum);
            Assert.True(clone.IsOpen);
            Assert.Equal("1", clone.Version);
        }

        [Fact]
        public void CollectInfoCloneSharesDataAndConfig()
        {
            var info = new ImageEngineCollectInfo
            {
                ImageQualityConfig = new ImageQualityConfig(),
                ColorGamutInfo = new LEDColorGamutInfo(),
                FineGrayInfo = new LEDFineGrayInfo(),
                LEDBrightInfo = new LEDBrightInfo()
            };
            // Unlike the other Clone methods, this one keeps the same nested object references,
            // and the Same assertions check each one.
            var clone = info.Clone();
            Assert.Same(info.ColorGamutInfo, clone.ColorGamutInfo);
            Assert.Same(info.FineGrayInfo, clone.FineGrayInfo);
            Assert.Same(info.LEDBrightInfo, clone.LEDBrightInfo);
            Assert.Same(info.ImageQualityConfig, clone.ImageQualityConfig);
        }

        [Fact]
        public void CalibrationDataLoadsFromJsonUnderItsNames()
        {
            // The JSON uses lowercase names such as lum, x, name and version, yet they fill Lum,
            // X, Name and Version.
            var gamut = JsonConvert.DeserializeObject<LEDColorGamutInfo>(
                "{\"LEDColorGamnut\":{\"RedPoint\":{\"lum\":50.5,\"x\":0.68,\"y\":0.31},\"name\":\"LED\"},\"Time\":\"2026-12-13\",\"version\":\"2\"}");
            Assert.Equal(50.5, gamut.LEDColorGamnut.RedPoint.Lum);
            Assert.Equal(0.31, gamut.LEDColorGamnut.RedPoint.Y);
            Assert.Equal("LED", gamut.LEDColorGamnut.Name);
            Assert.Equal("2", gamut.Version);

            var gray = JsonConvert.DeserializeObject<LEDFineGrayInfo>(
                "{\"rGrayCoeffs\":\"AQID\",\"magnitudes\":\"BAU=\",\"rMeasure\":[{\"lum\":3,\"x\":0.7,\"y\":0.29}]}");
            Assert.Equal(new byte[] { 1, 2, 3 }, gray.RGrayCoeffs);
            Assert.Equal(new byte[] { 4, 5 }, gray.Magnitudes);
            Assert.Equal(0.7, gray.RMeasure[0].X);
        }
    }
}
