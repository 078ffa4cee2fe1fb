using System.Collections.Generic;
using FennoNex.Material.DomainModule;

namespace FennoNex.Material.ServiceDataContract.User
{
    /// <summary>查询用户信息请求</summary>
    public class QueryUserInfoRequest : UserSecurityRequest { }

    /// <summary>查询用户信息应答</summary>
    public class QueryUserInfoResponse
    {
        /// <summary>用户信息</summary>
        public UserInfo UserInfo { get; set; }
    }

    /// <summary>修改密码请求</summary>
    public class UpdatePwdRequest : UserSecurityRequest { }

    /// <summary>修改密码应答</summary>
    public class UpdatePwdResponse { }

    /// <summary>发送验证码请求（验证码由服务端生成）</summary>
    public class SendVcodeRequest
    {
        /// <summary>用户名</summary>
        public string UserName { get; set; }
    }

    /// <summary>发送验证码应答</summary>
    public class SendVcodeResponse { }

    /// <summary>凭验证码修改密码请求</summary>
    public class UpdatePwdByVcodeRequest
    {
        /// <summary>用户名</summary>
        public string UserName { get; set; }

        /// <summary>验证码</summary>
        public string Vcode { get; set; }

        /// <summary>新密码</summary>
        public string NewPwd { get; set; }
    }

    /// <summary>修改用户信息请求</summary>
    public class UpdateUserInfoRequest : UserSecurityRequest { }

    /// <summary>修改用户信息应答</summary>
    public class UpdateUserInfoResponse { }

    /// <summary>绑定JYT账户请求</summary>
    public class BindJYTRequest : UserSecurityRequest { }

    /// <summary>绑定淘宝或拍拍请求</summary>
    public class BindTaobaoOrPaipaiRequest : UserSecurityRequest { }

    /// <summary>兑换券使用记录请求</summary>
    public class GetCouponUseListRequest : UserSecurityRequest { }

    /// <summary>兑换券使用记录应答</summary>
    public class GetCouponUseListResponse { }

    /// <summary>版本切换问题列表请求</summary>
    public class GetVersionSwitchQuestionListRequest : UserSecurityRequest { }

    /// <summary>版本切换问题列表应答</summary>
    public class GetVersionSwitchQuestionListResponse
    {
        /// <summary>问题列表</summary>
        public List<VersionSwitchQuestionInfo> VersionSwitchQuestionInfoList { get; set; }
    }

    /// <summary>版本切换问题</summary>
    public class VersionSwitchQuestionInfo
    {
        /// <summary>问题</summary>
        public string Question { get; set; }

        /// <summary>答案</summary>
        public string Answer { get; set; }
    }

    /// <summary>注销请求</summary>
    public class LogoutRequest : UserSecurityRequest { }

    /// <summary>当前版本请求</summary>
    public class GetCurrentVersionRequest { }

    /// <summary>当前版本应答</summary>
    public class GetCurrentVersionResponse { }

    /// <summary>注册请求</summary>
    public class RegisterUserRequest { }

    /// <summary>注册应答</summary>
    public class RegisterUserResponse { }

    /// <summary>激活请求</summary>
    public class ActivatesRequest { }

    /// <summary>购买激活码请求</summary>
    public class BuyActiveCodeRequest : UserSecurityRequest
    {
        /// <summary>类型（1 销售商，2 供应商）</summary>
        public string CodeType { get; set; }

        /// <summary>数量</summary>
        public int Count { get; set; }
    }

    /// <summary>购买激活码应答</summary>
    public class BuyActiveCodeResponse
    {
        /// <summary>所购激活码</summary>
        public List<ActivateInfo> ActivateInfoList { get; set; }
    }

    /// <summary>激活码列表请求</summary>
    public class GetActiveCodeListRequest : UserSecurityRequest { }

    /// <summary>激活码列表应答</summary>
    public class GetActiveCodeListResponse
    {
        /// <summary>激活码列表</summary>
        public List<ActivateInfo> ActivateInfoList { get; set; }
    }

    /// <summary>激活码</summary>
    public class ActivateInfo
    {
        /// <summary>激活码</summary>
        public string ActiveCode { get; set; }

        /// <summary>类型</summary>
        public string CodeType { get; set; }

        /// <summary>状态</summary>
        public string CodeStatus { get; set; }
    }
}
