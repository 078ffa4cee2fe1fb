/*
 * Defines the request that adds one order: each public property is tied to a form field through
 * MireVoRequestParameterAttribute, and the class mark supplies the service name and description
 * used for the URL and for error text. Callers set the properties directly or through AutoApply,
 * then call Execute to get a TradeAddResponse.
 */
using System;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.protocol.request;
using System.Runtime.CompilerServices;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.trade
{
    /// <summary>
    /// TradeAddRequest
    /// </summary>
    [MireVoRequest("cn.fennonex.api.tradeadd", "新增一笔订单", "")]
    public class TradeAddRequest : MireVoRequest<TradeAddResponse, TradeResponseStatusCode>
    {
        /// <summary>
        /// Every property here uses the "{0}" format, so its value is sent as its plain formatted
        /// text. Properties whose mark lacks AllowNull must be set before Execute, or reading
        /// Parameters throws MireVoRequestParameterInvalidException.
        /// </summary>
        [MireVoRequestParameter("userid", typeof(String), 1, 7, "", "{0}", false, "", "", false, false, "")]
        public String UserId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoRequestParameter("token", typeof(String), 16, 32, "", "{0}", false, "", "", false, false, "")]
        public String Token { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoRequestParameter("waresid", typeof(String), 14, 30, "", "{0}", false, "", "", false, false, "")]
        public String ItemId { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// NeedUrlEncode means the length is checked on the raw text and the value is then encoded,
        /// so the text sent can be longer than the checked bound.
        /// </summary>
        [MireVoRequestParameter("bcontact", typeof(String), 2, 40, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true)]
        public String BContact { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Because of IsMD5, only the 16-character upper-case hash slice is sent, and it is never
        /// URL-encoded. Because of AllowNull, leaving the property null drops the field from the
        /// form.
        /// </summary>
        [MireVoRequestParameter("paypass", typeof(String), 0, 16, "", "{0}", false, "", "", false, false, "", IsMD5 = true, AllowNull = true)]
        public String PayPass { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// A null value drops this field.
        /// </summary>
        [MireVoRequestParameter("taobaopostfee", typeof(String), 0, 10, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
        public String taobaopostfee { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// The nullable int must be set because AllowNull is not given, and a value of 2 is sent as
        /// "2".
        /// </summary>
        [MireVoRequestParameter("postway", typeof(int?), 1, 1, "", "{0}", false, "", "", false, false, "")]
        public int? PostWay { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// A Double can never be null, so AllowNull has no effect here. The field is always sent,
        /// as "0" when unset, and formatted with the current culture.
        /// </summary>
        [MireVoRequestParameter("post_value", typeof(Double), 0, 32, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
        public Double Post_value { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Num is a required nullable int, formatted the same way as PostWay.
        /// </summary>
        [MireVoRequestParameter("num", typeof(int?), 1, 50, "", "{0}", false, "", "", false, false, "")]
        public int? Num { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// The value is required and is URL-encoded after its length and regex checks.
        /// </summary>
        [MireVoRequestParameter("propnames", typeof(String), 0, 10000, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true)]
        public String PropNames { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Optional: a null value drops the field.
        /// </summary>
        [MireVoRequestParameter("skuid", typeof(String), 0, 20, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
        public String SkuID { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Chinese names are URL-encoded after the length check, so each character costs nine
        /// characters on the wire.
        /// </summary>
        [MireVoRequestParameter("receiver_name", typeof(String), 2, 10, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true)]
        public String ReceiverName { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoRequestParameter("receiver_address", typeof(String), 2, 100, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true)]
        public String ReceiverAddress { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// This mark does not set NeedUrlEncode, so whatever string is assigned is sent as it is
        /// after the checks.
        /// </summary>
        [MireVoRequestParameter("receiver_mobile", typeof(String), 11, 11, "", "{0}", false, "", "", false, false, "")]
        public String ReceiverMobile { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoRequestParameter("receiver_state", typeof(String), 2, 10, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true)]
        public String ReceiverState { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        [MireVoRequestParameter("receiver_city", typeof(String), 2, 15, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true)]
        public String ReceiverCity { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Optional and encoded: a null value drops the field, and a set value is encoded after its
        /// checks.
        /// </summary>
        [MireVoRequestParameter("receiver_district", typeof(String), 0, 15, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true, AllowNull = true)]
        public String ReceiverDistrict { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Optional: a null value drops the field.
        /// </summary>
        [MireVoRequestParameter("tid", typeof(String), 1, 32, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
        public String Tid { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Optional free text: a null value drops the field, and a set value is URL-encoded.
        /// </summary>
        [MireVoRequestParameter("remark", typeof(String), 0, 100, "", "{0}", false, "", "", false, false, "", NeedUrlEncode = true, AllowNull = true)]
        public String ReMark { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Optional: a null value drops the field.
        /// </summary>
        [MireVoRequestParameter("couponcode", typeof(String), 0, 20, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
        public String CouponCode { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        /// <summary>
        /// Optional: a null value drops the field.
        /// </summary>
        [MireVoRequestParameter("zip", typeof(String), 0, 10, "", "{0}", false, "", "", false, false, "", AllowNull = true)]
        public String Zip { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

    }
}
