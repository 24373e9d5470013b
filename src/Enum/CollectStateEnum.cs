/*
 * Byte-sized collection state: Unkonwn is zero, then not started, collecting, complete and error,
 * in that order.
 */
using System.ComponentModel;

namespace Common.ImageQuality.Enum
{
    public enum CollectStateEnum : byte
    {
        [Description("未知")] Unkonwn = 0,
        [Description("未开始")] NoCollect,
        [Description("采集中")] Collecting,
        [Description("采集完成")] Complete,
        [Description("采集异常")] Error
    }
}
