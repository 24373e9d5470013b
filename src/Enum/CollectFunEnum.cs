/*
 * Four modes with Chinese Description text; Unknown is zero, the default.
 */
using System.ComponentModel;

namespace Common.ImageQuality.Enum
{
    public enum CollectFunEnum
    {
        [Description("未知")] Unknown,

        [Description("自动")]Auto,

        [Description("手动")] Manual,

        [Description("自定义")] Advance
    }
}
