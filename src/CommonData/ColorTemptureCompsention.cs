using System;
using System.Collections.Generic;

namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// 色温补偿: input and result of FineGrayCoefManger.ColorTemptureCompsention.
    /// </summary>
    [Serializable]
    public class ColorTemptureCompsention
    {
        /// <summary>
        /// Fine-gray result that the compensation starts from and overwrites.
        /// </summary>
        public LEDFineGrayInfo FineGrayInfo { get; set; }

        /// <summary>
        /// 白场测量数据
        /// </summary>
        public List<MeasureInfo> WhiteData { get; set; }

        /// <summary>
        /// 目标色坐标 x, y; used when CustomColorCoordinate is on.
        /// </summary>
        public double[] ColorCoordinateSet { get; set; }

        /// <summary>
        /// 全灰阶色温调整
        /// </summary>
        public bool FullGrayColorTempSwitch { get; set; }

        /// <summary>
        /// 自定义校正范围
        /// </summary>
        public bool CustomCaliRangeSwitch { get; set; }

        /// <summary>
        /// 自定义校正范围设置
        /// </summary>
        public int CustomCaliRangeSet { get; set; }

        /// <summary>
        /// 自定义色坐标
        /// </summary>
        public bool CustomColorCoordinate { get; set; }

        /// <summary>
        /// 允许的色温误差
        /// </summary>
        public int AllowedErrorTemperature { get; set; }

        /// <summary>
        /// 校正步长
        /// </summary>
        public double CaliStep { get; set; }

        /// <summary>
        /// 校正长度, written back by the native compensation.
        /// </summary>
        public int CaliLength { get; set; }

        /// <summary>
        /// 校正次数
        /// </summary>
        public int Cali_Num { get; set; }
    }
}
