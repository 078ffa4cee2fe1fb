using System;

namespace cn.fennonex.desktop.fenxiao.service.model.user
{
    /// <summary>
    /// 用户权限标志，每个成员是一个独立的位，Context.UserLevel 将它们组合起来
    /// </summary>
    [Flags]
    public enum UserLevel
    {
        /// <summary>
        /// 所有用户（含游客）
        /// </summary>
        NORMAL = 1,
        /// <summary>
        /// 已登录
        /// </summary>
        LOGON = 2,
        /// <summary>
        /// 试用用户
        /// </summary>
        TRIAL = 4,
        /// <summary>
        /// 销售商
        /// </summary>
        SALE = 8,
        /// <summary>
        /// 供应商
        /// </summary>
        SUPPLY = 16,
        /// <summary>
        /// 已绑定淘宝
        /// </summary>
        TAOBAO = 32,
        /// <summary>
        /// 已绑定拍拍
        /// </summary>
        PAIPAI = 64,
        /// <summary>
        /// 金银通
        /// </summary>
        JYT = 128,
        /// <summary>
        /// 已签署软件分销协议
        /// </summary>
        SIGN = 256
    }
}
