/*
 * Byte-sized LED color; Unknown is zero and has no Description, and the rest count up from one.
 */
using System.ComponentModel;

namespace Common.ImageQuality.Enum
{
    public enum LEDColorType : byte
    {
        Unknown = 0,
        [Description("Red")] Red,
        [Description("Green")] Green,
        [Description("Blue")] Blue,
        [Description("White")] White,
        [Description("Balck")] Balck,
    }
}
