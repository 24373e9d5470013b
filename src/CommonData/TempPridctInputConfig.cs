/*
 * Fourteen 32-bit fields, ten floats followed by four ints, laid out sequentially in declaration
 * order by default.
 */
namespace Common.ImageQuality.CommonData
{
    public struct TempPridctInputConfig
    {
        // 协议是f32类型
        public float temp_heat_balance_base;

        // 协议是f32类型
        public float amb_temp_heat_balance_base;

        // 协议是f32类型
        public float temp_heat_balance_r;

        // 协议是f32类型
        public float temp_heat_balance_g;

        // 协议是f32类型
        public float temp_heat_balance_b;

        // 协议是f32类型
        public float temp_heat_balance_w;

        // 协议是f32类型
        public float amb_temp_heat_balance_r;

        // 协议是f32类型
        public float amb_temp_heat_balance_g;

        // 协议是f32类型
        public float amb_temp_heat_balance_b;

        // 协议是f32类型
        public float amb_temp_heat_balance_w;
        /// <summary>
        /// Fields from here on are ints, not floats, so they hold only whole numbers.
        /// </summary>
        public int amb_temp_en;
        public int temp_change_rate_submode;
        public int temp_samp_mode;
        public int temp_data_len;
    }
}
