// Stand-in for the Taobao TOP SDK (Top.Api.Response), written from its callers in src/.
using System.Collections.Generic;
using System.Xml.Serialization;
using Top.Api.Domain;

namespace Top.Api.Response
{
    /// <summary>
    /// taobao.logistics.online.send 的答复
    /// </summary>
    [XmlRoot("logistics_online_send_response")]
    public class LogisticsOnlineSendResponse : TopResponse
    {
        [XmlElement("shipping")]
        public Shipping Shipping { get; set; }
    }

    /// <summary>
    /// taobao.logistics.address.search 的答复
    /// </summary>
    [XmlRoot("logistics_address_search_response")]
    public class LogisticsAddressSearchResponse : TopResponse
    {
        [XmlArray("addresses")]
        [XmlArrayItem("address_result")]
        public List<AddressResult> Addresses { get; set; }
    }

    /// <summary>
    /// taobao.logistics.address.add 的答复
    /// </summary>
    [XmlRoot("logistics_address_add_response")]
    public class LogisticsAddressAddResponse : TopResponse
    {
    }

    /// <summary>
    /// taobao.trades.sold.get 的答复
    /// </summary>
    [XmlRoot("trades_sold_get_response")]
    public class TradesSoldGetResponse : TopResponse
    {
        [XmlArray("trades")]
        [XmlArrayItem("trade")]
        public List<Trade> Trades { get; set; }

        /// <summary>
        /// 符合条件的交易总数（不分页）
        /// </summary>
        [XmlElement("total_results")]
        public long TotalResults { get; set; }
    }

    /// <summary>
    /// taobao.delivery.template.add 的答复
    /// </summary>
    [XmlRoot("delivery_template_add_response")]
    public class DeliveryTemplateAddResponse : TopResponse
    {
        [XmlElement("delivery_template")]
        public DeliveryTemplate DeliveryTemplate { get; set; }
    }

    /// <summary>
    /// taobao.picture.upload 的答复
    /// </summary>
    [XmlRoot("picture_upload_response")]
    public class PictureUploadResponse : TopResponse
    {
        [XmlElement("picture")]
        public Picture Picture { get; set; }
    }
}
