using System;
using Common.ImageQuality.CommonData;
using Common.ImageQuality.Enum;

namespace Common.ImageQuality.Interface
{
    /// <summary>
    ///     数据采集接口
    /// </summary>
    public interface ICollectable
    {
        /// <summary>
        /// Item1 reports whether initialisation succeeded; Item2 carries an integer code alongside
        /// it.
        /// </summary>
        Tuple<bool, int> InitCollect(ICollectable collectable, params object[] pars);

        /// <summary>
        ///     配置初始化状态
        /// </summary>
        bool IsInit { set; get; }

        /// <summary>
        ///     采集任务
        /// </summary>
        /// <param name="action"></param>
        /// <param name="isAutoCollect"></param>
        /// <param name="pars"></param>
        void StartCollectAsync(Action<ICollectable, object, string> action, bool isAutoCollect = true,
            params object[] pars);

        /// <summary>
        ///     采集状态
        /// </summary>
        CollectStateEnum CollectState { set; get; }

        /// <summary>
        /// 采集状态
        /// </summary>
        CollectStatus CollectStatus { set; get; }

        /// <summary>
        ///     采集结果
        /// </summary>
        object Result { set; get; }

        /// <summary>
        ///     提示信息
        /// </summary>
        string Message { set; get; }

        /// <summary>
        ///     暂停采集
        /// </summary>
        bool PauseCollect();

        /// <summary>
        ///     继续采集
        /// </summary>
        /// <returns></returns>
        bool ContinuedCollect();

        /// <summary>
        ///     停止采集
        /// </summary>
        /// <returns></returns>
        bool StopCollect();

        /// <summary>
        ///     采集进度
        /// </summary>
        Action<ProcessDataModel> CollectProgress { set; get; }

        /// <summary>
        /// 索引
        /// </summary>
        int Index { set; get; }

        /// <summary>
        /// 流程类型
        /// </summary>
        ProcessType ProcessTypeEnum { set; get; }

        /// <summary>
        /// 采集类型
        /// </summary>
        CollectTypeEnum CollectTypeEnum { set; get; }
    }
}
