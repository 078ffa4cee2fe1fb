namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    /// <summary>
    /// 软件业务块
    /// </summary>
    [BusinessBlock(
        Name = "SOFT", UserLevel = model.user.UserLevel.LOGON, Description = "软件业务块"
        )]
    public class SoftBlock : BusinessBlock
    {
    }
}
