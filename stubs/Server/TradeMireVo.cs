// Back-end stand-in (stubs/Server): the MireVo trade services (cn.fennonex.api.trade*, itemquerybyid,
// tradetemplateget) on the TRADE store. paypass is checked against the user's pay password.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Web;
using cn.fennonex.desktop.fenxiao.service.model.shop;
using cn.fennonex.desktop.fenxiao.service.model.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.response.trade;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Order;

namespace StubServer
{
    public partial class StubServer
    {
        /// <summary>
        /// 新增一笔订单并付款：收货地址为省市区与地址相连；paypass 有则须相符；记下订单应答答回的字段；答总额
        /// </summary>
        [MireVo("cn.fennonex.api.tradeadd")]
        private string TradeAddMireVo(IDictionary<string, string> form)
        {
            TradeAddResponse response = new TradeAddResponse();
            return TradeReply(response, form, u =>
            {
                if (Field(form, "paypass") != null)
                {
                    TradePayPass(u, Field(form, "paypass"));
                }
                int num;
                decimal post;
                int.TryParse(Field(form, "num"), out num);
                decimal.TryParse(Field(form, "post_value"), out post);
                string address = string.Join(" ", new[] { "receiver_state", "receiver_city", "receiver_district", "receiver_address" }
                    .Select(k => TradeText(form, k)).Where(s => !string.IsNullOrEmpty(s)));
                OrderInfo order = Store.AddOrder(u, Field(form, "waresid"), num, post, TradeText(form, "receiver_name"),
                    Field(form, "receiver_mobile"), address, TradeText(form, "remark"), Field(form, "tid"));
                Store.OrderInputs[order.OrderID] = new Dictionary<string, object>
                {
                    { "bcontact", TradeText(form, "bcontact") ?? "" }, { "propnames", TradeText(form, "propnames") ?? "" },
                    { "zip", Field(form, "zip") ?? "" }, { "postway", Field(form, "postway") ?? "" }
                };
                response.Amount = order.Amount.ToString("0.00");
            });
        }

        /// <summary>
        /// 每个第三方交易号（tids 与 outer_ids 按位对应）：是否已下单（isordered 订单号、orderstatus 状态）、
        /// 外部编码是否为目录商品（iswares 商品ID）；不是的为空串
        /// </summary>
        [MireVo("cn.fennonex.api.itemquerybyid")]
        private string ItemQueryByIdMireVo(IDictionary<string, string> form)
        {
            ItemQueryByidResponse response = new ItemQueryByidResponse();
            return TradeReply(response, form, u =>
            {
                string[] outers = (Field(form, "outer_ids") ?? "").Split(',');
                response.OrderList = new ObservableCollection<Tid_numidEntities>((Field(form, "tids") ?? "").Split(',').Select((tid, i) =>
                {
                    OrderInfo order = Store.OrdersOf(u, o => o.Buyer == u.Name && o.Tid == tid).FirstOrDefault();
                    string outer = i < outers.Length ? outers[i] : "";
                    return new Tid_numidEntities
                    {
                        Tid = tid,
                        Waresid = Store.WareElement(outer) != null ? outer : "",
                        FennonexOrderid = order == null ? "" : order.OrderID,
                        FennonexOrderStatus = order == null ? "" : order.Status.ToString()
                    };
                }));
            });
        }

        /// <summary>
        /// 用户自己的运费模板（data.xml Trade 区的 Template，owner 为用户名）；onlyreadcount 为 1 时只答总数
        /// </summary>
        [MireVo("cn.fennonex.api.tradetemplateget")]
        private string TradeTemplateGetMireVo(IDictionary<string, string> form)
        {
            User user = Store.Users.FirstOrDefault(u => u.Id == Field(form, "userid") && u.Token != null && u.Token == Field(form, "token"));
            if (user == null)
            {
                return MireVoStatus("cn.fennonex.api.tradetemplateget", "TOKEN_EXPIRED");
            }
            var templates = Store.TradeData.Elements("Template").Where(t => (string)t.Attribute("owner") == user.Name).ToList();
            return MireVoXml(new TemplateListResponse
            {
                Status = (int)ShopResponseStatusCode.SUCCESS,
                TotalResults = templates.Count,
                TemplateList = new ObservableCollection<TemplateItem>(templates.Where(t => Field(form, "onlyreadcount") != "1")
                    .Select(t => TradeFill(new TemplateItem(), new Dictionary<string, object> { { "temp_id", (string)t.Attribute("id") }, { "temp_name", (string)t.Attribute("name") }, { "temp_valuation", (int)t.Attribute("valuation") } })))
            });
        }

