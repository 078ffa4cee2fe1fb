// Back-end stand-in (stubs/Server): the MireVo service cn.fennonex.api.itemupdate (a supplier changes
// its ware in Store.Shop's catalogue); sign and token are checked by CheckMireVo.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Xml.Linq;

namespace StubServer
{
    public partial class StubServer
    {
        /// <summary>
        /// 更新商品：waresid 须为 userid 用户自己的商品（否则 WARES_NOT_EXIST）；给出的 title（UrlEncode）、
        /// inprice、outprice、num 写入目录
        /// </summary>
        [MireVo("cn.fennonex.api.itemupdate")]
        private string ItemUpdate(IDictionary<string, string> form)
        {
            const string service = "cn.fennonex.api.itemupdate";
            User user = Store.Users.FirstOrDefault(u => u.Id == Field(form, "userid"));
            XElement w = Store.WareElement(Field(form, "waresid"));
            if (user == null || Field(form, "token") == null)
            {
                return MireVoStatus(service, "PARAMETER_ERROR");
            }
            if (w == null || (string)w.Attribute("supplier") != user.Name)
            {
                return MireVoStatus(service, "WARES_NOT_EXIST");
            }
            Dictionary<string, decimal> values = new Dictionary<string, decimal>();
            foreach (string key in new[] { "inprice", "outprice", "num" }.Where(k => Field(form, k) != null))
            {
                decimal value;
                if (!decimal.TryParse(form[key], NumberStyles.Number, CultureInfo.InvariantCulture, out value) || value < 0
                    || (key == "num" && value != decimal.Truncate(value)))
                {
                    return MireVoStatus(service, "PARAMETER_ERROR");
                }
                values[key] = value;
            }
            if (Field(form, "title") != null)
            {
                w.SetAttributeValue("title", HttpUtility.UrlDecode(form["title"]));
            }
            foreach (KeyValuePair<string, decimal> value in values)
            {
                w.SetAttributeValue(value.Key, value.Value);
            }
            return MireVoStatus(service, "SUCCESS");
        }
    }
}
