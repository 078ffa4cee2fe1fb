// Back-end stand-in (stubs/Server): the SHOP area's store: the wares catalogue, brands, distributions and
// freight templates of data.xml's <Wares> section (UpdateWares and itemupdate change the catalogue in memory),
// and the distributors' shops that ManageWares fills.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Wares;

namespace StubServer
{
    public partial class Store
    {
        /// <summary>分销商店铺：分销商用户名 → 商品ID → 状态（1 仓库中 2 出售中）</summary>
        public readonly Dictionary<string, Dictionary<string, int>> Shops = new Dictionary<string, Dictionary<string, int>>();

        /// <summary>data.xml 的 Wares 区</summary>
        public XElement ShopData
        {
            get { return Data.Root.Element("Wares"); }
        }

        /// <summary>
        /// 目录中的商品元素，没有时为 null
        /// </summary>
        public XElement WareElement(string id)
        {
            return ShopData.Elements("Ware").FirstOrDefault(w => (string)w.Attribute("id") == id);
        }

        /// <summary>
        /// 用户的店铺，没有时新建
        /// </summary>
        public Dictionary<string, int> ShopOf(string userName)
        {
            Dictionary<string, int> shop;
            if (!Shops.TryGetValue(userName, out shop))
            {
                Shops[userName] = shop = new Dictionary<string, int>();
            }
            return shop;
        }

        /// <summary>
        /// 商品元素在 userName 用户眼中的样子（含其店铺状态）
        /// </summary>
        public WaresInfo WaresOf(XElement w, string userName)
        {
            int state;
            ShopOf(userName).TryGetValue((string)w.Attribute("id"), out state);
            return new WaresInfo
            {
                WaresID = (string)w.Attribute("id"),
                Title = (string)w.Attribute("title"),
                Supplier = (string)w.Attribute("supplier"),
                Brand = (string)w.Attribute("brand"),
                InPrice = (decimal)w.Attribute("inprice"),
                OutPrice = (decimal)w.Attribute("outprice"),
                Num = (int)w.Attribute("num"),
                TemplateID = (string)w.Attribute("template"),
                ShopState = state
            };
        }
    }
}