        [MireVo("cn.fennonex.api.tradesend")]
        private string TradeSendMireVo(IDictionary<string, string> form)
        {
            TradesendResponse response = new TradesendResponse();
            return TradeReply(response, form, u =>
            {
                Store.SendGoods(u, Field(form, "orderid"), TradeText(form, "company_code"), Field(form, "out_sid"));
                response.Reason = "";
            });
        }

        /// <summary>
        /// 卖家同意退款（待处理的申请或已退货的退款）
        /// </summary>
        [MireVo("cn.fennonex.api.tradagree")]
        private string TradeAgreeMireVo(IDictionary<string, string> form)
        {
            return TradeReply(new TradeagreeResponse(), form, u =>
            {
                TradePayPass(u, Field(form, "paypass"));
                Store.DecideRefund(u, Field(form, "orderid"), Store.OrderOf(u, Field(form, "orderid")).RefundStatus == 5 ? 5 : 1, true, null);
            });
        }

        /// <summary>
        /// 买家确认收货，货款归卖家；答订单总额
        /// </summary>
        [MireVo("cn.fennonex.api.tradefinish")]
        private string TradeFinishMireVo(IDictionary<string, string> form)
        {
            TradefinishResponse response = new TradefinishResponse();
            return TradeReply(response, form, u =>
            {
                TradePayPass(u, Field(form, "paypass"));
                response.Amount = Store.FinishOrder(u, Field(form, "orderid")).Amount.ToString("0.00");
            });
        }

        /// <summary>
        /// 单笔订单详情：按 orderid，没有时按 tid
        /// </summary>
        [MireVo("cn.fennonex.api.tradeget")]
        private string TradeGetMireVo(IDictionary<string, string> form)
        {
            TradegetResponse response = new TradegetResponse();
            return TradeReply(response, form, u =>
            {
                string tid = Field(form, "tid");
                OrderInfo order = Field(form, "orderid") != null ? Store.OrderOf(u, Field(form, "orderid"))
                    : Store.OrdersOf(u, o => tid != null && o.Tid == tid).FirstOrDefault() ?? throw new TradeFault(TradeResponseStatusCode.ORDER_NOT_EXIST);
                TradeFill(response, TradeFields(order));
            });
        }

        /// <summary>
        /// 申请退款：type 为退款类型，explain 为原因
        /// </summary>
        [MireVo("cn.fennonex.api.traderefund")]
        private string TradeRefundMireVo(IDictionary<string, string> form)
        {
            return TradeReply(new TraderefundResponse(), form, u =>
            {
                TradePayPass(u, Field(form, "paypass"));
                int type;
                decimal amount;
                int.TryParse(Field(form, "type"), out type);
                decimal.TryParse(Field(form, "amount"), out amount);
                Store.ApplyRefund(u, Field(form, "orderid"), type, amount, Field(form, "explain"));
            });
        }

        [MireVo("cn.fennonex.api.traderefund.returncargo")]
        private string TradeReturnCargoMireVo(IDictionary<string, string> form)
        {
            return TradeReply(new TraderefundResponse(), form, u =>
            {
                TradePayPass(u, Field(form, "paypass"));
                Store.ReturnGoods(u, Field(form, "orderid"), Field(form, "company_code"), Field(form, "out_sid"));
            });
        }

        [MireVo("cn.fennonex.api.traderefund.publishmsg")]
        private string TradeRefundMessageMireVo(IDictionary<string, string> form)
        {
            return TradeReply(new TraderefundResponse(), form, u => TradeMessage(u, form));
        }

