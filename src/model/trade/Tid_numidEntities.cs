using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
namespace cn.fennonex.desktop.fenxiao.service.model.trade
{
    /// <summary>
    /// 订单数据实体
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "orderlist")]
    public class Tid_numidEntities : IMireVoResponseListFieldItem
    {
        /// <summary>
        /// 淘宝订单号
        /// </summary>
        [MireVoResponseField("tid", typeof(string), AllowNull = true)]
        public string Tid { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        [MireVoResponseField("iswares", typeof(string), AllowNull = true)]
        public string Waresid { get; set; }
        /// <summary>
        /// FENNONEX 订单号
        /// </summary>
        [MireVoResponseField("isordered", typeof(string), AllowNull = true)]
        public string FennonexOrderid { get; set; }
        /// <summary>
        /// 订单状态
        /// </summary>
        [MireVoResponseField("orderstatus", typeof(string), AllowNull = true)]
        public string FennonexOrderStatus { get; set; }
        /// <summary>
        /// 唯一标识符
        /// </summary>
        [MireVoResponseField("OrderId", typeof(string), AllowNull = true)]
        public string OrderId { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        [MireVoResponseField("WaresId", typeof(string), AllowNull = true)]
        public string WaresId { get; set; }


        /// <summary>
        /// 转换返回结果为订单返回实体
        /// </summary>
        /// <param name="responseFields">返回结果字典集合</param>
        /// <returns>订单返回实体</returns>
        public static Tid_numidEntities ConvertQueryResponse(IDictionary<string, object> responseFields)
        {
            // 创建一个订单返回实体
            Tid_numidEntities result = new Tid_numidEntities()
            {
                // 设置订单数据
                Tid = responseFields.GetValueOrDefault("tid", string.Empty) as string, 
                Waresid = responseFields.GetValueOrDefault("iswares", string.Empty) as string, 
                FennonexOrderid = responseFields.GetValueOrDefault("isordered", string.Empty) as string, 
                FennonexOrderStatus = responseFields.GetValueOrDefault("orderstatus", string.Empty) as string
            };
            // Only Tid, Waresid, FennonexOrderid and FennonexOrderStatus are filled here. OrderId
            // and WaresId are left null. If a key holds a value that is not a string, the "as"
            // cast turns it into null rather than throwing.
            return result;
        }

    }
}
