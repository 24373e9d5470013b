/*
 * Integer model parameters: per-channel values, a base, and an inline four-int rate array that
 * needs unsafe access.
 */
namespace Common.ImageQuality.CommonData
{
    public unsafe struct TempPredictModelPara
    {
        public int heat_balance_para_r;
        public int heat_balance_para_g;
        public int heat_balance_para_b;
        public int heat_balance_temp_base;

        public fixed int temp_change_rate[4];

        public int temp_change_rate_poit;
        public int temp_change_rate_bitbase;
    }
}
