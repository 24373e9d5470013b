/*
 * Byte-sized type with two members, implicit values zero and one.
 */
namespace Common.ImageQuality.Enum
{
    public enum LightGunType : byte
    {
        Unknown,
        CA410
    }
}
