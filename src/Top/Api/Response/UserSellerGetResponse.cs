using System.Xml.Serialization;
using Top.Api.Domain;

namespace Top.Api.Response
{
    /// <summary>
    /// TOP API: taobao.user.seller.get response.
    /// 
    /// 获取单个用户的信息，包括卖家信息和评价信息
    /// </summary>
    public class UserSellerGetResponse : TopResponse
    {
        /// <summary>
        /// 卖家和评价信息
        /// </summary>
        [XmlElement("user")]
        public User User { get; set; }
    }
}
