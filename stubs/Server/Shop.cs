// Back-end stand-in (stubs/Server): the SOAP handlers of the SHOP area (wares, distributions, templates),
// answered from Store.Shop.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FennoNex.Material.ServiceDataContract;
using FennoNex.Material.ServiceDataContract.Template;
using FennoNex.Material.ServiceDataContract.Wares;

namespace StubServer
{
    public partial class StubServer
    {
        /// <summary>
        /// 第 PageIndex 页（页码从1起，越过末页为空页），total 为总数
        /// </summary>
        private static List<T> ShopPage<T>(WaresPageRequest request, IEnumerable<T> all, out int total)
        {
            if (request.PageIndex < 1 || request.PageSize < 1)
            {
                throw new StubFault("分页参数错误");
            }
            List<T> list = all.ToList();
            total = list.Count;
            return list.Skip((request.PageIndex - 1) * request.PageSize).Take(request.PageSize).ToList();
        }

        /// <summary>
        /// 分页的商品列表应答
        /// </summary>
        private static T WaresPage<T>(WaresPageRequest request, IEnumerable<WaresInfo> all) where T : WaresListResponse, new()
        {
            int total;
            List<WaresInfo> page = ShopPage(request, all, out total);
            return new T { Total = total, WaresList = page };
        }

        /// <summary>
        /// 目录中的全部商品（请求者视角）
        /// </summary>
        private IEnumerable<WaresInfo> ShopCatalogue(User user)
        {
            return Store.ShopData.Elements("Ware").Select(w => Store.WaresOf(w, user.Name));
        }

        /// <summary>
        /// 目录中的商品元素，没有时拒绝
        /// </summary>
        private XElement ShopWare(string id)
        {
            return Store.WareElement(id) ?? throw new StubFault("商品不存在:" + id);
        }

        [Soap("QueryWaresById")]
        private object QueryWaresById(object body)
        {
            QueryWaresByIdRequest request = (QueryWaresByIdRequest)body;
            User user = Store.UserOf(request);
            return new QueryWaresByIdResponse { Wares = Store.WaresOf(ShopWare(request.WaresID), user.Name) };
        }

        /// <summary>
        /// 请求者店铺中的商品：WaresType 0 所有 1 仓库中 2 出售中
        /// </summary>
        [Soap("QueryWaresFullInfoList")]
        private object QueryWaresFullInfoList(object body)
        {
            QueryWaresFullInfoListRequest request = (QueryWaresFullInfoListRequest)body;
            User user = Store.UserOf(request);
            if (request.WaresType < 0 || request.WaresType > 2)
            {
                throw new StubFault("商品类型错误");
            }
            return WaresPage<QueryWaresFullInfoListResponse>(request,
                ShopCatalogue(user).Where(w => w.ShopState != 0 && (request.WaresType == 0 || w.ShopState == request.WaresType)));
        }

        /// <summary>
        /// 商品ID等于 Condition 或商品名含 Condition，且品牌为 Brand（空为不限）
        /// </summary>
        [Soap("QueryWarseByConditionList")]
        private object QueryWarseByConditionList(object body)
        {
            QueryWarseByConditionListRequest request = (QueryWarseByConditionListRequest)body;
            User user = Store.UserOf(request);
            string condition = request.Condition ?? "";
            return WaresPage<QueryWarseByConditionListResponse>(request, ShopCatalogue(user)
                .Where(w => w.WaresID == condition || w.Title.Contains(condition))
                .Where(w => string.IsNullOrEmpty(request.Brand) || w.Brand == request.Brand));
        }

        [Soap("GetOfficialRecommendedWaresList")]
        private object GetOfficialRecommendedWaresList(object body)
        {
            GetOfficialRecommendedWaresListRequest request = (GetOfficialRecommendedWaresListRequest)body;
            User user = Store.UserOf(request);
            return WaresPage<GetOfficialRecommendedWaresListResponse>(request, Store.ShopData.Elements("Ware")
                .Where(w => (string)w.Attribute("official") == "1").Select(w => Store.WaresOf(w, user.Name)));
        }

        /// <summary>
        /// 推荐商品，按 hot 顺序
        /// </summary>
        [Soap("QueryRecommandInfoList")]
        private object QueryRecommandInfoList(object body)
        {
            User user = Store.UserOf((QueryRecommandInfoListRequest)body);
            List<WaresInfo> list = Store.ShopData.Elements("Ware").Where(w => w.Attribute("hot") != null)
                .OrderBy(w => (int)w.Attribute("hot")).Select(w => Store.WaresOf(w, user.Name)).ToList();
            return new QueryRecommandInfoListResponse { Total = list.Count, WaresList = list };
        }

        [Soap("QueryBrandRecommandInfoList")]
        private object QueryBrandRecommandInfoList(object body)
        {
            Store.UserOf((QueryBrandRecommandInfoListRequest)body);
            return new QueryBrandRecommandInfoListResponse
            {
                BrandList = Store.ShopData.Elements("Brand").Select(b => new WaresBrandInfo
                {
                    Company = (string)b.Attribute("company"),
                    Image = (string)b.Attribute("image"),
                    UserName = (string)b.Attribute("username")
                }).ToList()
            };
        }

        /// <summary>
        /// 供货商的分销，Supplier 为空时全部
        /// </summary>
        [Soap("GetDistributionList")]
        private object GetDistributionList(object body)
        {
            GetDistributionListRequest request = (GetDistributionListRequest)body;
            Store.UserOf(request);
            int total;
            List<WaresDistributionInfo> page = ShopPage(request, Store.ShopData.Elements("Distribution")
                .Where(d => string.IsNullOrEmpty(request.Supplier) || (string)d.Attribute("supplier") == request.Supplier)
                .Select(d => new WaresDistributionInfo
                {
                    DistributionID = (string)d.Attribute("id"),
                    Name = (string)d.Attribute("name"),
                    Supplier = (string)d.Attribute("supplier"),
                    WaresCount = ShopDistributedWares(d).Length
                }), out total);
            return new GetDistributionListResponse { Total = total, DistributionList = page };
        }

