namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// Chromaticity coordinates of the red, green, blue and white primaries for one gray-line
    /// sample.
    /// </summary>
    public class GrayLineDataModel
    {
        /// <summary>
        /// 图像的红色X坐标
        /// </summary>
        public double RedX { get; set; }
        /// <summary>
        /// 图像的红色Y坐标
        /// </summary>
        public double RedY { get; set; }
        /// <summary>
        /// 图像的绿色X坐标
        /// </summary>
        public double GreenX { get; set; }

        /// <summary>
        /// 图像的绿色Y坐标
        /// </summary>
        public double GreenY { get; set; }

        /// <summary>
        /// 图像的蓝色X坐标
        /// </summary>
        public double BlueX { get; set; }

        /// <summary>
        /// 图像的蓝色Y坐标
        /// </summary>

        public double BlueY { get; set; }
        /// <summary>
        /// 图像的白色X坐标
        /// </summary>
        public double WhiteX { get; set; }
        /// <summary>
        /// 图像的白色Y坐标
        /// </summary>
        public double WhiteY { get; set; }
        /// <summary>
        /// 颜色类型
        /// </summary>
        public Common.ImageQuality.Enum.LEDColorType ColorType { get; set; }

        /// <summary>
        /// 标记第一个数据为GW65,
        /// 设置此项为true
        /// </summary>
        public bool IsFirstPoint { get; set; }

        /// <summary>
        /// 灰阶总个数
        /// </summary>
        public int GrayTotalCount { get; set; }
    }
}
