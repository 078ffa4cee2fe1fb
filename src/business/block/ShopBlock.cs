/*
 * Declares the "SHOP" business block, which has no members of its own; modules such as TOPTemp_Add
 * attach to it through BlockType.
 */
#region Using References

using cn.fennonex.desktop.fenxiao.service.model.user;

#endregion

namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    [BusinessBlockAttribute(Name = "SHOP",
        UserLevel = UserLevel.LOGON,
        Description = "商品业务块")]
    public class ShopBlock : BusinessBlock
    {
    }
}
