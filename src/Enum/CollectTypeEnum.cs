/*
 * Byte-sized collection type used by ProcessDataModel; values are explicit from 0 to 6, so stored
 * numbers stay stable if members are reordered.
 */
using System.ComponentModel;

namespace Common.ImageQuality.Enum
{
    public enum CollectTypeEnum : byte
    {
        [Description("未知")] Unknown = 0,
        [Description("色域")]  ColourGamut = 1,
        [Description("亮度")] Brightness = 2,
        [Description("校正后亮度")] ReviseBrightness = 3,
        [Description("灰度")] GrayLevel = 4,
        [Description("色温")] ColorTemperature = 5,
        [Description("色温覆写")] ColorTemperatureOverwrite = 6,
    }
}
