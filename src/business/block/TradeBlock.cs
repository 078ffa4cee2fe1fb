/*
 * Declares the trade business block, registered by attribute under the name TRADE for normal-level
 * users.
 */
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    [BusinessBlock(Name = "TRADE", UserLevel = UserLevel.NORMAL, Description = "交易业务块")]
    public class TradeBlock : BusinessBlock
    {
    }
}
