using System;

namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// 信号修正时的信息 动态补偿时传递的信息
    /// </summary>
    [Serializable]
    public class ImageEngineCollectInfo : Nova.SampleFrameWork.Common.IDeepCopyReferenceType<ImageEngineCollectInfo>
    {
        /// <summary>
        /// 配置信息
        /// </summary>
        public ImageQualityConfig ImageQualityConfig { get; set; }
        /// <summary>
        /// 色域
        /// </summary>
        public LEDColorGamutInfo ColorGamutInfo { get; set; }


        /// <summary>
        /// 亮度信息
        /// </summary>
        public LEDFineGrayInfo FineGrayInfo { get; set; }

        /// <summary>
        /// Brightness values checked by ImageQualityValueHelper before a correction is applied.
        /// </summary>
        public LEDBrightInfo LEDBrightInfo { get; set; }
        /// <summary>
        /// Copies references, not deep copies, so the clone shares ImageQualityConfig,
        /// ColorGamutInfo, FineGrayInfo and LEDBrightInfo with this instance.
        /// </summary>
        public bool CopyTo(ImageEngineCollectInfo obj)
        {
            if (obj == null) return false;
            obj.ImageQualityConfig = this.ImageQualityConfig;
            obj.ColorGamutInfo = this.ColorGamutInfo;
            obj.FineGrayInfo = FineGrayInfo;
            obj.LEDBrightInfo = this.LEDBrightInfo;
            return true;
        }

        public ImageEngineCollectInfo Clone()
        {
            ImageEngineCollectInfo obj = new ImageEngineCollectInfo();
            if (!CopyTo(obj)) return null;
            return obj;
        }
    }

}
