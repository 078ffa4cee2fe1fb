// Back-end stand-in (stubs/Server): the MireVo user services (registuser, jytuseractive,
// updateinfo, updatepwd, getversionswitchquestionlist, specialticket). Token checks: MireVo.cs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Web;
using cn.fennonex.desktop.fenxiao.service.model.user;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace StubServer
{
    public partial class StubServer
    {
        /// <summary>注册：用户名已存在答 USER_EXISTS，字段不合格答 PARAMETER_ERROR</summary>
        [MireVo("cn.fennonex.api.registuser")]
        private string RegistUser(IDictionary<string, string> form)
        {
            string name = HttpUtility.UrlDecode(Field(form, "username") ?? "");
            UserResponseStatusCode status = UserResponseStatusCode.SUCCESS;
            if (Store.Users.Any(u => u.Name == name))
            {
                status = UserResponseStatusCode.USER_EXISTS;
            }
            else if (Field(form, "password") == null || Field(form, "paypass") == null)
            {
                status = UserResponseStatusCode.PARAMETER_ERROR;
            }
            else
            {
                try
                {
                    Store.AddUser(new User
                    {
                        Name = name,
                        Password = form["password"],
                        PayPass = form["paypass"],
                        TrueName = HttpUtility.UrlDecode(Field(form, "truename") ?? ""),
                        IdCard = Field(form, "idcard"),
                        Mobile = Field(form, "mobile"),
                        Email = Field(form, "email")
                    });
                }
                catch (StubFault)
                {
                    status = UserResponseStatusCode.PARAMETER_ERROR;
                }
            }
            return MireVoXml(new RegistUserResponse { Status = (int)status });
        }

        /// <summary>捷易通激活：用户不存在 USER_NOT_EXIST，支付密码不符 PAYPASS_ERROR</summary>
        [MireVo("cn.fennonex.api.jytuseractive")]
        private string JytUserActive(IDictionary<string, string> form)
        {
            string name = HttpUtility.UrlDecode(Field(form, "username") ?? "");
            User user = Store.Users.FirstOrDefault(u => u.Name == name);
            UserResponseStatusCode status = user == null ? UserResponseStatusCode.USER_NOT_EXIST
                : user.PayPass != Field(form, "paypass") ? UserResponseStatusCode.PAYPASS_ERROR
                : UserResponseStatusCode.SUCCESS;
            if (status == UserResponseStatusCode.SUCCESS)
            {
                user.Active = true;
            }
            return MireVoXml(new JYTUserActiveResponse { Status = (int)status });
        }

        /// <summary>修改用户信息：支付密码须相符；答改后的手机号、邮箱、身份证号、公司</summary>
        [MireVo("cn.fennonex.api.updateinfo")]
        private string UpdateInfo(IDictionary<string, string> form)
        {
            User user = MireVoUser(form);
            UpdateInfoResponse response = new UpdateInfoResponse { Status = (int)UserResponseStatusCode.SUCCESS };
            if (user.PayPass != Field(form, "paypwd"))
            {
                response.Status = (int)UserResponseStatusCode.PAYPASS_ERROR;
            }
            else if (!Store.Fits(Field(form, "mobile"), Store.MobilePattern) || !Store.Fits(Field(form, "email"), Store.EmailPattern)
                || !Store.Fits(Field(form, "idcard"), @"^\d{17}[\dxX]$"))
            {
                response.Status = (int)UserResponseStatusCode.PARAMETER_ERROR;
            }
            else
            {
                user.Mobile = response.Mobile = form["mobile"];
                user.Email = response.Email = form["email"];
                user.IdCard = response.Idcard = form["idcard"];
                user.Company = response.Company = Field(form, "company") ?? user.Company;
            }
            return MireVoXml(response);
        }

        /// <summary>改密码：mtype 1 登录密码、2 支付密码；原密码不符答 PASSWORD_ERROR / PAYPASS_ERROR</summary>
        [MireVo("cn.fennonex.api.updatepwd")]
        private string UpdatePwdMireVo(IDictionary<string, string> form)
        {
            User user = MireVoUser(form);
            string type = Field(form, "mtype");
            UserResponseStatusCode status = UserResponseStatusCode.SUCCESS;
            if ((type != "1" && type != "2") || Field(form, "newpass") == null)
            {
                status = UserResponseStatusCode.PARAMETER_ERROR;
            }
            else if ((type == "1" ? user.Password : user.PayPass) != Field(form, "oldpass"))
            {
                status = type == "1" ? UserResponseStatusCode.PASSWORD_ERROR : UserResponseStatusCode.PAYPASS_ERROR;
            }
            else if (type == "1")
            {
                user.Password = form["newpass"];
            }
            else
            {
                user.PayPass = form["newpass"];
            }
            return MireVoXml(new UpdatePwdResponse { Status = (int)status });
        }

        /// <summary>版本切换问题：有效的，按 sort</summary>
        [MireVo("cn.fennonex.api.getversionswitchquestionlist")]
        private string VersionSwitchQuestions(IDictionary<string, string> form)
        {
            MireVoUser(form);
            var list = Questions().Select(q => new Usr_VersionSwitchQuestionListItem
            {
                Question = HttpUtility.UrlEncode((string)q.Attribute("question")),
                Answer = HttpUtility.UrlEncode((string)q.Attribute("answer")),
                IsValid = (string)q.Attribute("valid"),
                Sort = (string)q.Attribute("sort")
            }).ToList();
            return MireVoXml(new GetVersionSwitchQuestionListResponse
            {
                Status = (int)UserResponseStatusCode.SUCCESS,
                VersionSwitchQuestionList = new ObservableCollection<Usr_VersionSwitchQuestionListItem>(list),
                TotalResults = list.Count
            });
        }

        /// <summary>兑换券：status 1 全部、2 可使用（未使用且未过失效时间），type 1 全部、2 专属（data.xml 标 exclusive），pageno、pagesize（默认20）分页</summary>
        [MireVo("cn.fennonex.api.specialticket")]
        private string SpecialTicket(IDictionary<string, string> form)
        {
            User user = MireVoUser(form);
            int status, type, pageNo, pageSize = 20;
            if (!int.TryParse(Field(form, "status"), out status) || !int.TryParse(Field(form, "type"), out type)
                || (status != 1 && status != 2) || (type != 1 && type != 2) || !int.TryParse(Field(form, "pageno"), out pageNo) || pageNo < 1
                || (Field(form, "pagesize") != null && (!int.TryParse(form["pagesize"], out pageSize) || pageSize < 1)))
            {
                return MireVoStatus("cn.fennonex.api.specialticket", "PARAMETER_ERROR");
            }
            var coupons = Coupons(user).Where(c => (status == 1 || ((int)c.Attribute("status") == 0 && DateTime.Parse((string)c.Attribute("invalidtime"), CultureInfo.InvariantCulture) > DateTime.Now))
                && (type == 1 || (string)c.Attribute("exclusive") == "1")).ToList();
            return MireVoXml(new GetCouponResponse
            {
                Status = (int)UserResponseStatusCode.SUCCESS,
                TotalResults = coupons.Count,
                CouponList = new ObservableCollection<CouponItem>(coupons.Skip((pageNo - 1) * pageSize).Take(pageSize).Select(c => new CouponItem
                {
                    Couponcode = (string)c.Attribute("code"),
                    Couponuser = HttpUtility.UrlEncode(user.Name),
                    Provider = HttpUtility.UrlEncode((string)c.Attribute("provider")),
                    Amount = (string)c.Attribute("amount"),
                    TypeInt = (int)c.Attribute("type"),
                    CstatusInt = (int)c.Attribute("status"),
                    Condition = HttpUtility.UrlEncode((string)c.Attribute("condition")),
                    InvalidtimeString = (string)c.Attribute("invalidtime")
                }))
            });
        }

        /// <summary>带 userid、token 的请求的用户（令牌已由 CheckMireVo 核对）</summary>
        private User MireVoUser(IDictionary<string, string> form)
        {
            return Store.Users.First(u => u.Id == Field(form, "userid"));
        }
    }
}
