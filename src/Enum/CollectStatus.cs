/*
 * Byte-sized run status; Runing is zero, so it is the default value.
 */
using System.ComponentModel;

namespace Common.ImageQuality.Enum
{
    public enum CollectStatus : byte
    {
        [Description("进行中")] Runing,
        [Description("暂停")] Paused,
        [Description("继续")] Continue,
        [Description("停止")] Stoped
    }
}
