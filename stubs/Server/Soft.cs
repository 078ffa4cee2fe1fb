// Back-end stand-in (stubs/Server): the SOFT services: notices, signing the agreement, activation codes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Web;
using System.Xml.Linq;
using cn.fennonex.desktop.fenxiao.service.model.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.response.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using FennoNex.Material.ServiceDataContract.User;

namespace StubServer
{
    public partial class StubServer
    {
        /// <summary>
        /// MireVo 请求的用户（令牌已由 CheckMireVo 校验）；缺 token 或 userid 不存在时为 null
        /// </summary>
        private User SoftUserOf(IDictionary<string, string> form)
        {
            return Field(form, "token") == null ? null : Store.Users.FirstOrDefault(u => u.Id == Field(form, "userid"));
        }

        /// <summary>
        /// 公告：data.xml 的 Notices 区，新的在前，标题与内容 UrlEncode
        /// </summary>
        [MireVo("cn.fennonex.api.notice")]
        private string SoftNotice(IDictionary<string, string> form)
        {
            if (SoftUserOf(form) == null)
            {
                return MireVoStatus("cn.fennonex.api.notice", "PARAMETER_ERROR");
            }
            return MireVoXml(new NoticeResponse
            {
                Status = (int)SoftResponseStatusCode.SUCCESS,
                NoticesList = new ObservableCollection<Notice>(Store.Data.Root.Elements("Notices").Elements("Notice")
                    .OrderByDescending(n => (string)n.Attribute("addtime"))
                    .Select(n => new Notice
                    {
                        Id = (string)n.Attribute("id"),
                        Title = HttpUtility.UrlEncode((string)n.Attribute("title")),
                        Content = HttpUtility.UrlEncode((string)n.Attribute("content")),
                        AddTime = (string)n.Attribute("addtime")
                    }))
            });
        }

        /// <summary>
        /// 签署分销协议：用户记入 Store.Signed，已签署时答 ALREADY_SIGNED
        /// </summary>
        [MireVo("cn.fennonex.api.sign")]
        private string SoftSign(IDictionary<string, string> form)
        {
            User user = SoftUserOf(form);
            return MireVoStatus("cn.fennonex.api.sign", user == null ? "PARAMETER_ERROR" : Store.Signed.Add(user.Name) ? "SUCCESS" : "ALREADY_SIGNED");
        }

        /// <summary>
        /// 购买激活码：单价取 data.xml 的 CodePrices（按类型），从余额付款
        /// </summary>
        [Soap("BuyActiveCode")]
        private object BuyActiveCode(object body)
        {
            BuyActiveCodeRequest request = (BuyActiveCodeRequest)body;
            User user = Store.UserOf(request);
            XElement price = Store.Data.Root.Elements("CodePrices").Elements("CodePrice").FirstOrDefault(p => (string)p.Attribute("type") == request.CodeType);
            if (price == null || request.Count < 1)
            {
                throw new StubFault("参数错误");
            }
            Store.Pay(user.Name, (decimal)price.Attribute("price") * request.Count);
            List<ActivateInfo> codes = Enumerable.Range(0, request.Count).Select(i => new ActivateInfo
            {
                ActiveCode = Guid.NewGuid().ToString("N").Substring(0, 16).ToUpper(),
                CodeType = request.CodeType,
                CodeStatus = "0"
            }).ToList();
            Store.CodesOf(user.Name).AddRange(codes);
            return new BuyActiveCodeResponse { ActivateInfoList = codes };
        }

        /// <summary>
        /// 用户未使用的激活码
        /// </summary>
        [Soap("GetActiveCodeList")]
        private object GetActiveCodeList(object body)
        {
            User user = Store.UserOf((GetActiveCodeListRequest)body);
            return new GetActiveCodeListResponse { ActivateInfoList = Store.CodesOf(user.Name).Where(c => c.CodeStatus == "0").ToList() };
        }
    }
}
