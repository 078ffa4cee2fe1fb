// Back-end stand-in (stubs/Server): the users of the stand-in back end and their tokens.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FennoNex.Common.Util;

namespace StubServer
{
    /// <summary>
    /// 用户：Password 为请求所发的形式（见 Store.PasswordOf），Token 为当前令牌
    /// </summary>
    public class User
    {
        public string Id;
        public string Name;
        public string Password;
        public int Level;
        public string Token;
    }

    public partial class Store
    {
        private List<User> users;

        /// <summary>用户（首次读取时载入 data.xml 的 Users 区，password 为明文）</summary>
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
                        Level = (int)u.Attribute("level")
                    }).ToList();
                }
                return users;
            }
        }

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
    }
}
