namespace Common.ImageQuality.CommonData
{
   /// <summary>
   /// Checks on collected image values before a correction is applied.
   /// </summary>
   public static class ImageQualityValueHelper
    {
        /// <summary>
        /// 当图像的亮度值的范围不符合要求， 图像不做校正
        /// 数据层返回
        /// </summary>
        public static bool ImageLuminanceIllegal(ImageEngineCollectInfo image)
        {
            // Starts as valid; null image returns true, but a null LEDBrightInfo or color gamut
            // returns false.
            bool isImgaeValue = true;
            if (image != null)
            {
                if (image.LEDBrightInfo == null) return false; 
                // Only infinities are rejected; NaN passes these checks.
                if (double.IsInfinity(image.LEDBrightInfo.MaxBrightness)
                    || double.IsInfinity(image.LEDBrightInfo.PeakBrightness)
                    || double.IsInfinity(image.LEDBrightInfo.AfterCorrectBrightness)
                    )
                {
                    isImgaeValue = false;
                }
                if (double.IsInfinity(image.LEDBrightInfo.BeforeCorrectBrightness))
                {
                    isImgaeValue = false;
                }
                if (image.ColorGamutInfo==null || image.ColorGamutInfo.LEDColorGamnut == null) return false;
                // Throws NullReferenceException if any of the four points is null, since Lum is
                // read without a null check.
                if (double.IsInfinity(image.ColorGamutInfo.LEDColorGamnut.RedPoint.Lum)
                   || double.IsInfinity(image.ColorGamutInfo.LEDColorGamnut.GreenPoint.Lum)
                   || double.IsInfinity(image.ColorGamutInfo.LEDColorGamnut.BluePoint.Lum)
                   )
                {
                    isImgaeValue = false;
                }
                if (double.IsInfinity(image.ColorGamutInfo.LEDColorGamnut.WhitePoint.Lum))
                {
                    isImgaeValue = false;
                }
            }
            return isImgaeValue;
        }
    }
}
