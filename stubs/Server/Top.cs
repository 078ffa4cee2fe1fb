// Back-end stand-in (stubs/Server): the Taobao TOP gateway (/router/rest) that DefaultTopClient posts to:
// the sign and session checks, multipart uploads, and the taobao.* methods the tree calls; also the picture host
// (imgNN.taobaocdn.com, reached through a client's proxy) serving the uploaded pictures.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using FennoNex.Common.Util;

namespace StubServer
{
    public partial class StubServer
    {
        private const string TopTime = "yyyy-MM-dd HH:mm:ss";

        private static readonly string[] TemplateParts = { "template_dests", "template_start_standards", "template_start_fees", "template_add_standards", "template_add_fees" };

        private string topSecret;

        /// <summary>TOP 应用密钥（设置 TOP_APP_SECRET，与调用方的 app secret 相同）</summary>
        public string TopSecret
        {
            get { return topSecret ?? (topSecret = ConfigurationManager.AppSettings["TOP_APP_SECRET"] ?? "YOUR_APP_SECRET"); }
        }

        /// <summary>
        /// 签名不符答错误25，没有会话答26，未知会话答27
        /// </summary>
        partial void CheckTop(IDictionary<string, string> form, ref string refusal)
        {
            // No app_key or timestamp check is made here: any app key and any timestamp pass,
            // while the real TOP gateway rejects an unknown app key or a timestamp too far from
            // its own clock.
            string session = Field(form, "session");
            if (Field(form, "sign") != TopSign(form))
            {
                refusal = TopError("25", "Invalid signature");
            }
            else if (string.IsNullOrEmpty(session))
            {
                refusal = TopError("26", "Missing session");
            }
            else if (Store.TopSeller(session) == null)
            {
                refusal = TopError("27", "Invalid session", "invalid-sessionkey", "会话不存在或已失效");
            }
        }

        /// <summary>
        /// 与 DefaultTopClient 相同的签名：密钥 + 按键名（序数）排序的非空 键值 串接（不含 sign 与文件）+ 密钥，UTF-8 MD5 大写
        /// </summary>
        private string TopSign(IDictionary<string, string> form)
        {
            // Only the MD5 scheme is checked and the sign_method field is never read, so a request
            // signed with HMAC fails here with error 25, unlike the real TOP gateway, which also
            // accepts HMAC signatures.
            string text = string.Concat(form.Keys.Where(k => k != "sign" && !k.StartsWith("@") && form[k] != "")
                .OrderBy(k => k, StringComparer.Ordinal).Select(k => k + form[k]));
            return MD5Util.GetMD5(TopSecret + text + TopSecret, "UTF-8");
        }

        /// <summary>
        /// 读 multipart/form-data：文本字段按 UTF-8 放入 form，文件字段以 "@字段名" 放其内容的 Base64
        /// </summary>
        partial void ReadMultipart(HttpListenerRequest request, IDictionary<string, string> form)
        {
            MemoryStream data = new MemoryStream();
            request.InputStream.CopyTo(data);
            Encoding latin1 = Encoding.GetEncoding("ISO-8859-1"); // 字节与字符一一对应
            string boundary = "--" + request.ContentType.Substring(request.ContentType.IndexOf("boundary=") + 9);
            foreach (string part in latin1.GetString(data.ToArray()).Split(new[] { boundary }, StringSplitOptions.None))
            {
                int head = part.IndexOf("\r\n\r\n");
                Match name = Regex.Match(head < 0 ? "" : part.Substring(0, head), "name=\"([^\"]*)\"(; filename=)?");
                if (name.Success)
                {
                    byte[] content = latin1.GetBytes(part.Substring(head + 4, part.Length - head - 6));
                    bool file = name.Groups[2].Success;
                    form[(file ? "@" : "") + name.Groups[1].Value] = file ? Convert.ToBase64String(content) : Encoding.UTF8.GetString(content);
                }
            }
        }

        /// <summary>
        /// 查询卖家已卖出的交易：status 过滤，start_created/end_created 创建时间范围，按创建时间倒序分页（page_size 默认40），只答 fields 所列字段
        /// </summary>
        [Top("taobao.trades.sold.get")]
        private string TradesSoldGet(IDictionary<string, string> form)
        {
            string missing = TopMissing(form, "fields");
            if (missing != null)
            {
                return missing;
            }
            string status = Field(form, "status");
            DateTime? start = TopDate(form, "start_created"), end = TopDate(form, "end_created");
            int size = int.Parse(Field(form, "page_size") ?? "40"), page = int.Parse(Field(form, "page_no") ?? "1");
            List<XElement> trades = TopSeller(form).Elements("Trade")
                .Where(t => (status == null || (string)t.Attribute("status") == status)
                    && (start == null || Created(t) >= start) && (end == null || Created(t) <= end))
                .OrderByDescending(Created).ToList();
            string[] fields = form["fields"].Split(',');
            return TopAnswer(form,
                new XElement("trades", trades.Skip((page - 1) * size).Take(size).Select(t => new XElement("trade", fields.Select(f => f == "orders"
                    ? new XElement("orders", t.Elements("Order").Select(o => new XElement("order", o.Attributes().Select(a => new XElement(a.Name, a.Value)))))
                    : t.Attribute(f) == null ? null : new XElement(f, t.Attribute(f).Value))))),
                new XElement("total_results", trades.Count));
        }