        /// <summary>
        /// 卖家拒绝退款（待处理的申请或已退货的退款），explain 为理由
        /// </summary>
        [MireVo("cn.fennonex.api.traderefuse")]
        private string TradeRefuseMireVo(IDictionary<string, string> form)
        {
            return TradeReply(new TraderefuseResponse(), form, u =>
            {
                TradePayPass(u, Field(form, "paypass"));
                Store.DecideRefund(u, Field(form, "orderid"), Store.OrderOf(u, Field(form, "orderid")).RefundStatus == 5 ? 5 : 1, false, Field(form, "explain"));
            });
        }

        [MireVo("cn.fennonex.api.traderefuse.publishmsg")]
        private string TradeRefuseMessageMireVo(IDictionary<string, string> form)
        {
            return TradeReply(new TraderefuseResponse(), form, u => TradeMessage(u, form));
        }

        /// <summary>
        /// 订单退款的记录（每条留言一项，带退款现状；rf_status 0 待处理 1 退款成功 2 拒绝 3 退款中）
        /// </summary>
        [MireVo("cn.fennonex.api.traderflist")]
        private string TradeRfListMireVo(IDictionary<string, string> form)
        {
            TraderflistResponse response = new TraderflistResponse();
            return TradeReply(response, form, u =>
            {
                OrderRefundInfo refund = Store.RefundOf(u, Field(form, "orderid"));
                OrderInfo order = Store.OrderOf(u, refund.OrderID);
                response.TraderfList = new ObservableCollection<TraderfItem>(Store.MessagesOf(u, refund.OrderID).Select(m => TradeFill(new TraderfItem(), new Dictionary<string, object>
                {
                    { "type", refund.RefundType }, { "seller", order.Seller }, { "ordertype", "1" }, { "reason", refund.Reason },
                    { "amount", refund.Amount.ToString("0.00") }, { "explain", m.Content }, { "rf_status", new[] { 0, 0, 3, 2, 1, 3 }[refund.Status].ToString() },
                    { "username", m.UserName }, { "company_code", refund.CompanyCode }, { "out_sid", refund.OutSid }, { "addr", "" },
                    { "addtime", m.AddTime.ToString("yyyy-MM-dd HH:mm:ss") }
                })));
            });
        }

        /// <summary>
        /// 当前用户作为买家或卖家的订单：status（0 全部）、buyer、seller、下单时间 starttime–endtime、
        /// orderid、waresid、mobile（收货人手机）过滤，每页 20 条
        /// </summary>
        [MireVo("cn.fennonex.api.tradesearch")]
        private string TradeSearchMireVo(IDictionary<string, string> form)
        {
            TradesearchResponse response = new TradesearchResponse();
            return TradeReply(response, form, u =>
            {
                int status, page;
                DateTime start, end;
                if (!int.TryParse(Field(form, "status"), out status) || !DateTime.TryParse(Field(form, "starttime"), out start)
                    || !DateTime.TryParse(Field(form, "endtime"), out end) || !int.TryParse(Field(form, "page_no"), out page) || page < 1)
                {
                    throw new TradeFault(TradeResponseStatusCode.PARAMETER_ERROR);
                }
                Func<string, string, bool> match = (key, value) => string.IsNullOrEmpty(Field(form, key)) || TradeText(form, key) == value;
                var orders = Store.OrdersOf(u, o => (status == 0 || o.Status == status) && o.AddTime >= start && o.AddTime <= end
                    && match("buyer", o.Buyer) && match("seller", o.Seller) && match("orderid", o.OrderID) && match("waresid", o.WaresID) && match("mobile", o.ReceiverMobile));
                response.TotalResults = orders.Count;
                response.TradeList = new ObservableCollection<TradeItem>(orders.Skip((page - 1) * 20).Take(20).Select(o => TradeFill(new TradeItem(), TradeFields(o))));
            });
        }

