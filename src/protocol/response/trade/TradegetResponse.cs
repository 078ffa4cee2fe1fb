/*
 * Holds one order record read from a trade response whose XML root is orderinfo, exposing order,
 * seller, buyer, goods, shipping and refund values as properties tagged with MireVoResponseField
 * metadata. Several values come in pairs: a raw string property holds what was received, and a
 * typed companion with the same field name parses that string on every read and rewrites it on
 * every write, so both views always stay in step. Read-only helpers split the pipe-separated
 * contact strings into their parts and build a readable status line from the order and refund
 * codes. GetStatusCode casts the inherited Status into TradeResponseStatusCode.
 */
namespace cn.fennonex.desktop.fenxiao.service.protocol.response.trade
{
    using cn.fennonex.desktop.fenxiao.service.protocol.status;
    using System;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    [XmlRoot("orderinfo"), Serializable]
    public class TradegetResponse : MireVoResponse<TradeResponseStatusCode>
    {
        [MireVoResponseField("orderid", typeof(string), false, false, "", false, false, false)]
        public string Orderid { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("seller", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Seller { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("scontact", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true, AllowNull = true)]
        public string Scontact { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("sellertruename", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string SellerTrueName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("sellermobile", typeof(string), false, false, "", false, false, false)]
        public string SellerTelPhone { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("title", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true, AllowNull = true)]
        public string Title { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("image", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true, AllowNull = true)]
        public string Image { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("waresid", typeof(string), false, false, "", false, false, false)]
        public string Waresid { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("inprice", typeof(double), false, false, "", false, false, false)]
        public double Inprice { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("num", typeof(int), false, false, "", false, false, false)]
        public int Num { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Raw text of postway, and the only postway value that holds state; unlike its typed
        /// companion it is not XmlIgnore, so the XML serializer sees this string form.
        /// </summary>
        [MireVoResponseField("postway", typeof(string), false, false, "", false, false, false, SkipOutput = true)]
        public string PostWayString { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Typed view of PostWayString with no storage of its own; both properties name the same
        /// postway field, so changing one changes what the other reports.
        /// </summary>
        [XmlIgnore, MireVoResponseField("postway", typeof(int), false, false, "", false, false, false)]
        public int PostWay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // int.TryParse fails on null, empty or non-numeric text such as "2a", and the
                // getter then returns 0, so 0 means both an explicit zero and an unreadable value.
                int postWay;
                return (!int.TryParse(this.PostWayString, out postWay) ? 0 : postWay);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Writing stores the invariant-looking decimal text, e.g. 3 becomes "3", which the
                // getter parses straight back to 3.
                this.PostWayString = value.ToString();
            }
        }

        [MireVoResponseField("postfee", typeof(double), false, false, "", false, false, false)]
        public double Postfee { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("buyer", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Buyer { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("bcontact", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true, AllowNull = true)]
        public string Bcontact { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("buyertruename", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string BuyerTrueName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("buyermobile", typeof(string), false, false, "", false, false, false)]
        public string BuyerTelPhone { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Raw text of addtime and the backing state for AddTime; the typed DateTime view below is
        /// XmlIgnore, so serialization carries only this string.
        /// </summary>
        [MireVoResponseField("addtime", typeof(string), false, false, "", false, false, false, SkipOutput = true)]
        public string AddTimeString { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("addtime", typeof(DateTime), false, false, "", false, false, false), XmlIgnore]
        public DateTime AddTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                DateTime time;
                // DateTime.TryParse reads with the current culture, so the same text can parse
                // differently on machines with other regional settings; null or empty text fails
                // and falls through to MinValue.
                if (!DateTime.TryParse(this.AddTimeString, out time))
                {
                    // DateTime.MinValue is the sentinel for a missing or unparsable time, so
                    // callers must test for it rather than expect an exception.
                    return DateTime.MinValue;
                }
                return time;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Writing formats with a 24-hour clock and no time zone; the ':' in a custom
                // format is the culture's time separator, so the stored text only round-trips
                // where TryParse accepts that separator.
                this.AddTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// Raw text of dgtime; the same string-plus-typed-view pattern as addtime applies, with
        /// DgTime computed from this value on each read.
        /// </summary>
        [MireVoResponseField("dgtime", typeof(string), false, false, "", false, false, false, SkipOutput = true)]
        public string DgTimeString { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("dgtime", typeof(DateTime), false, false, "", false, false, false), XmlIgnore]
        public DateTime DgTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                DateTime time;
                // Same parse rule as AddTime: any text TryParse rejects, including null, yields
                // MinValue instead of failing.
                if (!DateTime.TryParse(this.DgTimeString, out time))
                {
                    return DateTime.MinValue;
                }
                return time;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Stored in the same yyyy-MM-dd HH:mm:ss shape as the other time fields, so all
                // three time strings share one layout after a write.
                this.DgTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// Raw text of the field named tradtime (spelled that way in the attribute); TradeTime
        /// reads and writes through this string.
        /// </summary>
        [MireVoResponseField("tradtime", typeof(string), false, false, "", false, false, false, SkipOutput = true)]
        public string TradeTimeString { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("tradtime", typeof(DateTime), false, false, "", false, false, false), XmlIgnore]
        public DateTime TradeTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                DateTime time;
                // Unparsable or missing tradtime text gives MinValue, matching AddTime and DgTime.
                if (!DateTime.TryParse(this.TradeTimeString, out time))
                {
                    return DateTime.MinValue;
                }
                return time;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // A written TradeTime replaces whatever text was received, losing any original
                // formatting or offset it carried.
                this.TradeTimeString = value.ToString("yyyy-MM-dd HH:mm:ss");
            }
        }

        [MireVoResponseField("company_code", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Company_code { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("out_sid", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Out_sid { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("consigneeaddress", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string ConsigneeAddr { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("tid", typeof(string), false, false, "", false, false, false)]
        public string Tid { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("order_status", typeof(int), false, false, "", false, false, false)]
        public int Order_status { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("rfstatus", typeof(int), false, false, "", false, false, false)]
        public int Rfstatus { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Seller contact parts come from Scontact, which is split on '|' with the first piece here
        /// and the second in SellerQQ; for "abc|123" this returns "abc".
        /// </summary>
        [XmlIgnore]
        public string SellerWangWang
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (!string.IsNullOrEmpty(this.Scontact))
                {
                    // Index 0 of the split array is requested with an empty-string fallback; a
                    // Scontact with no '|' still yields one piece, so this returns the whole
                    // string.
                    return this.Scontact.Split(new char[] { '|' }).GetValueOrDefault<string>(0, "");
                }
                return "";
            }
        }

        /// <summary>
        /// Has only a getter and no XmlIgnore; the XML serializer skips read-only properties, so it
        /// is still left out of serialized output.
        /// </summary>
        public string SellerQQ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (!string.IsNullOrEmpty(this.Scontact))
                {
                    // Index 1 is the text after the first '|'; for "abc" there is no second piece
                    // and the empty-string fallback is requested, and for "abc||" it is the empty
                    // piece between the two pipes.
                    return this.Scontact.Split(new char[] { '|' }).GetValueOrDefault<string>(1, "");
                }
                return "";
            }
        }

        /// <summary>
        /// Buyer counterpart of SellerWangWang, reading the first '|'-separated piece of Bcontact.
        /// </summary>
        [XmlIgnore]
        public string BuyerWangWang
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (!string.IsNullOrEmpty(this.Bcontact))
                {
                    // Null or empty Bcontact is handled by the guard above, so Split never runs on
                    // null here.
                    return this.Bcontact.Split(new char[] { '|' }).GetValueOrDefault<string>(0, "");
                }
                return "";
            }
        }

        /// <summary>
        /// Read-only like SellerQQ, giving the second '|'-separated piece of Bcontact or an empty
        /// string.
        /// </summary>
        public string BuyerQQ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (!string.IsNullOrEmpty(this.Bcontact))
                {
                    return this.Bcontact.Split(new char[] { '|' }).GetValueOrDefault<string>(1, "");
                }
                return "";
            }
        }

        [MireVoResponseField("propnames", typeof(string), false, false, "", false, false, false, AllowNull = true, NeedUrlDecode = true)]
        public string Propnames { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("remark", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public string Remark { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoResponseField("zip", typeof(string), false, false, "", false, false, false, AllowNull = true, NeedUrlDecode = true)]
        public string Zip { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Converts the inherited numeric Status into the trade status enum by a plain cast, with
        /// no check here that the value names a defined member.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TradeResponseStatusCode GetStatusCode()
        {
            return (TradeResponseStatusCode)this.Status;
        }

        /// <summary>
        /// Builds display text from Order_status and Rfstatus; the result is computed fresh on each
        /// read and never stored.
        /// </summary>
        [XmlIgnore]
        public string StatusDesc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string orderStatusText = string.Empty;
                // Codes 1 to 4 mean unconfirmed, unpaid, paid but not shipped, and shipped; any
                // other code, including 0 from a missing value, falls to the default and shows the
                // same text as code 1.
                switch (this.Order_status)
                {
                    case 1:
                        orderStatusText = "未确认";
                        break;

                    case 2:
                        orderStatusText = "未付款";
                        break;

                    case 3:
                        orderStatusText = "已付款 未发货";
                        break;

                    case 4:
                        orderStatusText = "已发货";
                        break;

                    default:
                        orderStatusText = "未确认";
                        break;
                }
                // Only Rfstatus 1 adds a refund note, joined with a full-width comma; other refund
                // codes add nothing.
                string refundText = (this.Rfstatus == 1) ? "，wait_refund 退款不退货 退款中" : "";
                // Example: Order_status 3 and Rfstatus 1 give the paid-not-shipped text followed
                // by the refund note; Order_status 7 and Rfstatus 0 give just the unconfirmed
                // text.
                return string.Format("{0}{1}", orderStatusText, refundText);
            }
        }

        /// <summary>
        /// Has no MireVoResponseField attribute and is XmlIgnore, so it is not mapped to any
        /// response field and is not serialized; it only holds whatever the caller sets on this
        /// instance.
        /// </summary>
        [XmlIgnore]
        public bool IsSelected { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }
}
