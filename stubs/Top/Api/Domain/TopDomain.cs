// Stand-in for the Taobao TOP SDK (Top.Api.Domain), written from its callers in src/.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Top.Api.Domain
{
    /// <summary>
    /// 用户
    /// </summary>
    public class User
    {
        [XmlElement("user_id")]
        public long UserId { get; set; }

        [XmlElement("nick")]
        public string Nick { get; set; }
    }

    /// <summary>
    /// 发货结果
    /// </summary>
    public class Shipping
    {
        [XmlElement("is_success")]
        public bool IsSuccess { get; set; }
    }

    /// <summary>
    /// 卖家地址库中的地址
    /// </summary>
    public class AddressResult
    {
        [XmlElement("contact_id")]
        public long ContactId { get; set; }

        [XmlElement("contact_name")]
        public string ContactName { get; set; }

        [XmlElement("province")]
        public string Province { get; set; }

        [XmlElement("city")]
        public string City { get; set; }

        [XmlElement("country")]
        public string Country { get; set; }

        [XmlElement("addr")]
        public string Addr { get; set; }

        [XmlElement("get_def")]
        public bool GetDef { get; set; }

        [XmlElement("cancel_def")]
        public bool CancelDef { get; set; }
    }

    /// <summary>
    /// 交易（按 fields 只有 tid,type,status,payment,orders）
    /// </summary>
    public class Trade
    {
        /// <summary>
        /// Only tid, type, status, payment and orders are mapped here, while the real SDK's Trade
        /// carries many more properties; XmlSerializer skips any other element in the answer, so
        /// those values are lost.
        /// </summary>
        [XmlElement("tid")]
        public long Tid { get; set; }

        [XmlElement("type")]
        public string Type { get; set; }

        [XmlElement("status")]
        public string Status { get; set; }

        [XmlElement("payment")]
        public string Payment { get; set; }

        [XmlArray("orders")]
        [XmlArrayItem("order")]
        public List<Order> Orders { get; set; }
    }

    /// <summary>
    /// 交易中的子订单
    /// </summary>
    public class Order
    {
        [XmlElement("oid")]
        public long Oid { get; set; }

        [XmlElement("title")]
        public string Title { get; set; }

        [XmlElement("num")]
        public long Num { get; set; }

        [XmlElement("price")]
        public string Price { get; set; }

        [XmlElement("payment")]
        public string Payment { get; set; }

        [XmlElement("status")]
        public string Status { get; set; }
    }

    /// <summary>
    /// 运费模板
    /// </summary>
    public class DeliveryTemplate
    {
        [XmlElement("template_id")]
        public long TemplateId { get; set; }

        [XmlElement("name")]
        public string Name { get; set; }

        [XmlElement("assumer")]
        public long Assumer { get; set; }

        [XmlElement("valuation")]
        public long Valuation { get; set; }
    }

    /// <summary>
    /// 图片空间中的图片
    /// </summary>
    public class Picture
    {
        [XmlElement("picture_id")]
        public long PictureId { get; set; }

        [XmlElement("picture_path")]
        public string PicturePath { get; set; }
    }
}
