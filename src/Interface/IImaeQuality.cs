using System;
using Common.ImageQuality.Enum;

namespace Common.ImageQuality.Interface
{
    /// <summary>
    ///     MCU_Process接口
    /// </summary>
    public interface IImaeQuality
    {
        /// <summary>
        ///     采集状态
        /// </summary>
        bool IsCollect { set; get; }

        /// <summary>
        /// 采集状态
        /// </summary>
        Action<CollectStatus> CollectStatus_Action { set; get; }


        /// <summary>
        ///     采集频率
        /// </summary>
        /// <returns></returns>
        Func<float, bool> CollectHz { set; get; }

        /// <summary>
        ///     设置驱动频率
        /// </summary>
        /// <returns></returns>
        Func<float, bool> SetHz { set; get; }

        /// <summary>
        ///     加载模式数据
        /// </summary>
        /// <returns></returns>
        Func<string, bool> SetModeData { set; get; }

        /// <summary>
        ///     重置配置状态
        /// </summary>
        Action ResetModeConfig { set; get; }

        /// <summary>
        /// 数据采集结果
        /// </summary>
        Action<int, object> CollectResultAction { set; get; }

        /// <summary>
        ///     初始化采集类
        /// </summary>
        /// <returns></returns>
        bool Init();

        /// <summary>
        ///     保存数据
        /// </summary>
        /// <returns></returns>
        bool SaveData();

        /// <summary>
        ///     开始采集
        /// </summary>
        /// <returns></returns>
        void StartCollectFun();

        /// <summary>
        ///     停止采集
        /// </summary>
        /// <returns></returns>
        void StopCollectFun();
    }
}