        /// <summary>
        /// 在线订单发货：待发货的交易改为已发货（WAIT_BUYER_CONFIRM_GOODS）；卖家没有的交易、不是待发货的交易答错误
        /// </summary>
        [Top("taobao.logistics.online.send")]
        private string LogisticsOnlineSend(IDictionary<string, string> form)
        {
            string missing = TopMissing(form, "tid", "company_code", "out_sid");
            if (missing != null)
            {
                return missing;
            }
            XElement trade = TopSeller(form).Elements("Trade").FirstOrDefault(t => (string)t.Attribute("tid") == form["tid"]);
            if (trade == null)
            {
                return TopError("15", "Remote service error", "isv.trade-not-exist", "交易" + form["tid"] + "不存在");
            }
            if ((string)trade.Attribute("status") != "WAIT_SELLER_SEND_GOODS")
            {
                return TopError("15", "Remote service error", "isv.trade-status-error", "交易" + form["tid"] + "不是待发货状态");
            }
            trade.SetAttributeValue("status", "WAIT_BUYER_CONFIRM_GOODS");
            trade.SetAttributeValue("company_code", form["company_code"]);
            trade.SetAttributeValue("out_sid", form["out_sid"]);
            return TopAnswer(form, new XElement("shipping", new XElement("is_success", true)));
        }

        /// <summary>
        /// 查询卖家地址库；rdef 非空时只答默认取货或退货地址
        /// </summary>
        [Top("taobao.logistics.address.search")]
        private string LogisticsAddressSearch(IDictionary<string, string> form)
        {
            bool def = !string.IsNullOrEmpty(Field(form, "rdef"));
            return TopAnswer(form, new XElement("addresses", TopSeller(form).Elements("Address")
                .Where(a => !def || (bool)a.Attribute("get_def") || (bool)a.Attribute("cancel_def"))
                .Select(a => new XElement("address_result", a.Attributes().Select(x => new XElement(x.Name, x.Value))))));
        }

        /// <summary>
        /// 添加卖家地址；设为默认取货/退货地址时，原默认地址不再默认
        /// </summary>
        [Top("taobao.logistics.address.add")]
        private string LogisticsAddressAdd(IDictionary<string, string> form)
        {
            string missing = TopMissing(form, "contact_name", "province", "city", "addr");
            if (missing != null)
            {
                return missing;
            }
            XElement seller = TopSeller(form);
            XElement address = new XElement("Address", new XAttribute("contact_id", seller.Elements("Address").Count() + 1),
                new[] { "contact_name", "province", "city", "country", "addr", "zip_code", "phone", "mobile_phone", "seller_company", "memo" }
                    .Where(k => Field(form, k) != null).Select(k => new XAttribute(k, form[k])));
            foreach (string def in new[] { "get_def", "cancel_def" })
            {
                if (Field(form, def) == "true")
                {
                    seller.Elements("Address").ToList().ForEach(a => a.SetAttributeValue(def, false));
                }
                address.SetAttributeValue(def, Field(form, def) == "true");
            }
            seller.Add(address);
            return TopAnswer(form, new XElement("address_result", new XElement("contact_id", address.Attribute("contact_id").Value),
                new XElement("modify_date", DateTime.Now.ToString(TopTime, CultureInfo.InvariantCulture))));
        }

        /// <summary>
        /// 新增运费模板：assumer 0/1，valuation 0/1/3；各运送方式（template_types 以逗号分）的地区、首件、首费、续件、续费以 | 分组，组内以逗号分，个数须一致
        /// </summary>
        [Top("taobao.delivery.template.add")]
        private string DeliveryTemplateAdd(IDictionary<string, string> form)
        {
            string missing = TopMissing(form, new[] { "name", "assumer", "valuation", "template_types" }.Concat(TemplateParts).ToArray());
            if (missing != null)
            {
                return missing;
            }
            int types = form["template_types"].Split(',').Length;
            string[][] groups = TemplateParts.Select(k => form[k].Split('|')).ToArray();
            if (!new[] { "0", "1" }.Contains(form["assumer"]) || !new[] { "0", "1", "3" }.Contains(form["valuation"])
                || groups.Any(g => g.Length != types || g.Where((x, i) => x.Split(',').Length != groups[0][i].Split(',').Length).Any()))
            {
                return TopError("41", "Invalid arguments", "isv.invalid-parameter", "运费模板参数不合法");
            }
            XElement seller = TopSeller(form);
            XElement template = new XElement("Template", new XAttribute("template_id", seller.Elements("Template").Count() + 1),
                new[] { "name", "assumer", "valuation", "template_types" }.Concat(TemplateParts).Select(k => new XAttribute(k, form[k])));
            seller.Add(template);
            return TopAnswer(form, new XElement("delivery_template",
                new[] { "template_id", "name", "assumer", "valuation" }.Select(k => new XElement(k, template.Attribute(k).Value))));
        }

