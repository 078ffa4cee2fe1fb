/*
 * Login-code states; each member carries an attribute with the same number and a label, UNKNOWN
 * being -1.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.activecode
{
    /// <summary>
    /// 激活码状态
    /// </summary>
    public enum ActiveCodeStatus
    {
        [ActiveCodeStatus(-1, "未知")]
        UNKNOWN = -1,
        [ActiveCodeStatus(0, "未使用")]
        FRESH = 0,
        [ActiveCodeStatus(1, "已使用")]
        USED = 1
    }
}
