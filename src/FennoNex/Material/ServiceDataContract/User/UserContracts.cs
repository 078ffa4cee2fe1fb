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
    public class UpdatePwdRequest : UserSecurityRequest
    {
        /// <summary>原密码</summary>
        public string OldPwd { get; set; }

        /// <summary>新密码</summary>
        public string NewPwd { get; set; }
    }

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
    public class UpdateUserInfoRequest : UserSecurityRequest
    {
        /// <summary>手机号</summary>
        public string Mobile { get; set; }

        /// <summary>邮箱</summary>
        public string Email { get; set; }

        /// <summary>公司名称</summary>
        public string Company { get; set; }
    }

    /// <summary>修改用户信息应答</summary>
    public class UpdateUserInfoResponse
    {
        /// <summary>手机号</summary>
        public string Mobile { get; set; }

        /// <summary>邮箱</summary>
        public string Email { get; set; }

        /// <summary>公司名称</summary>
        public string Company { get; set; }
    }

    /// <summary>绑定JYT账户请求</summary>
    public class BindJYTRequest : UserSecurityRequest
    {
        /// <summary>JYT用户编号</summary>
        public int Jytuserid { get; set; }
    }

    /// <summary>绑定淘宝或拍拍请求</summary>
    public class BindTaobaoOrPaipaiRequest : UserSecurityRequest
    {
        /// <summary>淘宝用户名</summary>
        public string TaobaoName { get; set; }

        /// <summary>拍拍用户名</summary>
        public string PaipaiName { get; set; }
    }

    /// <summary>兑换券使用记录请求</summary>
    public class GetCouponUseListRequest : UserSecurityRequest { }

    /// <summary>兑换券使用记录应答</summary>
    public class GetCouponUseListResponse
    {
        /// <summary>已使用的兑换券</summary>
        public List<CouponUseInfo> CouponUseInfoList { get; set; }
    }

    /// <summary>兑换券使用记录</summary>
    public class CouponUseInfo
    {
        /// <summary>券号</summary>
        public string CouponCode { get; set; }

        /// <summary>金额</summary>
        public string Amount { get; set; }

        /// <summary>使用时间</summary>
        public string UseTime { get; set; }
    }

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
    public class GetCurrentVersionResponse
    {
        /// <summary>版本号</summary>
        public string Version { get; set; }

        /// <summary>下载地址</summary>
        public string Download { get; set; }
    }

    /// <summary>注册请求</summary>
    public class RegisterUserRequest
    {
        /// <summary>用户名</summary>
        public string UserName { get; set; }

        /// <summary>登录密码</summary>
        public string PassWord { get; set; }

        /// <summary>真实姓名</summary>
        public string TrueName { get; set; }

        /// <summary>身份证号</summary>
        public string IdCard { get; set; }

        /// <summary>手机号</summary>
        public string Mobile { get; set; }

        /// <summary>邮箱</summary>
        public string Email { get; set; }

        /// <summary>支付密码</summary>
        public string PayPass { get; set; }
    }

    /// <summary>注册应答</summary>
    public class RegisterUserResponse
    {
        /// <summary>用户编号</summary>
        public int UserID { get; set; }
    }

    /// <summary>激活请求</summary>
    public class ActivatesRequest
    {
        /// <summary>用户名</summary>
        public string UserName { get; set; }

        /// <summary>支付密码</summary>
        public string PayPass { get; set; }
    }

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
