using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.model.shop
{
    /// <summary>
    /// 商品SKU
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "skulist")]
    public class SkuItem : IMireVoResponseListFieldItem
    {
        /// <summary>
        /// SKU ID
        /// </summary>
        [MireVoResponseField("skuid", typeof(string))]
        public string SkuId { get; set; }

        /// <summary>
        /// SKU属性名
        /// </summary>
        [MireVoResponseField("skupropnames", typeof(string), NeedUrlDecode = true)]
        public string SkuPropNames { get; set; }

        /// <summary>
        /// SKU库存
        /// </summary>
        [MireVoResponseField("skunum", typeof(string))]
        public string SkuNum { get; set; }

        /// <summary>
        /// SKU进价
        /// </summary>
        [MireVoResponseField("skuinprice", typeof(string))]
        public string SkuInPrice { get; set; }
    }
}
