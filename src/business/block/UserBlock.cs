/*
 * Declares the block registered as USER at the NORMAL user level, with no behavior beyond the
 * module pool it inherits.
 */
using cn.fennonex.desktop.fenxiao.service.model.user;


namespace cn.fennonex.desktop.fenxiao.service.business.block
{
    ///<summary>
    ///用户业务块
    ///</summary>
    [BusinessBlock(Name = "USER", UserLevel = UserLevel.NORMAL, Description = "用户业务块")]
    public class UserBlock : BusinessBlock
    {
        public UserBlock()
        {
        }
    }
}
