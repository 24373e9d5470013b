/*
 * Serializable record carrying a collection type, a progress message, a collected value typed as
 * object and a progress number.
 */
using System;
using Common.ImageQuality.Enum;

namespace Common.ImageQuality.CommonData
{
    [Serializable]
    public class ProcessDataModel
    {
        public ProcessDataModel()
        {
            // Starts at -1, not 0, so a new record differs from one reporting zero progress.
            ProcessValue = -1;
        }

        /// <summary>
        /// 项目类型
        /// </summary>
        public CollectTypeEnum CollectTypeEnum { set; get; }

        /// <summary>
        /// 进度显示内容
        /// </summary>
        public string ProcessMsg { set; get; }

        /// <summary>
        /// 采集数据
        /// </summary>
        public object Value { set; get; }

        /// <summary>
        /// 采集进度值
        /// </summary>
        public int ProcessValue { set; get; }
    }
}
