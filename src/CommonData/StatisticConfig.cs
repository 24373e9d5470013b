/*
 * Int settings plus an inline fixed array of 256 ints; reading that array requires unsafe code.
 */
namespace Common.ImageQuality.CommonData
{
    public unsafe struct StatisticConfig
    {
        public int led_width;
        public int led_height;
        public int scale_ratio;
        public int statistical_range_width_bit;
        public int statistical_range_height_bit;

        public fixed int dctc_lut_division[256];
    }
}
