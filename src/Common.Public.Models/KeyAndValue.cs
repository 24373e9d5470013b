using System;

namespace Common.Public.Models
{
    /// <summary>
    /// One item of a drop-down list: the key shown and the value it stands for.
    /// </summary>
    [Serializable]
    public class KeyAndValue
    {
        /// <summary>
        /// 键
        /// </summary>
        public string Key { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }
    }
}
