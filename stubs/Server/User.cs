// Back-end stand-in (stubs/Server): the SOAP user services (register, version, verification
// codes, activation, user info, passwords, bindings, coupons, questions, logout).
using System;
using System.Linq;
using System.Xml.Linq;
using FennoNex.Material.DomainModule;
using FennoNex.Material.ServiceDataContract.User;

namespace StubServer
{
    public partial class StubServer
    {
        /// <summary>注册：明文密码 6 到 16 位，其余字段见 Store.AddUser</summary>
        [Soap("Register")]
        private object Register(object body)
        {
            RegisterUserRequest r = (RegisterUserRequest)body;
            CheckPassword(r.PassWord);
            CheckPassword(r.PayPass);
            User user = Store.AddUser(new User
            {
                Name = r.UserName,
                Password = Store.PasswordOf(r.PassWord),
                PayPass = Store.PasswordOf(r.PayPass),
                TrueName = r.TrueName,
                IdCard = r.IdCard,
                Mobile = r.Mobile,
                Email = r.Email
            });
            return new RegisterUserResponse { UserID = int.Parse(user.Id) };
        }

        /// <summary>当前版本：Versions 区版本号最高者</summary>
        [Soap("GetCurrentVersion")]
        private object GetCurrentVersion(object body)
        {
            XElement v = Store.Data.Root.Elements("Versions").Elements("Version")
                .OrderByDescending(e => new Version((string)e.Attribute("number"))).First();
            return new GetCurrentVersionResponse { Version = (string)v.Attribute("number"), Download = (string)v.Attribute("download") };
        }

        /// <summary>发验证码给已注册用户（记入 Store.Vcodes）</summary>
        [Soap("SendVcode")]
        private object SendVcode(object body)
        {
            Store.SendVcode(Store.UserNamed(((SendVcodeRequest)body).UserName));
            return new SendVcodeResponse();
        }

        /// <summary>凭验证码改登录密码；验证码用一次即失效</summary>
        [Soap("UpdatePwdByVcode")]
        private object UpdatePwdByVcode(object body)
        {
            UpdatePwdByVcodeRequest r = (UpdatePwdByVcodeRequest)body;
            User user = Store.UserNamed(r.UserName);
            string code;
            if (r.Vcode == null || !Store.Vcodes.TryGetValue(user.Name, out code) || code != r.Vcode)
            {
                throw new StubFault("验证码错误");
            }
            CheckPassword(r.NewPwd);
            Store.Vcodes.Remove(user.Name);
            user.Password = Store.PasswordOf(r.NewPwd);
            return null;
        }

        /// <summary>捷易通激活：支付密码相符时激活</summary>
        [Soap("Activates")]
        private object Activates(object body)
        {
            ActivatesRequest r = (ActivatesRequest)body;
            User user = Store.UserNamed(r.UserName);
            if (r.PayPass == null || user.PayPass != Store.PasswordOf(r.PayPass))
            {
                throw new StubFault("支付密码错误");
            }
            user.Active = true;
            return null;
        }

        /// <summary>
        /// 用户信息。令牌不是当前令牌（会话已被新登录取代或已注销）时只答用户名、不带令牌，调用方据此注销
        /// </summary>
        [Soap("QueryUserInfo")]
        private object QueryUserInfo(object body)
        {
            QueryUserInfoRequest r = (QueryUserInfoRequest)body;
            User user = Store.UserNamed(r.UserName);
            if (user.Token == null || user.Token != r.Token)
            {
                return new QueryUserInfoResponse { UserInfo = new UserInfo { UserName = user.Name } };
            }
            return new QueryUserInfoResponse
            {
                UserInfo = new UserInfo
                {
                    UserID = int.Parse(user.Id),
                    UserName = user.Name,
                    UserLevel = user.Level,
                    Token = user.Token,
                    TaobaoName = user.TaobaoName,
                    PaipaiName = user.PaipaiName,
                    Jytuserid = user.Jytuserid,
                    Issign = Store.Signed.Contains(user.Name) ? 1 : 0
                }
            };
        }

        /// <summary>改登录密码：原密码须相符</summary>
        [Soap("UpdatePwd")]
        private object UpdatePwd(object body)
        {
            UpdatePwdRequest r = (UpdatePwdRequest)body;
            User user = Store.UserOf(r);
            if (r.OldPwd == null || user.Password != Store.PasswordOf(r.OldPwd))
            {
                throw new StubFault("原密码错误");
            }
            CheckPassword(r.NewPwd);
            user.Password = Store.PasswordOf(r.NewPwd);
            return new UpdatePwdResponse();
        }

