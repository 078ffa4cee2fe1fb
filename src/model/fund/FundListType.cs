/*
 * Fund-detail entry kinds numbered 1 to 4, each tagged with the same number and a label; no member
 * is 0.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.fund
{
    /// <summary>
    /// 资金明细类型
    /// </summary>
    public enum FundListType
    {
        [FundListType(1, "充值")]
        PAYIN = 1,
        [FundListType(2, "付款")]
        PAYMENT = 2,
        [FundListType(3, "退款")]
        REFUND = 3,
        [FundListType(4, "转账")]
        TRANSFER = 4
    }
}