        private static string[] ShopDistributedWares(XElement distribution)
        {
            return ((string)distribution.Attribute("wares")).Split(' ');
        }

        /// <summary>
        /// 一个分销的商品及其在请求者店铺中的状态
        /// </summary>
        [Soap("GetDistributionDetailList")]
        private object GetDistributionDetailList(object body)
        {
            GetDistributionDetailListRequest request = (GetDistributionDetailListRequest)body;
            User user = Store.UserOf(request);
            XElement distribution = Store.ShopData.Elements("Distribution").FirstOrDefault(d => (string)d.Attribute("id") == request.DistributionID)
                ?? throw new StubFault("分销不存在:" + request.DistributionID);
            List<WaresInfo> list = ShopDistributedWares(distribution).Select(id => Store.WaresOf(ShopWare(id), user.Name)).ToList();
            return new GetDistributionDetailListResponse { Total = list.Count, WaresList = list };
        }

        /// <summary>
        /// 请求者（供货商）的商品在各分销商店铺中的记录
        /// </summary>
        [Soap("GetDistributionedWaresList")]
        private object GetDistributionedWaresList(object body)
        {
            User user = Store.UserOf((GetDistributionedWaresListRequest)body);
            return new GetDistributionedWaresListResponse
            {
                RecordList = Store.Shops.SelectMany(s => s.Value.Select(e => new { Distributor = s.Key, Ware = Store.WareElement(e.Key), State = e.Value }))
                    .Where(r => (string)r.Ware.Attribute("supplier") == user.Name)
                    .Select(r => new WaresDistributionRecord
                    {
                        Distributor = r.Distributor,
                        WaresID = (string)r.Ware.Attribute("id"),
                        Title = (string)r.Ware.Attribute("title"),
                        ShopState = r.State
                    }).ToList()
            };
        }

        /// <summary>
        /// 上架（出售中）或下架（仓库中）请求者店铺中的商品；下架的须在店铺中
        /// </summary>
        [Soap("ManageWares")]
        private object ManageWares(object body)
        {
            ManageWaresRequest request = (ManageWaresRequest)body;
            User user = Store.UserOf(request);
            if (request.WaresIDList == null || request.WaresIDList.Count == 0)
            {
                throw new StubFault("未指定商品");
            }
            Dictionary<string, int> shop = Store.ShopOf(user.Name);
            List<XElement> wares = request.WaresIDList.Select(ShopWare).ToList();
            string absent = request.OnSale ? null : request.WaresIDList.FirstOrDefault(id => !shop.ContainsKey(id));
            if (absent != null)
            {
                throw new StubFault("商品不在店铺中:" + absent);
            }
            foreach (string id in request.WaresIDList)
            {
                shop[id] = request.OnSale ? 2 : 1;
            }
            return new ManageWaresResponse { Total = wares.Count, WaresList = wares.Select(w => Store.WaresOf(w, user.Name)).ToList() };
        }

        /// <summary>
        /// 供货商修改自己的商品：商品名、价格、库存、运费模板
        /// </summary>
        [Soap("UpdateWares")]
        private object UpdateWares(object body)
        {
            UpdateWaresRequest request = (UpdateWaresRequest)body;
            User user = Store.UserOf(request);
            WaresInfo wares = request.Wares;
            if (wares == null || string.IsNullOrEmpty(wares.Title) || wares.InPrice < 0 || wares.OutPrice < 0 || wares.Num < 0)
            {
                throw new StubFault("商品信息不完整");
            }
            XElement w = ShopWare(wares.WaresID);
            if ((string)w.Attribute("supplier") != user.Name)
            {
                throw new StubFault("只能修改自己的商品");
            }
            if (!string.IsNullOrEmpty(wares.TemplateID) && ShopTemplate(wares.TemplateID) == null)
            {
                throw new StubFault("模板不存在:" + wares.TemplateID);
            }
            w.SetAttributeValue("title", wares.Title);
            w.SetAttributeValue("inprice", wares.InPrice);
            w.SetAttributeValue("outprice", wares.OutPrice);
            w.SetAttributeValue("num", wares.Num);
            w.SetAttributeValue("template", wares.TemplateID);
            return new UpdateWaresResponse { Wares = Store.WaresOf(w, user.Name) };
        }

        private XElement ShopTemplate(string id)
        {
            return Store.ShopData.Elements("Template").FirstOrDefault(t => (string)t.Attribute("id") == id);
        }

        [Soap("QueryTemplateById")]
        private object QueryTemplateById(object body)
        {
            QueryTemplateByIdRequest request = (QueryTemplateByIdRequest)body;
            Store.UserOf(request);
            XElement t = ShopTemplate(request.TemplateID) ?? throw new StubFault("模板不存在:" + request.TemplateID);
            return new QueryTemplateByIdResponse
            {
                Template = new PostTemplateInfo
                {
                    TemplateID = (string)t.Attribute("id"),
                    Name = (string)t.Attribute("name"),
                    Valuation = (int)t.Attribute("valuation"),
                    FeeList = t.Elements("Fee").Select(f => new PostTemplateFee
                    {
                        Destination = (string)f.Attribute("destination"),
                        StartStandard = (int)f.Attribute("start_standard"),
                        StartFee = (decimal)f.Attribute("start_fee"),
                        AddStandard = (int)f.Attribute("add_standard"),
                        AddFee = (decimal)f.Attribute("add_fee")
                    }).ToList()
                }
            };
        }
    }
}
