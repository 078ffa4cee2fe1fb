// Back-end stand-in (stubs/Server): the users of the stand-in back end, their tokens and the
// verification codes it "sends" (its stand-in for SMS).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using FennoNex.Common.Util;
using FennoNex.Material.ServiceDataContract;

namespace StubServer
{
    /// <summary>
    /// 用户：Password、PayPass 为请求所发的形式（见 Store.PasswordOf），Token 为当前令牌
    /// </summary>
    public class User
    {
        public string Id;
        public string Name;
        public string Password;
        public string PayPass;
        public int Level;
        public string Token;
        public string TrueName;
        public string IdCard;
        public string Mobile;
        public string Email;
        public string Company;
        /// <summary>联系方式，"名称|号码"</summary>
        public string Contact = "";
        public string TaobaoName = "";
        public string PaipaiName = "";
        public int Jytuserid;
        /// <summary>捷易通已激活</summary>
        public bool Active;
    }

    public partial class Store
    {
        private List<User> users;

        /// <summary>用户（首次读取时载入 data.xml 的 Users 区，password、paypass 为明文，contact 为“名称|号码”）</summary>
        public List<User> Users
        {
            get
            {
                if (users == null)
                {
                    users = Data.Root.Elements("Users").Elements("User").Select(u => new User
                    {
                        Id = (string)u.Attribute("id"),
                        Name = (string)u.Attribute("name"),
                        Password = PasswordOf((string)u.Attribute("password")),
                        PayPass = PasswordOf((string)u.Attribute("paypass")),
                        Level = (int)u.Attribute("level"),
                        Mobile = (string)u.Attribute("mobile"),
                        TrueName = (string)u.Attribute("truename"),
                        Contact = (string)u.Attribute("contact")
                    }).ToList();
                }
                return users;
            }
        }

        /// <summary>发出的验证码：用户名 → 最近一次的验证码（短信替身，测试从这里读）</summary>
        public readonly Dictionary<string, string> Vcodes = new Dictionary<string, string>();

        private readonly Random random = new Random();

        /// <summary>
        /// 明文密码在请求中的形式：UTF-8 MD5 大写十六进制的第8位起16位
        /// </summary>
        public static string PasswordOf(string plain)
        {
            return MD5Util.GetMD5(plain, "UTF-8").Substring(8, 16);
        }

        /// <summary>
        /// 发新令牌，旧令牌随即失效
        /// </summary>
        public string NewToken(User user)
        {
            user.Token = Guid.NewGuid().ToString("N");
            return user.Token;
        }

        /// <summary>
        /// 名为 name 的用户，没有时 StubFault
        /// </summary>
        public User UserNamed(string name)
        {
            User user = Users.FirstOrDefault(u => u.Name == name);
            if (user == null)
            {
                throw new StubFault("用户不存在");
            }
            return user;
        }

        /// <summary>
        /// 请求的 UserName、Token 是当前登录会话时为该用户，否则 StubFault
        /// </summary>
        public User UserOf(UserSecurityRequest request)
        {
            User user = UserNamed(request.UserName);
            if (user.Token == null || user.Token != request.Token)
            {
                throw new StubFault("令牌已失效，请重新登录");
            }
            return user;
        }

        /// <summary>
        /// 加新用户（试用级别）。用户名已存在或字段不合格时 StubFault
        /// </summary>
        public User AddUser(User user)
        {
            if (Users.Any(u => u.Name == user.Name))
            {
                throw new StubFault("用户名已存在");
            }
            string bad = !Fits(user.Name, @"^.{2,20}$") ? "username"
                : !Fits(user.TrueName, @"^.{2,8}$") ? "truename"
                : !Fits(user.IdCard, @"^\d{17}[\dxX]$") ? "idcard"
                : !Fits(user.Mobile, MobilePattern) ? "mobile"
                : !Fits(user.Email, EmailPattern) ? "email" : null;
            if (bad != null)
            {
                throw new StubFault("参数错误:" + bad);
            }
            user.Id = (Users.Max(u => int.Parse(u.Id)) + 1).ToString();
            user.Level = 1;
            Users.Add(user);
            return user;
        }

        /// <summary>
        /// 给用户发6位验证码，记入 Vcodes
        /// </summary>
        public string SendVcode(User user)
        {
            Vcodes[user.Name] = random.Next(1000000).ToString("D6");
            return Vcodes[user.Name];
        }

        /// <summary>手机号、邮箱的格式</summary>
        public const string MobilePattern = @"^\d{11}$", EmailPattern = @"^[^@\s]+@[^@\s]+\.[a-z]+$";

        /// <summary>value 非 null 且符合 pattern</summary>
        public static bool Fits(string value, string pattern)
        {
            return value != null && Regex.IsMatch(value, pattern);
        }
    }
}
