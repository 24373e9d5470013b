/*
 * Settings of three double ratios for red, green and blue, then twelve int fields, mostly
 * per-channel coefficients and ratios, then two doubles and one final int.
 */
namespace Common.ImageQuality.CommonData
{
    public struct ThermalCompConfig
    {
        public double thermal_loss_ratio_r;
        public double thermal_loss_ratio_g;
        public double thermal_loss_ratio_b;
        public int lum_color_comp_coef_r;
        public int lum_color_comp_coef_g;
        public int lum_color_comp_coef_b;
        public int lum_loss_ratio;
        public int lum_loss_ratio_by_temp_r;
        public int lum_loss_ratio_by_temp_g;
        public int lum_loss_ratio_by_temp_b;
        public int amb_temp_comp_coef_r;
        public int amb_temp_comp_coef_g;
        public int amb_temp_comp_coef_b;
        public int amb_loss_ratio;
        public int delta_amb_temp;
        /// <summary>
        /// Back to double here, so these two can hold fractional values, unlike the int fields
        /// around them.
        /// </summary>
        public double max_delta_amb_temp;
        public double delta_temp;
        public int delta_temp_para;
    }
}
