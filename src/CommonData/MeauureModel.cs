namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// 单点返回的信息
    /// </summary>
   public class MeauureModel
    {
        /// <summary>
        /// y值
        /// </summary>
        public float Y_Nit { get; set; }

        /// <summary>
        /// X值
        /// </summary>
        public float X { get; set; }

        /// <summary>
        /// 当前某一值对应的总数据
        /// </summary>
        public string ColorLiveChart { get; set; }
    }
}
