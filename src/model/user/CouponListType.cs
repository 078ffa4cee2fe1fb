/*
 * Lists the two ways a coupon can be obtained, each tagged with its number and label.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.user
{
    /// <summary>
    /// 卡券获取方式
    /// </summary>
    public enum CouponListType
    {
        [CouponListType(1, "通用")]
        COMMON = 1,
        [CouponListType(2, "专属")]
        SPECIAL = 2
    }
}
