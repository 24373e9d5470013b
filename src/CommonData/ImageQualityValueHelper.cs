/*
 * Checks the brightness and color-gamut numbers of an ImageEngineCollectInfo. Missing objects and
 * non-finite values are the only things that make it report false.
 */
namespace Common.ImageQuality.CommonData
{
   public static class ImageQualityValueHelper
    {
        /// <summary>
        /// 当图像的亮度值的范围不符合要求， 图像不做校正
        /// 数据层返回
        /// </summary>
        public static bool ImageLuminanceIllegal(ImageEngineCollectInfo image)
        {
            // Starts as valid; null image returns true, but a null LEDBrightInfo, color gamut or
            // gamut point returns false.
            bool isImageValue = true;
            if (image != null)
            {
                // A null LEDBrightInfo returns false at once, before any gamut check runs.
                if (image.LEDBrightInfo == null) return false; 
                // Infinities and NaN are rejected.
                if (double.IsInfinity(image.LEDBrightInfo.MaxBrightness) || double.IsNaN(image.LEDBrightInfo.MaxBrightness)
                    || double.IsInfinity(image.LEDBrightInfo.PeakBrightness) || double.IsNaN(image.LEDBrightInfo.PeakBrightness)
                    || double.IsInfinity(image.LEDBrightInfo.AfterCorrectBrightness) || double.IsNaN(image.LEDBrightInfo.AfterCorrectBrightness)
                    )
                {
                    // The flag is cleared instead of returning, so the null checks on
                    // ColorGamutInfo and its points below still run. Either way the result is
                    // false: a NaN PeakBrightness with a complete gamut gives false through this
                    // flag.
                    isImageValue = false;
                }
                if (double.IsInfinity(image.LEDBrightInfo.BeforeCorrectBrightness) || double.IsNaN(image.LEDBrightInfo.BeforeCorrectBrightness))
                {
                    isImageValue = false;
                }
                // A null gamut returns false even when every brightness value is finite.
                if (image.ColorGamutInfo==null || image.ColorGamutInfo.LEDColorGamnut == null) return false;
                if (image.ColorGamutInfo.LEDColorGamnut.RedPoint == null || image.ColorGamutInfo.LEDColorGamnut.GreenPoint == null
                    || image.ColorGamutInfo.LEDColorGamnut.BluePoint == null || image.ColorGamutInfo.LEDColorGamnut.WhitePoint == null) return false;
                // Only the Lum of each point is tested. X and Y are not examined, so a NaN
                // chromaticity still yields true.
                if (double.IsInfinity(image.ColorGamutInfo.LEDColorGamnut.RedPoint.Lum) || double.IsNaN(image.ColorGamutInfo.LEDColorGamnut.RedPoint.Lum)
                   || double.IsInfinity(image.ColorGamutInfo.LEDColorGamnut.GreenPoint.Lum) || double.IsNaN(image.ColorGamutInfo.LEDColorGamnut.GreenPoint.Lum)
                   || double.IsInfinity(image.ColorGamutInfo.LEDColorGamnut.BluePoint.Lum) || double.IsNaN(image.ColorGamutInfo.LEDColorGamnut.BluePoint.Lum)
                   )
                {
                    isImageValue = false;
                }
                if (double.IsInfinity(image.ColorGamutInfo.LEDColorGamnut.WhitePoint.Lum) || double.IsNaN(image.ColorGamutInfo.LEDColorGamnut.WhitePoint.Lum))
                {
                    isImageValue = false;
                }
            }
            // True when image is null or every checked value is finite. Any finite number passes,
            // including zero and negatives.
            return isImageValue;
        }
    }
}
