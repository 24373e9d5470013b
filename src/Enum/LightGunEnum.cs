/*
 * Device choices with fixed values 0 to 3; Unknown carries a placeholder prompt as its
 * Description.
 */
using System.ComponentModel;

namespace Common.ImageQuality.Enum
{
    public enum LightGunEnum
    {
        [Description("---请选择---")] Unknown = 0,
        [Description("CA-410")] CA410 = 1,
        [Description("EYE2-400")] EYE2400 = 2,
        [Description("CS-150")] CS150 = 3,
    }
}
