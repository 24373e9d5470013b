using Common.ImageQuality.Enum;
using Common.Public.Models;
using System;
using System.Collections.ObjectModel;

namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// Calibration options chosen for one run; the bool fields default to false.
    /// </summary>
    [Serializable]
    public class ImageQualityConfig
    {

        /// <summary>
        /// 采集频率， 1S 采集次数
        /// </summary>
        public float CollectHz { get; set; }
        /// <summary>
        /// 采集方案选择
        /// </summary>
        public CollectFunEnum CollectFun { get; set; }

        /// <summary>
        /// 色域下拉列表
        /// </summary>
        public ObservableCollection<KeyAndValue> ColourGamut_ItemSource { get; set; }

        /// <summary>
        /// Selection flags for which corrections the run applies.
        /// </summary>
        private bool isColourGamutSelect = false;
        /// <summary>
        /// 色域选择
        /// </summary>
        public bool IsColourGamutSelect { get => isColourGamutSelect; set => isColourGamutSelect = value; }

        private bool isBrightnessSelect;
        /// <summary>
        /// 亮度校正
        /// </summary>
        public bool IsBrightnessSelect { get => isBrightnessSelect; set => isBrightnessSelect = value; }

        private bool isGrayLevelSelect;
        /// <summary>
        /// 灰阶校正
        /// </summary>
        public bool IsGrayLevelSelect { get => isGrayLevelSelect; set => isGrayLevelSelect = value; }

        private bool isColorTemperatureSelect = false;
        /// <summary>
        /// 色温补偿
        /// </summary>
        public bool IsColorTemperatureSelect { get => isColorTemperatureSelect; set => isColorTemperatureSelect = value; }
        private bool isColorTemperatureOverwriteSelect = false;
        /// <summary>
        /// 色温补偿
        /// </summary>
        public bool IsColorTemperatureOverwriteSelect { get => isColorTemperatureOverwriteSelect; set => isColorTemperatureOverwriteSelect = value; }

        /// <summary>
        /// 指挥指定改变x
        /// </summary>
        private double x;
        /// <summary>
        /// 指挥指定改变x
        /// </summary>
        public double X { get => x; set => x = value; }
        /// <summary>
        /// 指挥指定改变y
        /// </summary>
        private double y;

        /// <summary>
        /// 指挥指定改变y
        /// </summary>
        public double Y { get => y; set => y = value; }


        /// <summary>
        /// Edid值
        /// </summary>
        public ColorGamut O_DefaultColorGamut { get; set; }
        /// <summary>
        /// Output options written with the result, each with its own flag.
        /// </summary>
        private bool isOMagicGray;
        /// <summary>
        /// PWM降灰
        /// </summary>
        public bool IsOMagicGray { get => isOMagicGray; set => isOMagicGray = value; }

        private bool isO22bit;
        /// <summary>
        /// 22Bit精细灰阶
        /// </summary>
        public bool IsO22bit { get => isO22bit; set => isO22bit = value; }

        private bool isOGrayscale;
        /// <summary>
        /// 使用亮度修正
        /// </summary>
        public bool IsOGrayscale { get => isOGrayscale; set => isOGrayscale = value; }
        /// <summary>
        /// 开启猛犸引擎
        /// </summary>
        public bool IsOpenDyEngine { get; set; }
        /// <summary>
        /// 猛犸引擎强弱等级
        /// </summary>
        public int StrengLevel { get; set; }
        /// <summary>
        /// 是否色温
        /// </summary>
        [Obsolete("已过时")]
        public string IsColorTempreture { get; set; }
        /// <summary>
        /// 是否色温
        /// </summary>
        public bool? IsColorTempreture2 { get; set; }
        /// <summary>
        /// 灰阶时间戳
        /// </summary>
        public string GrayAddDate { get; set; }
        /// <summary>
        /// 亮度修正时间戳
        /// </summary>
        public string IsBrightTime { get; set; }
        /// <summary>
        /// 色域时间戳
        /// </summary>
        public string ColorGamutAddDate { get; set; }
    }

}
