/*
 * Holds one refund application record read from a trade query response. Numeric and date fields
 * keep their raw text in the …String properties, which are marked SkipOutput and are the only ones
 * XML serialization sees. Typed wrapper properties marked XmlIgnore parse that text on get and
 * format it back on set. ConvertQueryResponse fills the record from a field dictionary through the
 * typed setters, which write the string backings. Description is derived from Explain and Amount.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.model.trade
{
    /// <summary>
    /// 查询申请退款的结果
    /// </summary>
    [XmlRoot(ElementName = "orderlist")]
    [Serializable]
    public class TraderfItem : IMireVoResponseListFieldItem
    {
        /// <summary>
        /// 退款申请的类型。
        /// 1 未发货，直接退款；
        /// 2 已收到货，需要退货 ；
        /// 3 已经商家处理退货中；
        /// 4 已经完成退货,待平台退款给买家;
        /// 5 已经受理投诉 , 维权处理 。
        /// </summary>
        [MireVoResponseField("type", typeof(int))]
        public int Type { get; set; }
        /// <summary>
        /// 卖家
        /// </summary>
        [MireVoResponseField("seller", typeof(string))]
        public string Seller { get; set; }
        /// <summary>
        /// 退款申请的类型。1 为淘好货退款；2 为返利退款 ；3 为预订单退款；4 为跨境购退款；5 为特卖退款；6为全返退款, 7 为皇粮退款
        /// </summary>
        [MireVoResponseField("ordertype", typeof(string), SkipOutput=true)]
        public string OrdertypeString { get; set; }
        /// <summary>
        /// The text is parsed on every read, and null or non-numeric text reads as 0. Setting 3
        /// stores "3".
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("ordertype", typeof(int))]
        public int Ordertype
        {
            get
            {
                int outResult;
                if (int.TryParse(OrdertypeString, out outResult))
                {
                    return outResult;
                }
                return 0;
            }
            set
            {
                OrdertypeString = value.ToString();
            }
        }
        /// <summary>
        /// 退款原因
        /// </summary>
        [MireVoResponseField("reason", typeof(string), NeedUrlDecode = true)]
        public string Reason { get; set; }
        /// <summary>
        /// This is the raw amount text that backs Amount. It is the serialized form of the value.
        /// </summary>
        [MireVoResponseField("amount", typeof(string), SkipOutput = true)]
        public string AmountString { get; set; }

        /// <summary>
        /// 退货金额
        /// </summary>
        [MireVoResponseField("amount", typeof(int))]
        [XmlIgnore]
        public double Amount
        {
            get
            {
                double outResult;
                // Parsing uses the current culture, so "12.50" gives 12.5 where '.' is the decimal
                // separator. Unparseable or null text gives 0. The setter also formats with the
                // current culture, so values round-trip on the same machine.
                if (double.TryParse(AmountString, out outResult))
                {
                    return outResult;
                }
                return 0;
            }
            set
            {
                AmountString = value.ToString();
            }
        }

        /// <summary>
        /// 退款说明
        /// </summary>
        [MireVoResponseField("explain", typeof(string), NeedUrlDecode = true)]
        public string Explain { get; set; }
        /// <summary>
        /// This is the raw status text backing Rf_status.
        /// </summary>
        [MireVoResponseField("rf_status", typeof(string), SkipOutput=true)]
        public string Rf_statusString { get; set; }

        /// <summary>
        /// 退款状态。3、已处理，退款中，1、已处理，退款成功，0、待处理，2、拒绝退款
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("rf_status", typeof(int))]
        public int Rf_status
        {
            get
            {
                int outResult;
                // Failed parsing returns 0, which matches the documented pending value, so a
                // missing status reads as pending.
                if (int.TryParse(Rf_statusString, out outResult))
                {
                    return outResult;
                }
                return 0;
            }
            set
            {
                Rf_statusString = value.ToString();
            }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        [MireVoResponseField("username", typeof(string), NeedUrlDecode = true)]
        public string Username { get; set; }
        /// <summary>
        /// 快递编码。
        /// 如果status为预订单状态，则company_code为100；
        /// 如果status为非预订单的退货全退状态，则company_code为101；
        /// 如果status为虚拟订单退款的退货全退，则company_code为102；
        /// </summary>
        [MireVoResponseField("company_code", typeof(string))]
        public string Company_code { get; set; }
        /// <summary>
        /// 快递编码。快递单号
        /// 如果status为预订单状态，则out_sid为01；
        /// 如果status为非预订单的退货全退状态，则out_sid为02；
        /// 如果status为虚拟订单退款的全退，则out_sid为03；
        /// </summary>
        [MireVoResponseField("out_sid", typeof(string))]
        public string Out_sid { get; set; }
        /// <summary>
        /// 退货地址
        /// </summary>
        [MireVoResponseField("addr", typeof(string))]
        public string Addr { get; set; }

        /// <summary>
        /// This is the raw submission time text backing AddTime.
        /// </summary>
        [MireVoResponseField("addtime", typeof(string), SkipOutput = true)]
        public string AddTimeString { get; set; }

        /// <summary>
        /// 申请提交时间。
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("addtime", typeof(DateTime))]
        public DateTime AddTime
        {
            get
            {
                DateTime outResult;
                // Parsing uses the current culture. Null or unreadable text yields
                // DateTime.MinValue rather than an exception.
                if (DateTime.TryParse(AddTimeString, out outResult))
                {
                    return outResult;
                }
                return DateTime.MinValue;
            }
            set
            {
                // Writing uses a fixed 24-hour pattern that the getter can parse back. Fractional
                // seconds are dropped.
                AddTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// This property is read-only and computed on each read. For example, Explain "破损" with
        /// Amount 12.5 gives "破损，退款金额：12.5". A null Explain contributes nothing, and the amount is
        /// formatted with the current culture.
        /// </summary>
        [MireVoResponseField("Description", typeof(string))]
        public string Description { get
            {
                return this.Explain + "，退款金额：" + this.Amount;
            }
        }


        /// <summary>
        /// 接口响应参数到TraderfItem类型的转换
        /// </summary>
        /// <param name="responseFields"></param>
        /// <returns></returns>
        public new static TraderfItem ConvertQueryResponse(IDictionary<string, Object> responseFields )
        {
            // The int, double and DateTime casts are unboxing casts, so a value boxed as another
            // type, such as a long or a string, throws InvalidCastException. Fields read with `as
            // string` become null when the value is not a string. Each typed setter here writes
            // its string backing field.
            return new TraderfItem
            {
                Type = (int)responseFields.GetValueOrDefault("type", 0),
                Seller = responseFields.GetValueOrDefault("seller", string.Empty) as string,
                Ordertype = (int)responseFields.GetValueOrDefault("ordertype", 0),
                Reason = responseFields.GetValueOrDefault("reason", string.Empty) as string,
                Amount = (double)responseFields.GetValueOrDefault("amount", 0d),
                Explain = responseFields.GetValueOrDefault("explain", string.Empty) as string,
                Rf_status = (int)responseFields.GetValueOrDefault("rf_status", 0),
                Username = responseFields.GetValueOrDefault("username", string.Empty) as string,
                Company_code = responseFields.GetValueOrDefault("company_code", string.Empty) as string,
                Out_sid = responseFields.GetValueOrDefault("out_sid", string.Empty) as string,
                Addr = responseFields.GetValueOrDefault("addr", string.Empty) as string,
                AddTime = (DateTime)responseFields.GetValueOrDefault("addtime", DateTime.MinValue)
            };
        }
    }
}