        /// <summary>改手机号、邮箱、公司（null 的不改），答改后的值</summary>
        [Soap("UpdateUserInfo")]
        private object UpdateUserInfo(object body)
        {
            UpdateUserInfoRequest r = (UpdateUserInfoRequest)body;
            User user = Store.UserOf(r);
            if ((r.Mobile != null && !Store.Fits(r.Mobile, Store.MobilePattern)) || (r.Email != null && !Store.Fits(r.Email, Store.EmailPattern)))
            {
                throw new StubFault("参数错误");
            }
            user.Mobile = r.Mobile ?? user.Mobile;
            user.Email = r.Email ?? user.Email;
            user.Company = r.Company ?? user.Company;
            return new UpdateUserInfoResponse { Mobile = user.Mobile, Email = user.Email, Company = user.Company };
        }

        /// <summary>绑定（修改）淘宝、拍拍用户名（null 的不改）</summary>
        [Soap("BindTaobaoOrPaipai")]
        private object BindTaobaoOrPaipai(object body)
        {
            BindTaobaoOrPaipaiRequest r = (BindTaobaoOrPaipaiRequest)body;
            User user = Store.UserOf(r);
            if (r.TaobaoName == null && r.PaipaiName == null)
            {
                throw new StubFault("参数错误");
            }
            user.TaobaoName = r.TaobaoName ?? user.TaobaoName;
            user.PaipaiName = r.PaipaiName ?? user.PaipaiName;
            return null;
        }

        /// <summary>绑定捷易通账户：编号须为正且未被他人绑定</summary>
        [Soap("BindJYT")]
        private object BindJYT(object body)
        {
            BindJYTRequest r = (BindJYTRequest)body;
            User user = Store.UserOf(r);
            if (r.Jytuserid <= 0 || Store.Users.Any(u => u != user && u.Jytuserid == r.Jytuserid))
            {
                throw new StubFault("捷易通账户无效或已被绑定");
            }
            user.Jytuserid = r.Jytuserid;
            return null;
        }

        /// <summary>兑换券使用记录：本用户已使用（status=1）的券</summary>
        [Soap("GetCouponUseList")]
        private object GetCouponUseList(object body)
        {
            User user = Store.UserOf((GetCouponUseListRequest)body);
            return new GetCouponUseListResponse
            {
                CouponUseInfoList = Coupons(user).Where(c => (int)c.Attribute("status") == 1).Select(c => new CouponUseInfo
                {
                    CouponCode = (string)c.Attribute("code"),
                    Amount = (string)c.Attribute("amount"),
                    UseTime = (string)c.Attribute("usetime")
                }).ToList()
            };
        }

        /// <summary>版本切换问题：有效的，按 sort</summary>
        [Soap("GetVersionSwitchQuestionList")]
        private object GetVersionSwitchQuestionList(object body)
        {
            Store.UserOf((GetVersionSwitchQuestionListRequest)body);
            return new GetVersionSwitchQuestionListResponse
            {
                VersionSwitchQuestionInfoList = Questions().Select(q => new VersionSwitchQuestionInfo
                {
                    Question = (string)q.Attribute("question"),
                    Answer = (string)q.Attribute("answer")
                }).ToList()
            };
        }

        /// <summary>注销：令牌为当前令牌时作废它；已不是当前令牌的会话已结束，不动新会话</summary>
        [Soap("Logout")]
        private object Logout(object body)
        {
            LogoutRequest r = (LogoutRequest)body;
            User user = Store.UserNamed(r.UserName);
            if (r.Token != null && user.Token == r.Token)
            {
                user.Token = null;
            }
            return null;
        }

        /// <summary>用户的兑换券（Coupons 区）</summary>
        private System.Collections.Generic.IEnumerable<XElement> Coupons(User user)
        {
            return Store.Data.Root.Elements("Coupons").Elements("Coupon").Where(c => (string)c.Attribute("user") == user.Name);
        }

        /// <summary>有效的版本切换问题（Questions 区），按 sort</summary>
        private System.Collections.Generic.IEnumerable<XElement> Questions()
        {
            return Store.Data.Root.Elements("Questions").Elements("Question")
                .Where(q => (string)q.Attribute("valid") == "1").OrderBy(q => (int)q.Attribute("sort"));
        }

        /// <summary>明文密码须 6 到 16 位</summary>
        private static void CheckPassword(string plain)
        {
            if (plain == null || plain.Length < 6 || plain.Length > 16)
            {
                throw new StubFault("参数错误:password");
            }
        }
    }
}