        /// <summary>
        /// 上传图片（jpg/jpeg/gif/png）到卖家图片空间，答其路径（路径倒数第二段为卖家 user_id）
        /// </summary>
        [Top("taobao.picture.upload")]
        private string PictureUpload(IDictionary<string, string> form)
        {
            string missing = TopMissing(form, "picture_category_id", "image_input_title", "@img");
            if (missing != null)
            {
                return missing;
            }
            string extension = Path.GetExtension(form["image_input_title"]).ToLowerInvariant();
            if (!new[] { ".jpg", ".jpeg", ".gif", ".png" }.Contains(extension))
            {
                return TopError("41", "Invalid arguments", "isv.invalid-parameter:img", "图片格式不支持");
            }
            int id = Store.TopPictures.Count + 1;
            string path = "http://img01.taobaocdn.com/imgextra/" + TopSeller(form).Attribute("user_id").Value + "/" + id + extension;
            Store.TopPictures.Add(path, Convert.FromBase64String(form["@img"]));
            return TopAnswer(form, new XElement("picture", new XElement("picture_id", id), new XElement("picture_path", path),
                new XElement("title", Field(form, "title")), new XElement("picture_category_id", form["picture_category_id"])));
        }

        /// <summary>
        /// 图片主机：GET taobao.picture.upload 给出的图片地址（经代理时为完整地址，直接访问时为其路径）答所存内容
        /// </summary>
        partial void ServePicture(HttpListenerContext context, ref bool served)
        {
            byte[] content;
            lock (Store)
            {
                content = Store.TopPictures.Where(p => new Uri(p.Key).AbsolutePath == context.Request.Url.AbsolutePath).Select(p => p.Value).FirstOrDefault();
            }
            if (context.Request.HttpMethod == "GET" && content != null)
            {
                context.Response.ContentLength64 = content.Length;
                context.Response.OutputStream.Write(content, 0, content.Length);
                context.Response.Close();
                served = true;
            }
        }

        /// <summary>
        /// 会话所属卖家的信息，只答 fields 所列字段
        /// </summary>
        [Top("taobao.user.seller.get")]
        private string UserSellerGet(IDictionary<string, string> form)
        {
            string missing = TopMissing(form, "fields");
            XElement seller = TopSeller(form);
            return missing ?? TopAnswer(form, new XElement("user", form["fields"].Split(',')
                .Where(f => seller.Attribute(f) != null).Select(f => new XElement(f, seller.Attribute(f).Value))));
        }

        private XElement TopSeller(IDictionary<string, string> form)
        {
            return Store.TopSeller(form["session"]);
        }

        private static DateTime Created(XElement trade)
        {
            return DateTime.ParseExact((string)trade.Attribute("created"), TopTime, CultureInfo.InvariantCulture);
        }

        private static DateTime? TopDate(IDictionary<string, string> form, string key)
        {
            string value = Field(form, key);
            return value == null ? (DateTime?)null : DateTime.ParseExact(value, TopTime, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 缺必填参数时答错误40，否则为 null
        /// </summary>
        private static string TopMissing(IDictionary<string, string> form, params string[] keys)
        {
            string key = keys.FirstOrDefault(k => string.IsNullOrEmpty(Field(form, k)));
            return key == null ? null : TopError("40", "Missing required arguments:" + key.TrimStart('@'));
        }

        /// <summary>
        /// 方法的应答：根元素为方法名去掉 "taobao." 后点换下划线再加 _response
        /// </summary>
        private static string TopAnswer(IDictionary<string, string> form, params object[] content)
        {
            // The answer is always XML and the format field is ignored, unlike the real TOP
            // gateway, which answers in JSON when format=json is sent.
            return new XElement(form["method"].Substring(7).Replace('.', '_') + "_response", content).ToString(SaveOptions.DisableFormatting);
        }

        private static string TopError(string code, string msg, string subCode = null, string subMsg = null)
        {
            return new XElement("error_response", new XElement("code", code), new XElement("msg", msg),
                subCode == null ? null : new XElement("sub_code", subCode), subMsg == null ? null : new XElement("sub_msg", subMsg)).ToString(SaveOptions.DisableFormatting);
        }
    }
}
