// Back-end stand-in (stubs/Server): the MireVo HTTP API that MireVoRequest.Execute posts to:
// the sign and token checks, the answers, and its services.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using cn.fennonex.desktop.fenxiao.service.protocol.response.user;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using FennoNex.Common.Util;

namespace StubServer
{
    public partial class StubServer
    {
        /// <summary>
        /// 服务全名 → 服务库中带 [MireVoRequest] 的请求类（其基类参数为响应类与状态码枚举）
        /// </summary>
        private static readonly Dictionary<string, Type> MireVoRequests = typeof(MireVoRequestAttribute).Assembly.GetTypes()
            .Where(t => t.BaseType != null && t.BaseType.IsGenericType && t.BaseType.GetGenericTypeDefinition() == typeof(MireVoRequest<,>))
            .ToDictionary(t => ((MireVoRequestAttribute)t.GetCustomAttributes(typeof(MireVoRequestAttribute), false)[0]).FullName);

        private string mireVoKey;

        /// <summary>MireVo 签名密钥（设置 MIREVO_KEY，与调用方 IConfigUtils.GETKEY 相同）</summary>
        public string MireVoKey
        {
            get { return mireVoKey ?? (mireVoKey = ConfigurationManager.AppSettings["MIREVO_KEY"] ?? "YOUR_MIREVO_KEY"); }
            set { mireVoKey = value; }
        }

        /// <summary>
        /// 签名不符答 SIGN_ERROR；带 token 的请求，token 不是 userid 用户的当前令牌答 TOKEN_EXPIRED
        /// </summary>
        partial void CheckMireVo(string service, IDictionary<string, string> form, ref string refusal)
        {
            string token = Field(form, "token");
            if (Field(form, "sign") != MireVoSign(form))
            {
                refusal = MireVoStatus(service, "SIGN_ERROR");
            }
            else if (token != null && !Store.Users.Any(u => u.Id == Field(form, "userid") && u.Token == token))
            {
                refusal = MireVoStatus(service, "TOKEN_EXPIRED");
            }
        }

        /// <summary>
        /// 与 MireVoWebUtils.DoPost 相同的签名：键排序，去掉空值与 sign、signtype，
        /// k=v 以 &amp; 连接后接密钥，UTF-8 MD5 小写
        /// </summary>
        private string MireVoSign(IDictionary<string, string> form)
        {
            string text = string.Join("&", form.Keys.OrderBy(k => k)
                .Where(k => !string.IsNullOrEmpty(form[k]) && k != "sign" && k != "signtype")
                .Select(k => k + "=" + form[k]));
            return MD5Util.GetMD5(text + MireVoKey, "UTF-8").ToLower();
        }

        /// <summary>
        /// 表单值，没有时为 null
        /// </summary>
        private static string Field(IDictionary<string, string> form, string key)
        {
            string value;
            return form.TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// 只有状态码的应答：服务的响应类，状态为其状态码枚举中名为 code 的成员
        /// </summary>
        private static string MireVoStatus(string service, string code)
        {
            Type[] types = MireVoRequests[service].BaseType.GetGenericArguments();
            object response = Activator.CreateInstance(types[0]);
            types[0].GetProperty("Status").SetValue(response, (int)Enum.Parse(types[1], code), null);
            return MireVoXml(response);
        }

        /// <summary>
        /// 应答XML：响应类的 XmlSerializer 序列化（即 MireVoXmlParser 读的形状），无XML声明
        /// </summary>
        private static string MireVoXml(object response)
        {
            StringWriter text = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                new XmlSerializer(response.GetType()).Serialize(writer, response);
            }
            return text.ToString();
        }

        /// <summary>
        /// 用户登录：username（UrlEncode）、password（见 Store.PasswordOf）、version；成功发新令牌
        /// </summary>
        [MireVo("cn.fennonex.api.userlogon")]
        private string UserLogon(IDictionary<string, string> form)
        {
            UserLogonResponse response = new UserLogonResponse();
            string name = Field(form, "username");
            User user = Store.Users.FirstOrDefault(u => name != null && u.Name == HttpUtility.UrlDecode(name));
            if (name == null || Field(form, "password") == null || Field(form, "version") == null)
            {
                response.Status = (int)UserResponseStatusCode.PARAMETER_ERROR;
            }
            else if (user == null)
            {
                response.Status = (int)UserResponseStatusCode.USER_NOT_EXIST;
            }
            else if (user.Password != form["password"])
            {
                response.Status = (int)UserResponseStatusCode.PASSWORD_ERROR;
            }
            else
            {
                response.Status = (int)UserResponseStatusCode.SUCCESS;
                response.UserId = user.Id;
                response.UserLevel = user.Level;
                response.Token = Store.NewToken(user);
            }
            return MireVoXml(response);
        }
    }
}
