/*
 * Declares a request whose reply is parsed as a TemplateListResponse with a ShopResponseStatusCode
 * status. Each property carries a MireVoRequestParameter attribute giving its parameter name, type
 * and length limits. userid takes 1 to 7 characters and token takes 16 to 32. Only onlyreadcount
 * is marked as allowed to be null.
 */
using System;
using FennoNex.Material.ServiceDataContract;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.shop
{
    /// <summary>
    /// APIName: cn.fennonex.api.tradetemplateget
    /// Description: 查看用户所有运费模板
    /// </summary>
    [MireVoRequestAttribute(ApiName = "cn.fennonex.api.tradetemplateget",
                            Description = "查看用户所有运费模板",
                            Notes = "")]
    public class TradeTemplateGetRequest : MireVoRequest<TemplateListResponse, ShopResponseStatusCode>
    {
        /// <summary>
        /// These are plain backing fields. The name and length rules sit on the attributes of the
        /// matching properties below.
        /// </summary>
        private string _UserId;
        private string _Token;

        /// <summary>
        /// With MinLength 0, MaxLength 1 and AllowNull, this value may be null, empty or a single
        /// character such as "1".
        /// </summary>
        private string _Onlyreadcount;

        /// <summary>
        /// 参数UserId
        /// </summary>
        [MireVoRequestParameter(Name = "userid", dbType = typeof(string), MinLength = 1, MaxLength = 7, Description = "商户ID", String = "{0}")]
        public string UserId
        {
            get { return _UserId; }
            set { _UserId = value; }
        }

        /// <summary>
        /// 参数Token
        /// </summary>
        [MireVoRequestParameter(Name = "token", dbType = typeof(string), MinLength = 16, MaxLength = 32, Description = "用户令牌", String = "{0}")]
        public string Token
        {
            get { return _Token; }
            set { _Token = value; }
        }


        /// <summary>
        /// 参数Onlyreadcount
        /// </summary>
        [MireVoRequestParameter(Name = "onlyreadcount", dbType = typeof(string), MinLength = 0, MaxLength = 1, Description = "只读总数", String = "{0}", AllowNull = true)]
        public string Onlyreadcount
        {
            get { return _Onlyreadcount; }
            set { _Onlyreadcount = value; }
        }
    }
}
