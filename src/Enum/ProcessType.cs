/*
 * Byte-sized flow type: Master is zero, Slave is one, both explicit.
 */
using System.ComponentModel;

namespace Common.ImageQuality.Enum
{
    /// <summary>
    ///     采集流程类型
    /// </summary>
    public enum ProcessType : byte
    {
        [Description("主流程")] Master = 0,
        [Description("子流程")] Slave = 1
    }
}
