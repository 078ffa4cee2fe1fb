/*
 * Holds the session state of the signed-in user: user info, token, numeric level code, id and
 * name. From these it derives permission flags and a greeting text. Properties can be read
 * anywhere, but only code in the same assembly can set them or call the internal constructor.
 * UserLevel is computed again on every read from the token, the level code and the accounts bound
 * on User. UserTypeString builds on that result, so both always reflect the current field values.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.model.user;
using FennoNex.Material.DomainModule;


namespace cn.fennonex.desktop.fenxiao.service.model
{
    /// <summary>
    /// 上下文对象定义
    /// </summary>
    public class Context
    {
        #region 字段

        // 用户信息
        private UserInfo _userInfo;
        // 令牌
        private string _token;
        // 用户等级
        private int _userLevelInt = 0;
        // 用户编号
        private string _userId;
        // 用户名
        private string _userName;

        #endregion

        #region 属性

        /// <summary>
        /// 用户信息
        /// </summary>
        public UserInfo User
        {
            get { return _userInfo; }
            internal set { _userInfo = value; }
        }


        /// <summary>
        /// 令牌
        /// </summary>
        public string Token
        {
            get { return _token; }
            // UserLevel treats a null or empty token as not logged on.
            internal set { _token = value; }
        }

        /// <summary>
        /// 用户等级
        /// </summary>
        public int UserLevelInt
        {
            get { return _userLevelInt; }
            // Raw level code. UserLevel maps 1, 2 and 3 to TRIAL, SALE and SUPPLY, and any other
            // value, including the default 0, adds no user-type flag.
            internal set { _userLevelInt = value; }
        }

        /// <summary>
        /// 用户编号
        /// </summary>
        public string UserId
        {
            get { return _userId; }
            internal set { _userId = value; }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return _userName; }
            internal set { _userName = value; }
        }

        /// <summary>
        /// 获取用户权限
        /// </summary>
        public UserLevel UserLevel
        {
            get
            {
                // UserLevel is combined as bit flags. The result starts at NORMAL and each check
                // ORs one flag in, and UserTypeString tests whether each flag is present.
                UserLevel level = cn.fennonex.desktop.fenxiao.service.model.user.UserLevel.NORMAL;

                // 登录
                if (!string.IsNullOrEmpty(this.Token))
                    level |= cn.fennonex.desktop.fenxiao.service.model.user.UserLevel.LOGON;

                // 用户种类和绑定信息
                switch (this.UserLevelInt)
                {
                    case 1:
                        level |= cn.fennonex.desktop.fenxiao.service.model.user.UserLevel.TRIAL;
                        break;
                    case 2:
                        level |= cn.fennonex.desktop.fenxiao.service.model.user.UserLevel.SALE;
                        break;
                    case 3:
                        level |= cn.fennonex.desktop.fenxiao.service.model.user.UserLevel.SUPPLY;
                        break;
                }
                // 绑定信息
                if (this.User != null)
                {
                    // Bound account names are compared with the empty string, so TAOBAO and PAIPAI
                    // are added for any name that is not empty.
                    if (!this.User.TaobaoName.Equals(string.Empty))
                    {
                        level |= cn.fennonex.desktop.fenxiao.service.model.user.UserLevel.TAOBAO;
                    }
                    if (!this.User.PaipaiName.Equals(string.Empty))
                    {
                        level |= cn.fennonex.desktop.fenxiao.service.model.user.UserLevel.PAIPAI;
                    }
                    // JYT is added when Jytuserid equals 0 or when its text form is empty.
                    if (string.IsNullOrEmpty(this.User.Jytuserid.ToString()) || this.User.Jytuserid == 0)
                    {
                        level |= cn.fennonex.desktop.fenxiao.service.model.user.UserLevel.JYT;
                    }
                    // 签名
                    if (this.User.Issign == 1)
                        level |= cn.fennonex.desktop.fenxiao.service.model.user.UserLevel.SIGN;
                }

                // Example: Token "abc", UserLevelInt 2, and a User with TaobaoName "shop", an
                // empty PaipaiName, Jytuserid 7 and Issign 1 give NORMAL | LOGON | SALE | TAOBAO |
                // SIGN.
                return level;
            }
        }

        /// <summary>
        /// 获取用户类型字符串
        /// </summary>
        public string UserTypeString
        {
            // Checks run from SUPPLY to SALE to TRIAL, and the first flag present picks the text.
            // Each test reads UserLevel, which recomputes all the flags.
            get
            {

                // 显示用户类型
                if ((this.UserLevel & UserLevel.SUPPLY) != 0) // 供应商
                {
                    return @"供应商感谢您使用示例网商通，如果在使用过程中存在任何问题，欢迎通过示例网客服热线400-000-0000进行意见反馈，我们会根据您的意见不断完善软件功能，提供更好的服务";
                }
                else if ((this.UserLevel & UserLevel.SALE) != 0) // 销售商
                {
                    return @"销售商感谢您使用示例网商通，如果在使用过程中存在任何问题，欢迎通过示例网客服热线400-000-0000进行意见反馈，我们会根据您的意见不断完善软件功能，提供更好的服务";
                }
                else if ((this.UserLevel & UserLevel.TRIAL) != 0) // 试用用户
                {
                    return @"试用用户感谢您使用示例网商通，如果在使用过程中存在任何问题，欢迎通过示例网客服热线400-000-0000进行意见反馈，我们会根据您的意见不断完善软件功能，提供更好的服务";
                }
                else // 未登录用户
                {
                    // Reached when no user-type flag is set, so a logged-on user whose
                    // UserLevelInt is outside 1 to 3 also gets this guest text.
                    return @"游客,登陆后才可以使用商通的所有功能";
                }
            }
        }

        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        internal Context()
        {

        }

        #endregion
    }
}
