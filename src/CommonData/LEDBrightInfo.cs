using System;

namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// 亮度信息
    /// </summary>
    [Serializable]
    public class LEDBrightInfo
    {
        /// <summary>
        /// 最大亮度
        /// </summary>
        public double MaxBrightness { get; set; }
        /// <summary>
        /// 峰值亮度
        /// </summary>
        public double PeakBrightness { get; set; }
        /// <summary>
        /// 校正后亮度
        /// </summary>
        public double AfterCorrectBrightness { get; set; }
        /// <summary>
        /// 校正前亮度
        /// </summary>
        public double BeforeCorrectBrightness { get; set; }
    }
}
