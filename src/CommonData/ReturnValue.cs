/*
 * Result codes: zero means success, -1 general failure, positives specific failures.
 */
namespace Common.ImageQuality.CommonData
{
    public enum ReturnValue
    {
        m_OK = 0,
        m_Failed = -1,
        m_Failed_Size = 1,
        m_Failed_inputpara = 2,
        m_Failed_FileOpen = 3,
        m_Failed_memory = 4
    }
}
