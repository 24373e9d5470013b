/*
 * Int coefficients for red, green and blue plus one bit-base value.
 */
namespace Common.ImageQuality.CommonData
{
    public struct TempCompPara
    {
        public int temp_comp_coef_r;
        public int temp_comp_coef_g;
        public int temp_comp_coef_b;
        public int temp_comp_coef_bitbase;
    }
}
