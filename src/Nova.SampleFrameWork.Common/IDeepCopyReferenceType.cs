namespace Nova.SampleFrameWork.Common
{
    /// <summary>
    /// A reference type that copies its values onto another instance of its type, or into a new one.
    /// </summary>
    public interface IDeepCopyReferenceType<T>
    {
        /// <summary>
        /// Copies this instance's values onto obj; false when obj is null.
        /// </summary>
        bool CopyTo(T obj);

        /// <summary>
        /// A new instance holding this instance's values.
        /// </summary>
        T Clone();
    }
}
