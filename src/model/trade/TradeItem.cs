/*
 * Holds one order row from a list response as a flat record, and adds read-only views built from
 * its values. Each mapped property carries a MireVoResponseField attribute naming its response
 * key. Times and the post-way code are stored only as text; typed DateTime and int properties
 * parse that text on read and format back into it on write, so the two forms of each value cannot
 * drift apart. Contact fields pack two parts around a '|' that derived properties split apart.
 * StatusDesc and TotalPrice compute display values from the status codes and prices, and
 * ConvertQueryResponse builds an instance from a dictionary of already-typed values, sending times
 * and the post-way code through the typed setters.
 */
namespace cn.fennonex.desktop.fenxiao.service.model.trade
{
    using cn.fennonex.desktop.fenxiao.service.protocol.response;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    /// <summary>
    /// XmlSerializer writes instances under the root element "oderlist". It leaves out properties
    /// marked XmlIgnore and those with only a getter, so times and the post-way code travel in
    /// their string forms, and the derived views are not written at all.
    /// </summary>
    [Serializable, XmlRoot(ElementName="oderlist")]
    public class TradeItem : IMireVoResponseListFieldItem
    {
        /// <summary>
        /// Backing fields, each read and written only by its own property. The four fields holding
        /// time and post-way text are the single store behind both the string and the typed
        /// property of each of those values.
        /// </summary>
        private bool isSelected;
        private string orderid;
        private string seller;
        private string scontact;
        private string sellerTrueName;
        private string sellerTelPhone;
        private string title;
        private string image;
        private string waresid;
        private double inprice;
        private int num;
        private string postWayString;
        private double postfee;
        private string buyer;
        private string bcontact;
        private string buyerTrueName;
        private string buyerTelPhone;
        private string addTimeString;
        private string dgTimeString;
        private string tradeTimeString;
        private string companyCode;
        private string outSid;
        private string consigneeAddr;
        private string tid;
        private int orderStatus;
        private int rfstatus;
        private string remark;
        private string propnames;
        private string zip;
        private string visibilityorder;
        private string visibilitysend;

        /// <summary>
        /// Not tied to any response key and not written by XmlSerializer. It is changed only by
        /// callers, and ConvertQueryResponse leaves it at false.
        /// </summary>
        [XmlIgnore]
        public bool IsSelected
        {
            // Every accessor in the class is marked NoInlining, so the JIT keeps each one as a
            // separate call instead of folding it into its callers.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isSelected;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isSelected = value;
            }
        }