        /// <summary>
        /// 交易服务的应答：令牌须为 userid 用户的当前令牌（Store.UserOf，不符答 TOKEN_EXPIRED），
        /// work 成功答 SUCCESS，TradeFault 答其状态码
        /// </summary>
        private string TradeReply<T>(T response, IDictionary<string, string> form, Action<User> work) where T : MireVoResponse<TradeResponseStatusCode>, new()
        {
            User user;
            try
            {
                user = Store.UserOf(new UserSecurityRequest { UserName = Store.Users.FirstOrDefault(u => u.Id == Field(form, "userid"))?.Name, Token = Field(form, "token") });
            }
            catch (StubFault)
            {
                return MireVoXml(new T { Status = (int)TradeResponseStatusCode.TOKEN_EXPIRED });
            }
            try
            {
                work(user);
                response.Status = (int)TradeResponseStatusCode.SUCCESS;
            }
            catch (TradeFault e)
            {
                response = new T { Status = (int)e.Code };
            }
            return MireVoXml(response);
        }

        /// <summary>退款留言：type 0–3（咨询、协商一致、拒绝、协商），explain 为内容</summary>
        private void TradeMessage(User user, IDictionary<string, string> form)
        {
            int type;
            if (!int.TryParse(Field(form, "type"), out type) || type < 0 || type > 3)
            {
                throw new TradeFault(TradeResponseStatusCode.PARAMETER_ERROR);
            }
            Store.SendOrderMessage(user, Field(form, "orderid"), Field(form, "explain"));
        }

        private static void TradePayPass(User user, string paypass)
        {
            if (paypass != user.PayPass)
            {
                throw new TradeFault(TradeResponseStatusCode.PAYPASS_ERROR);
            }
        }

        /// <summary>UrlEncode 过的参数的原文</summary>
        private static string TradeText(IDictionary<string, string> form, string key)
        {
            return HttpUtility.UrlDecode(Field(form, key));
        }

        /// <summary>
        /// 订单在 TradeItem/TradegetResponse 中的字段：订单本身、卖家用户的真实姓名、手机与联系方式、目录商品的图片，
        /// 与下单时记下的字段（SOAP 下的单没有，为空串）；下单即付款，订购与交易时间同下单时间
        /// </summary>
        private Dictionary<string, object> TradeFields(OrderInfo o)
        {
            User seller = Store.UserNamed(o.Seller);
            string time = o.AddTime.ToString("yyyy-MM-dd HH:mm:ss");
            Dictionary<string, object> fields = new Dictionary<string, object>
            {
                { "orderid", o.OrderID }, { "tid", o.Tid }, { "waresid", o.WaresID }, { "title", o.Title }, { "seller", o.Seller },
                { "sellertruename", seller.TrueName }, { "sellermobile", seller.Mobile }, { "scontact", seller.Contact },
                { "image", (string)Store.WareElement(o.WaresID).Attribute("image") }, { "buyer", o.Buyer }, { "buyertruename", o.ReceiverName },
                { "buyermobile", o.ReceiverMobile }, { "consigneeaddress", o.ReceiverAddress }, { "remark", o.Remark },
                { "inprice", (double)o.Price }, { "num", o.Num }, { "postfee", (double)o.PostFee }, { "order_status", o.Status },
                { "rfstatus", o.RefundStatus }, { "company_code", o.CompanyCode }, { "out_sid", o.OutSid },
                { "addtime", time }, { "dgtime", time }, { "tradtime", time },
                { "bcontact", "" }, { "propnames", "" }, { "zip", "" }, { "postway", "" }
            };
            Dictionary<string, object> inputs;
            if (Store.OrderInputs.TryGetValue(o.OrderID, out inputs))
            {
                foreach (KeyValuePair<string, object> input in inputs)
                {
                    fields[input.Key] = input.Value;
                }
            }
            return fields;
        }

        /// <summary>
        /// 按字段名给带 MireVoResponseField 的可写属性赋值（值与属性同类型者）；NeedUrlDecode 的先 UrlEncode
        /// </summary>
        private static T TradeFill<T>(T target, IDictionary<string, object> values)
        {
            foreach (PropertyInfo p in typeof(T).GetProperties())
            {
                var field = (MireVoResponseFieldAttribute)Attribute.GetCustomAttribute(p, typeof(MireVoResponseFieldAttribute));
                object value;
                if (field != null && p.CanWrite && values.TryGetValue(field.FieldKey, out value) && value != null && p.PropertyType == value.GetType())
                {
                    p.SetValue(target, field.NeedUrlDecode ? HttpUtility.UrlEncode((string)value) : value, null);
                }
            }
            return target;
        }
    }
}
