/*
 * Holds five thread timing values with built-in defaults, such as 3 * 1000 for
 * SwitchFrameThreadTime. Each value is replaced by its configuration entry when that entry parses
 * as an int. The single shared instance is built when the type is first used, so configuration is
 * read only once.
 */
using Commom.Helper;
using System;

namespace Common.ImageQuality.CommonData
{
    public class ImageQualityConstConfigValue
    {
        /// <summary>
        /// The private constructor leaves this field as the only instance.
        /// </summary>
        public static readonly ImageQualityConstConfigValue Instance = new ImageQualityConstConfigValue();
        ///<summary>
        /// 切换画面线程等待时间
        /// </summary>
        public int SwitchFrameThreadTime { get; set; } = 3 * 1000;
        /// <summary>
        /// 色域采集线程等待
        /// </summary>
        public int ColorGamutCollectThreadTime { get; set; } = 1 * 1000;
        /// <summary>
        /// 采集灰阶时OnVideoTime 的采集时间
        /// </summary>
        public int GrayCollectThreadTime { get; set; } = 1 * 1000;
        /// <summary>
        /// 数据拿取线程时间
        /// </summary>
        public int LightGunThreadTime { get; set; } = 70;
        /// <summary>
        /// 指令发送线程
        /// </summary>
        public int InstructThreadTime { get; set; } = 100;

        /// <summary>
        /// Each key is read through ConfigurationHelper.Get. A missing key or non-integer text
        /// fails TryParse and the default stays: "abc" keeps 100 for InstructThreadTime. Zero and
        /// negative values parse and are accepted.
        /// </summary>
        private ImageQualityConstConfigValue()
        {
            //图片校正配置项
            if (Int32.TryParse(ConfigurationHelper.Get("SwitchFrameThreadTime"), out var SwitchFrameThreadTime_obj))
            {
                this.SwitchFrameThreadTime = SwitchFrameThreadTime_obj;
            }
            if (Int32.TryParse(ConfigurationHelper.Get("ColorGamutCollectThreadTime"), out var ColorGamutCollectThreadTime_obj))
            {
                this.ColorGamutCollectThreadTime = ColorGamutCollectThreadTime_obj;
            }
            if (Int32.TryParse(ConfigurationHelper.Get("GrayCollectThreadTime"), out var GrayCollectThreadTime_obj))
            {
                this.GrayCollectThreadTime = GrayCollectThreadTime_obj;
            }
            if (Int32.TryParse(ConfigurationHelper.Get("LightGunThreadTime"), out var LightGunThreadTime_obj))
            {
                this.LightGunThreadTime = LightGunThreadTime_obj;
            }
            if (Int32.TryParse(ConfigurationHelper.Get("InstructThreadTime"), out var InstructThreadTime_obj))
            {
                this.InstructThreadTime = InstructThreadTime_obj;
            }
        }
    }

}
