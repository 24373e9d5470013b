/*
 * Checks ImageQualityValueHelper.ImageLuminanceIllegal. As these tests expect, it returns true
 * when the brightness and gamut luminances are finite, and false when one of them is infinite or
 * when the brightness or gamut data is missing.
 */
using Common.ImageQuality.CommonData;
using Xunit;

namespace Common.ImageQuality.Tests
{
    public class ImageQualityValueHelperTests
    {
        /// <summary>
        /// Builds collect info with red, green and blue luminances of 200, 600 and 60 and a peak of
        /// 800. Only the maximum brightness and the white luminance vary between cases.
        /// </summary>
        private static ImageEngineCollectInfo Image(double maxBrightness, double whiteLum)
        {
            return new ImageEngineCollectInfo
            {
                LEDBrightInfo = new LEDBrightInfo { MaxBrightness = maxBrightness, PeakBrightness = 800 },
                ColorGamutInfo = new LEDColorGamutInfo
                {
                    LEDColorGamnut = new ColorGamut
                    {
                        RedPoint = new OneColorPoint { Lum = 200 },
                        GreenPoint = new OneColorPoint { Lum = 600 },
                        BluePoint = new OneColorPoint { Lum = 60 },
                        WhitePoint = new OneColorPoint { Lum = whiteLum }
                    }
                }
            };
        }

        [Fact]
        public void LuminanceCheckAcceptsFiniteValuesOnly()
        {
            Assert.True(ImageQualityValueHelper.ImageLuminanceIllegal(Image(700, 850)));
            Assert.False(ImageQualityValueHelper.ImageLuminanceIllegal(Image(double.PositiveInfinity, 850)));
            Assert.False(ImageQualityValueHelper.ImageLuminanceIllegal(Image(700, double.NegativeInfinity)));
            // A null collect info passes the check and returns true.
            Assert.True(ImageQualityValueHelper.ImageLuminanceIllegal(null));
        }

        [Fact]
        public void LuminanceCheckFailsWithoutBrightnessOrGamut()
        {
            var noBrightness = Image(700, 850);
            noBrightness.LEDBrightInfo = null;
            Assert.False(ImageQualityValueHelper.ImageLuminanceIllegal(noBrightness));
            var noGamut = Image(700, 850);
            noGamut.ColorGamutInfo = null;
            Assert.False(ImageQualityValueHelper.ImageLuminanceIllegal(noGamut));
            // A gamut info whose LEDColorGamnut is left unset also counts as missing data.
            noGamut.ColorGamutInfo = new LEDColorGamutInfo();
            Assert.False(ImageQualityValueHelper.ImageLuminanceIllegal(noGamut));
        }
    }
}
