using System;

namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// Luminance plus CIE xy chromaticity, as read from one colorimeter measurement.
    /// </summary>
    public struct OnePointLxy
    {
        public Double L;   //亮度 Y
        public Double x;   //x坐标
        public Double y;   //y坐标
    }
}