        /// <summary>
        /// Shares the "addtime" key with AddTimeString and has no field of its own; both properties
        /// go through addTimeString.
        /// </summary>
        [MireVoResponseField("addtime", typeof(DateTime), false, false, "", false, false, false), XmlIgnore]
        public DateTime AddTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                DateTime time;
                // Text that is null, empty or not a date makes this read as DateTime.MinValue
                // instead of throwing, so MinValue stands for a missing or unreadable time. The
                // parse follows the current culture's date rules.
                if (!DateTime.TryParse(this.AddTimeString, out time))
                {
                    return DateTime.MinValue;
                }
                return time;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Writes seconds precision only, so a time of 14:07:09.500 is stored as "...
                // 14:07:09" and reads back without the half second.
                this.AddTimeString = value.ToString(@"yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// The raw text form of the "addtime" key. It is flagged SkipOutput while the typed AddTime
        /// carries XmlIgnore, so this text is the form XmlSerializer sees.
        /// </summary>
        [MireVoResponseField("addtime", typeof(string), false, false, "", false, false, false, SkipOutput=true)]
        public string AddTimeString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.addTimeString;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.addTimeString = value;
            }
        }

        /// <summary>
        /// Holds two parts joined by '|', split apart by BuyerWangWang and BuyerQQ. This, Propnames
        /// and Zip are the three response fields flagged AllowNull.
        /// </summary>
        [MireVoResponseField("bcontact", typeof(string), false, false, "", false, false, false, NeedUrlDecode=true, AllowNull=true)]
        public string Bcontact
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.bcontact;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.bcontact = value;
            }
        }

        /// <summary>
        /// Derived from Bcontact on every read, so it follows any later change to Bcontact and is
        /// never stored.
        /// </summary>
        [XmlIgnore]
        public string BuyerQQ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A null Bcontact, which the field allows, reads as "". "ww|12345" gives "12345".
                // A value with no '|' falls back to "".
                return (this.Bcontact ?? "").Split(new char[] { '|' }).GetValueOrDefault<string>(1, "");
            }
        }

        /// <summary>
        /// Unlike the name, title and address fields, the two mobile-number fields carry no
        /// NeedUrlDecode flag.
        /// </summary>
        [MireVoResponseField("buyermobile", typeof(string), false, false, "", false, false, false)]
        public string BuyerTelPhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.buyerTelPhone;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.buyerTelPhone = value;
            }
        }

        [MireVoResponseField("buyertruename", typeof(string), false, false, "", false, false, false, NeedUrlDecode=true)]
        public string BuyerTrueName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.buyerTrueName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.buyerTrueName = value;
            }
        }

        [XmlIgnore]
        public string BuyerWangWang
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Takes the part before the first '|'. "ww|12345" gives "ww", and a value with no
                // '|' gives the whole string, and a null Bcontact gives "".
                return (this.Bcontact ?? "").Split(new char[] { '|' }).GetValueOrDefault<string>(0, "");
            }
        }

        /// <summary>
        /// A value of its own under the "buyer" key; it is not derived from Bcontact and is not
        /// split.
        /// </summary>
        [MireVoResponseField("buyer", typeof(string), false, false, "", false, false, false, NeedUrlDecode=true)]
        public string Buyer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.buyer;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.buyer = value;
            }
        }

        [MireVoResponseField("company_code", typeof(string), false, false, "", false, false, false, NeedUrlDecode=true)]
        public string Company_code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.companyCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.companyCode = value;
            }
        }

        [MireVoResponseField("consigneeaddress", typeof(string), false, false, "", false, false, false, NeedUrlDecode=true)]
        public string ConsigneeAddr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.consigneeAddr;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.consigneeAddr = value;
            }
        }

        /// <summary>
        /// Same pattern as AddTime, over the "dgtime" key and dgTimeString: unreadable text reads
        /// as DateTime.MinValue, and writes store the fixed seconds pattern.
        /// </summary>
        [MireVoResponseField("dgtime", typeof(DateTime), false, false, "", false, false, false), XmlIgnore]
        public DateTime DgTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                DateTime time;
                if (!DateTime.TryParse(this.DgTimeString, out time))
                {
                    return DateTime.MinValue;
                }
                return time;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.DgTimeString = value.ToString(@"yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// Raw text behind DgTime, flagged SkipOutput like the other string halves of the typed
        /// pairs.
        /// </summary>
        [MireVoResponseField("dgtime", typeof(string), false, false, "", false, false, false, SkipOutput=true)]
        public string DgTimeString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dgTimeString;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dgTimeString = value;
            }
        }

        [MireVoResponseField("image", typeof(string), false, false, "", false, false, false, NeedUrlDecode=true)]
        public string Image
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.image;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.image = value;
            }
        }

        /// <summary>
        /// Unit price; TotalPrice multiplies it by Num and adds Postfee.
        /// </summary>
        [MireVoResponseField("inprice", typeof(double), false, false, "", false, false, false)]
        public double Inprice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.inprice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.inprice = value;
            }
        }

        /// <summary>
        /// Item count used by TotalPrice. ConvertQueryResponse requires the dictionary to hold a
        /// boxed int here, since it unboxes with a direct cast.
        /// </summary>
        [MireVoResponseField("num", typeof(int), false, false, "", false, false, false)]
        public int Num
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.num;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.num = value;
            }
        }

        [MireVoResponseField("orderid", typeof(string), false, false, "", false, false, false)]
        public string Orderid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.orderid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.orderid = value;
            }
        }

        [MireVoResponseField("out_sid", typeof(string), false, false, "", false, false, false, NeedUrlDecode=true)]
        public string Out_sid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.outSid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.outSid = value;
            }
        }

        /// <summary>
        /// Codes 1 to 4 get their own labels in StatusDesc; every other value, including 0 and
        /// negatives, gets the default label.
        /// </summary>
        [MireVoResponseField("order_status", typeof(int), false, false, "", false, false, false)]
        public int Order_status
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.orderStatus;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.orderStatus = value;
            }
        }

        [MireVoResponseField("postfee", typeof(double), false, false, "", false, false, false)]
        public double Postfee
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.postfee;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.postfee = value;
            }
        }

        /// <summary>
        /// Holds no int of its own: reads and writes go through PostWayString, so setting this to 7
        /// stores the text "7".
        /// </summary>
        [MireVoResponseField("postway", typeof(int), false, false, "", false, false, false), XmlIgnore]
        public int PostWay
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int postWay;
                // Text that is null, empty, non-numeric or outside the int range yields 0, so a
                // stored 0 cannot be told apart from an unreadable code.
                if (!int.TryParse(this.PostWayString, out postWay))
                {
                    return 0;
                }
                return postWay;
            }
            // The number is stored as its decimal text, so the getter reads the same way back.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.PostWayString = value.ToString();
            }
        }

        /// <summary>
        /// PostWay reads 0 whenever this text is not an integer string.
        /// </summary>
        [MireVoResponseField("postway", typeof(string), false, false, "", false, false, false, SkipOutput=true)]
        public string PostWayString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.postWayString;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.postWayString = value;
            }
        }

        /// <summary>
        /// May be null, as its AllowNull flag permits; ConvertQueryResponse supplies string.Empty
        /// only when the key is absent.
        /// </summary>
        [MireVoResponseField("propnames", typeof(string), false, false, "", false, false, false, AllowNull=true, NeedUrlDecode=true)]
        public string Propnames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.propnames;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.propnames = value;
            }
        }

        [MireVoResponseField("remark", typeof(string), false, false, "", false, false, false, NeedUrlDecode=true)]
        public string Remark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.remark;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.remark = value;
            }
        }

        /// <summary>
        /// Any non-zero value, not only 1, makes StatusDesc append the bracketed marker.
        /// </summary>
        [MireVoResponseField("rfstatus", typeof(int), false, false, "", false, false, false)]
        public int Rfstatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.rfstatus;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.rfstatus = value;
            }
        }

        [XmlIgnore]
        public string SellerQQ
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Takes the part after the first '|' in Scontact: "ab|cd" gives "cd" and "a|b|c"
                // gives "b". With no '|' the split yields one element, so index 1 falls back to
                // "".
                return this.Scontact.Split(new char[] { '|' }).GetValueOrDefault<string>(1, "");
            }
        }

        [MireVoResponseField("waresid", typeof(string), false, false, "", false, false, false)]
        public string Waresid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.waresid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.waresid = value;
            }
        }

        /// <summary>
        /// Seller counterpart of Bcontact, split by SellerWangWang and SellerQQ; unlike Bcontact it
        /// is not flagged AllowNull.
        /// </summary>
        [MireVoResponseField("scontact", typeof(string), false, false, "", false, false, false, NeedUrlDecode=true)]
        public string Scontact
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.scontact;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.scontact = value;
            }
        }

        [XmlIgnore]
        public string SellerWangWang
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Part before the first '|', or the whole of Scontact when it has none: "ab|cd"
                // gives "ab", and "abc" gives "abc".
                return this.Scontact.Split(new char[] { '|' }).GetValueOrDefault<string>(0, "");
            }
        }

        [MireVoResponseField("seller", typeof(string), false, false, "", false, false, false, NeedUrlDecode=true)]
        public string Seller
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.seller;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.seller = value;
            }
        }

        [MireVoResponseField("sellermobile", typeof(string), false, false, "", false, false, false)]
        public string SellerTelPhone
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.sellerTelPhone;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.sellerTelPhone = value;
            }
        }

        [MireVoResponseField("sellertruename", typeof(string), false, false, "", false, false, false, NeedUrlDecode=true)]
        public string SellerTrueName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.sellerTrueName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.sellerTrueName = value;
            }
        }

        /// <summary>
        /// Recomputed on every read from Order_status and Rfstatus, so it always matches the
        /// current codes.
        /// </summary>
        [XmlIgnore]
        public string StatusDesc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string statusText = string.Empty;
                // Order_status picks the base label; for example 3 picks the third label and 9
                // falls through to the default.
                switch (this.Order_status)
                {
                    case 1:
                        statusText = "待付款";
                        break;

                    case 2:
                        statusText = "已付款";
                        break;

                    case 3:
                        statusText = "已发货";
                        break;

                    case 4:
                        statusText = "已签收";
                        break;

                    // Catches every code outside 1 to 4, so a row whose status was never filled in
                    // still shows the default label.
                    default:
                        statusText = "已完成";
                        break;
                }
                // Appended after the status label, so Order_status 2 with Rfstatus 1 shows the
                // label for 2 followed by the bracketed marker, while Rfstatus 0 adds nothing.
                string refundMark = (this.Rfstatus == 0) ? string.Empty : "[维权]";
                return string.Format("{0}{1}", statusText, refundMark);
            }
        }

        [MireVoResponseField("tid", typeof(string), false, false, "", false, false, false)]
        public string Tid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tid = value;
            }
        }

        [MireVoResponseField("title", typeof(string), false, false, "", false, false, false, NeedUrlDecode=true)]
        public string Title
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.title;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.title = value;
            }
        }

        /// <summary>
        /// The response key is spelled "tradtime", the same in both attributes and in
        /// ConvertQueryResponse.
        /// </summary>
        [MireVoResponseField("tradtime", typeof(DateTime), false, false, "", false, false, false), XmlIgnore]
        public DateTime TradeTime
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                DateTime time;
                if (!DateTime.TryParse(this.TradeTimeString, out time))
                {
                    return DateTime.MinValue;
                }
                return time;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.TradeTimeString = value.ToString(@"yyyy-MM-dd HH:mm:ss");
            }
        }

        /// <summary>
        /// Raw text behind TradeTime; TradeTime reads DateTime.MinValue when this text does not
        /// parse.
        /// </summary>
        [MireVoResponseField("tradtime", typeof(string), false, false, "", false, false, false, SkipOutput=true)]
        public string TradeTimeString
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tradeTimeString;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tradeTimeString = value;
            }
        }

        [XmlIgnore]
        public string TotalPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Postage is added once, not per item: Postfee 10, Inprice 25.5 and Num 2 give 10
                // + 51 = 61, returned as "61". The double is formatted with the current culture,
                // so a fractional total uses that culture's decimal separator.
                return (this.Postfee + (this.Inprice * this.Num)).ToString();
            }
        }

        /// <summary>
        /// Carries no response-field attribute and is not filled by ConvertQueryResponse, but as a
        /// plain read/write property it is written by XmlSerializer.
        /// </summary>
        public string Visibilityorder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.visibilityorder;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.visibilityorder = value;
            }
        }

        /// <summary>
        /// Same as Visibilityorder: no response key, left unset by ConvertQueryResponse, and still
        /// included in XML output.
        /// </summary>
        public string Visibilitysend
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.visibilitysend;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.visibilitysend = value;
            }
        }

        /// <summary>
        /// Builds a TradeItem from a dictionary keyed by the same names the attributes use, each
        /// value already converted to its target type. A missing key gets a default: string.Empty
        /// for text, 0 or 0.0 for numbers, DateTime.MinValue for times.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static TradeItem ConvertQueryResponse(IDictionary<string, object> responseFields)
        {
            // String values use the as cast, so a value of another type becomes null, while
            // numbers and times use direct unboxing casts that throw InvalidCastException unless
            // the stored object is exactly an int, double or DateTime. A missing "addtime" stores
            // the text of DateTime.MinValue, which AddTime reads back as MinValue, and a missing
            // "postway" stores "0". IsSelected and the two visibility properties are not set here.
            return new TradeItem { 
                Orderid = responseFields.GetValueOrDefault<string, object>("orderid", string.Empty) as string, Seller = responseFields.GetValueOrDefault<string, object>("seller", string.Empty) as string, Scontact = responseFields.GetValueOrDefault<string, object>("scontact", string.Empty) as string, SellerTrueName = responseFields.GetValueOrDefault<string, object>("sellertruename", string.Empty) as string, SellerTelPhone = responseFields.GetValueOrDefault<string, object>("sellermobile", string.Empty) as string, Waresid = responseFields.GetValueOrDefault<string, object>("waresid", string.Empty) as string, Num = (int) responseFields.GetValueOrDefault<string, object>("num", 0), Inprice = (double) responseFields.GetValueOrDefault<string, object>("inprice", 0.0), PostWay = (int) responseFields.GetValueOrDefault<string, object>("postway", 0), Postfee = (double) responseFields.GetValueOrDefault<string, object>("postfee", 0.0), Order_status = (int) responseFields.GetValueOrDefault<string, object>("order_status", 0), Rfstatus = (int) responseFields.GetValueOrDefault<string, object>("rfstatus", 0), Buyer = responseFields.GetValueOrDefault<string, object>("buyer", string.Empty) as string, Bcontact = responseFields.GetValueOrDefault<string, object>("bcontact", string.Empty) as string, BuyerTrueName = responseFields.GetValueOrDefault<string, object>("buyertruename", string.Empty) as string, BuyerTelPhone = responseFields.GetValueOrDefault<string, object>("buyermobile", string.Empty) as string, AddTime = (DateTime) responseFields.GetValueOrDefault<string, object>("addtime", DateTime.MinValue), DgTime = (DateTime) responseFields.GetValueOrDefault<string, object>("dgtime", DateTime.MinValue), TradeTime = (DateTime) responseFields.GetValueOrDefault<string, object>("tradtime", DateTime.MinValue), Company_code = responseFields.GetValueOrDefault<string, object>("company_code", string.Empty) as string, Out_sid = responseFields.GetValueOrDefault<string, object>("out_sid", string.Empty) as string, Title = responseFields.GetValueOrDefault<string, object>("title", string.Empty) as string, ConsigneeAddr = responseFields.GetValueOrDefault<string, object>("consigneeaddress", string.Empty) as string, Tid = responseFields.GetValueOrDefault<string, object>("tid", string.Empty) as string, Image = responseFields.GetValueOrDefault<string, object>("image", string.Empty) as string, Remark = responseFields.GetValueOrDefault<string, object>("remark", string.Empty) as string, Propnames = responseFields.GetValueOrDefault<string, object>("propnames", string.Empty) as string, Zip = responseFields.GetValueOrDefault<string, object>("zip", string.Empty) as string
             };
        }

        /// <summary>
        /// Read under "zip" in ConvertQueryResponse like the other text fields: a missing key gives
        /// string.Empty, and a non-string value becomes null through the as cast, which its
        /// AllowNull flag permits.
        /// </summary>
        [MireVoResponseField("zip", typeof(string), false, false, "", false, false, false, AllowNull=true, NeedUrlDecode=true)]
        public string Zip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.zip;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.zip = value;
            }
        }
    }
}
