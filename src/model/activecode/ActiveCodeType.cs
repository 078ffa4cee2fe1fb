/*
 * Login-code kinds numbered 0 to 2, each tagged with an attribute holding the same number and a
 * label.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.activecode
{
    /// <summary>
    /// 激活码类型
    /// </summary>
    public enum ActiveCodeType
    {
        [ActiveCodeType(0, "未知")]
        UNKNOWN = 0,
        [ActiveCodeType(1, "销售商")]
        SALE = 1,
        [ActiveCodeType(2, "供应商")]
        SUPPLIY = 2
    }
}
