/*
 * Checks the prebuilt data sets that StaticFieldsFactory hands out by reading each static instance
 * and asserting row counts, row order and the parents reached through the typed relations. Because
 * the expected arrays are compared in sequence, they pin both the content and the order of the
 * rows. The tests only read these instances and never write to them.
 */
using System.Linq;
using cn.fennonex.desktop.fenxiao.service.model.stat;
using cn.fennonex.desktop.fenxiao.service.model.stat.shop;
using Xunit;

namespace cn.fennonex.desktop.fenxiao.service.Tests
{
    public class StaticFieldsFactoryTests
    {
        [Fact]
        public void TradeTablesHoldTheirCodes()
        {
            var ds = StaticFieldsFactory.TradeItemInfoInstance;
            // The property is expected to give back the same object each time, so every caller
            // shares one instance.
            Assert.Same(ds, StaticFieldsFactory.TradeItemInfoInstance);
            // Counts are compared table by table in the order of the Tables collection, so adding
            // a row or moving a table breaks this check. The Cast is needed because
            // DataTableCollection is not generic.
            Assert.Equal(new[] { 5, 4, 9, 2, 2, 9, 42 }, ds.Tables.Cast<System.Data.DataTable>().Select(t => t.Rows.Count));
            Assert.Equal("等待买家付款", ds.TradeStatus.Single(r => r.ID == 0).Name);
            // One logistics name has two codes here, so a lookup by name can return several rows.
            // They come back in table order.
            Assert.Equal(new[] { "998", "485" }, ds.LogisticsCompanyDT.Where(r => r.Name == "东骏快捷物流").Select(r => r.Code));
        }

        [Fact]
        public void CitiesSitUnderTheirProvinceAndDistrictsUnderTheirCity()
        {
            var ds = StaticFieldsFactory.ChinaAllCitiesDataInfoInstance;
            // A "无" (none) province comes first, and the next check shows that it has its own "无"
            // city.
            Assert.Equal(new[] { "无", "北京市", "上海市", "广东省" }, ds.Provinces.Select(p => p.ProvinceName));
            // Each city's parent is reached through the ProvincesRow relation, so both 广东省 cities
            // resolve to the same province row.
            Assert.Equal(new[] { "无/无", "北京市/北京市", "上海市/上海市", "广州市/广东省", "深圳市/广东省" }, ds.Cities.Select(c => c.CityName + "/" + c.ProvincesRow.ProvinceName));
            Assert.Equal(new[] { "福田区", "南山区" }, ds.Districts.Where(d => d.CitiesRow.CityID == "440300").Select(d => d.DistrictName));
            // The first district climbs two relations to reach the "无" province, which shows the
            // none rows are linked all the way up.
            Assert.Equal("无", ds.Districts.First().CitiesRow.ProvincesRow.ProvinceName);
            // The table holds nine district rows, while DistrictModelInstance below holds eight,
            // so the two are not one-to-one copies.
            Assert.Equal(9, ds.Districts.Rows.Count);

            var area = StaticFieldsFactory.TemplateAreaSelectedInstance;
            // Unlike the city data set, this one has no "无" province, and each of its rows carries
            // a Zip.
            Assert.Equal(new[] { "北京市 100000", "上海市 200000", "广东省 510000" }, area.Provinces.Select(p => p.ProvinceName + " " + p.Zip));
            Assert.Equal(new[] { "广州市 510000", "深圳市 518000" }, area.Cities.Where(c => c.ProvincesRow.ProvinceID == "440000").Select(c => c.CityName + " " + c.Zip));

            var districts = StaticFieldsFactory.DistrictModelInstance;
            Assert.Equal(8, districts.Count);
            // The entry is checked at index 5, so the order of the list is part of what is tested.
            Assert.Equal("440106 天河区 510630", string.Join(" ", districts[5].AreaId, districts[5].Name, districts[5].Zip));
        }

        [Fact]
        public void CategoriesHangUnderTheirParents()
        {
            var ds = StaticFieldsFactory.ShopItemInfoInstance;
            Assert.Equal(new[] { "服饰鞋包", "手机数码" }, ds.ShopItemLevel.Select(r => r.Name));
            // Each top-level category gets its own "无" level-one row, placed before its real
            // children.
            Assert.Equal(new[] { "无/服饰鞋包", "女装/女士精品/服饰鞋包", "无/手机数码", "手机/手机数码" }, ds.ShopItemLevelOne.Select(r => r.Name + "/" + r.ShopItemLevelRow.Name));
            // The -1 entries are the "无" rows at level two. Each comes before its category's real
            // IDs.
            Assert.Equal(new[] { -1, 11, 12, -1, 21 }, ds.ShopItemLevelTwo.Select(r => r.ID));
            Assert.Equal(new[] { "雪纺连衣裙/连衣裙", "针织连衣裙/连衣裙", "短袖T恤/T恤", "5G手机/智能手机" }, ds.ShopItemLevelThree.Select(r => r.Name + "/" + r.ShopItemLevelTwoRow.Name));
            // Walks up from level three through two relations to show that the chain is joined at
            // every level.
            Assert.Equal("女装/女士精品", ds.ShopItemLevelThree.First().ShopItemLevelTwoRow.ShopItemLevelOneRow.Name);
            // Single fails if no TOPItemStatus row is marked default or if more than one is.
            Assert.Equal("无", ds.TOPItemStatus.Single(r => r.IsDefault).Code);
        }

        [Fact]
        public void NoneRowsHangUnderTheirOwnCategory()
        {
            var ds = StaticFieldsFactory.ShopItemInfoInstance;
            // The none rows are picked by their -1 ID, not by name.
            var noneRows = ds.ShopItemLevelOne.Where(r => r.ID == -1).ToList();
            Assert.Equal(new[] { "服饰鞋包", "手机数码" }, noneRows.Select(r => r.ShopItemLevelRow.Name));
            foreach (var none in noneRows)
            {
                // The child rows are found through the relation's name, so renaming
                // FK_ShopItemLevelOne_ShopItemLevelTwo breaks this lookup. Assert.Single also
                // requires exactly one child per none row.
                var child = (ShopItemInfoDataSet.ShopItemLevelTwoRow)Assert.Single(none.GetChildRows("FK_ShopItemLevelOne_ShopItemLevelTwo"));
                Assert.Equal("无", child.Name);
                // Checks by reference that the child's parent accessor leads back to the same row
                // it was reached from.
                Assert.Same(none, child.ShopItemLevelOneRow);
            }
        }

        [Fact]
        public void SalePropsAndValuesJoinTheirParts()
        {
            // Each sale prop pairs two property names and IDs with a TOP class ID. The values
            // below point to a prop by PID and repeat that prop's name as PName.
            Assert.Equal(new[] { "1 颜色分类 1627207 尺码 20509 50010850", "2 颜色分类 1627207 鞋码 20549 50012027" },
                StaticFieldsFactory.ShopItemSalePropInstance.Select(p => string.Join(" ", p.ID, p.PropOneName, p.PropOneID, p.PropTwoName, p.PropTwoID, p.TOPClassID)));
            Assert.Equal(new[] { "1 白色 28320 1627207 颜色分类", "2 黑色 28341 1627207 颜色分类", "3 S 28314 20509 尺码", "4 M 28315 20509 尺码", "5 L 28316 20509 尺码" },
                StaticFieldsFactory.ShopItemSalePropValueInstance.Select(v => string.Join(" ", v.ID, v.Name, v.VID, v.PID, v.PName)));
        }
    }
}
