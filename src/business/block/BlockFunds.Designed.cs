using cn.fennonex.desktop.fenxiao.service.business.module;
using cn.fennonex.desktop.fenxiao.service.model.user;

namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    /// <summary>
    /// 资金业务块。
    /// </summary>
    [BusinessBlock(Name = "FUNDS", UserLevel = cn.fennonex.desktop.fenxiao.service.model.user.UserLevel.LOGON, Description = "资金业务块")]
    public class FundsBlock : BusinessBlock
    {
    }
}
