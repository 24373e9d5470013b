/*
 * Three int fields, one data length each for red, green and blue.
 */
namespace Common.ImageQuality.CommonData
{
    public struct TempCompInputConfig
    {
        public int data_len_r;
        public int data_len_g;
        public int data_len_b;
    }
}
