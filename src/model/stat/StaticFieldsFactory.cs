/*
 * Builds a set of lookup tables and lists on first read and keeps each in a static field for the
 * rest of the process. Trade codes and item status codes are written in as fixed rows. Regions,
 * item categories, sale properties and property values are read from XML resources embedded in
 * this assembly. Each XML getter picks a resource by a lowercase substring of its manifest name,
 * reads it as text, cuts out the span from the first opening root tag to the last closing root
 * tag, and loads that span with LINQ to XML. Each getter has its own field, so they can be read in
 * any order, and the region resource is parsed separately by three of them.
 */
using cn.fennonex.desktop.fenxiao.service.model.stat.shop;
using cn.fennonex.desktop.fenxiao.service.model.stat.trade;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Linq;

namespace cn.fennonex.desktop.fenxiao.service.model.stat
{
    /// <summary>
    /// Every public getter here follows one pattern: check its private field for null, build and
    /// fill a new instance once, then return that same instance on every later read, so changes a
    /// caller makes to a returned data set or list are seen by all later callers.
    /// </summary>
    public static class StaticFieldsFactory
    {
        #region 交易相关
        /// <summary>
        /// Stays null until the first read of TradeItemInfoInstance; after that it holds the filled
        /// data set.
        /// </summary>
        private static TradeItemInfoDataSet _TradeItemInfoInstance = null;
        /// <summary>
        /// 交易相关内容
        /// </summary>
        public static TradeItemInfoDataSet TradeItemInfoInstance
        {
            // NoInlining stops the JIT from inlining this getter, so it always runs as its own
            // call.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Only the first read does the work below; later reads go straight to the return.
                if (_TradeItemInfoInstance == null)
                {
                    // The new, empty data set is stored in the field first and then filled in
                    // place, one table at a time.
                    _TradeItemInfoInstance = new TradeItemInfoDataSet();

                    #region 交易状态
                    // Trade status codes run 0 to 4, while every other fixed table in this getter
                    // starts at 1.
                    _TradeItemInfoInstance.TradeStatus.AddTradeStatusRow(0, "等待买家付款");
                    _TradeItemInfoInstance.TradeStatus.AddTradeStatusRow(1, "卖家已发货");
                    _TradeItemInfoInstance.TradeStatus.AddTradeStatusRow(2, "买家已签收");
                    _TradeItemInfoInstance.TradeStatus.AddTradeStatusRow(3, "交易成功(卖家已见款发货)");
                    _TradeItemInfoInstance.TradeStatus.AddTradeStatusRow(4, "交易关闭");
                    #endregion

                    #region 物流方式
                    // Postage modes use codes 1 to 4; no row has code 0.
                    _TradeItemInfoInstance.PostWay.AddPostWayRow(1, "买家承担");
                    _TradeItemInfoInstance.PostWay.AddPostWayRow(2, "卖家包邮");
                    _TradeItemInfoInstance.PostWay.AddPostWayRow(3, "买家自提");
                    _TradeItemInfoInstance.PostWay.AddPostWayRow(4, "卖家代付物流费");
                    #endregion

                    #region 服务类型
                    // Service types are plain integer codes 1 to 9, each paired with its label.
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(1, "退换货");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(2, "我要报修");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(3, "补寄货品");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(4, "补发货品");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(5, "维修退货");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(6, "维修补寄配件");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(7, "返修退货退运费");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(8, "换货成功买家退运费");
                    _TradeItemInfoInstance.TradeRefuseType.AddTradeRefuseTypeRow(9, "补发货品退货");
                    #endregion

                    #region  退货处理
                    // Two seller-side outcomes for a return request: 1 when the seller agrees and
                    // waits for the goods, 2 when the seller refuses.
                    _TradeItemInfoInstance.TradeRefuseRecStatus.AddTradeRefuseRecStatusRow(1, "卖家已经同意退货，等待买家退货");
                    _TradeItemInfoInstance.TradeRefuseRecStatus.AddTradeRefuseRecStatusRow(2, "卖家拒绝退货申请");
                    #endregion

                    #region  退货状态
                    // Two buyer-side outcomes: 1 when the goods were sent back with carrier and
                    // tracking number filled in, 2 when the buyer declines to return them.
                    _TradeItemInfoInstance.TradeRefuseRetStatus.AddTradeRefuseRetStatusRow(1, "买家已经退货（填写退货物流公司和退货货物单号）");
                    _TradeItemInfoInstance.TradeRefuseRetStatus.AddTradeRefuseRetStatusRow(2, "买家拒绝退货");
                    #endregion

                    #region 退货原因
                    // Return reasons 1 to 9, with 9 as the catch-all 其他 entry.
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(1, "7天无理由退货");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(2, "质量问题");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(3, "与商家描述不符");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(4, "商品漏发/错发");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(5, "收到商品时有划痕或破损");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(6, "发票问题");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(7, "快递/物流问题");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(8, "未按约定时间发货");
                    _TradeItemInfoInstance.TradeRefuseReason.AddTradeRefuseReasonRow(9, "其他");
                    #endregion

                    #region 物流公司
                    // Logistics company codes are stored as strings, not integers, and rows go in
                    // the order written here rather than sorted by code.
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("652", "9E物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("967", "EMS经济快递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("597", "EMS合理化（JJS）");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("959", "EMSparcel（EMS大包裹）");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("360", "EUB（黄马甲）");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("623", "Fedex（国际）");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("968", "GDEX（国际）");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("51", "AAE快递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("366", "安得物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("934", "安信达");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("274", "百成大业");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("895", "百福东方国际物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("266", "百世物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("905", "包裹平邮（邮政）");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("997", "保宏物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("876", "北青小红帽");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("587", "邦送物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("817", "程光物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("258", "传喜物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("475", "城际速递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("872", "同城快递(CITY100)");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("995", "城市100");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("940", "大唐物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("891", "达方物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("858", "大恒物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("370", "DHL（中外运敦豪)");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("367", "D速物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("774", "递四方速递");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("497", "大田物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("998", "东骏快捷物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("639", "东瀚物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("391", "东红物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("255", "东礼物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("485", "东骏快捷物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("955", "EMS");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("742", "E速宝");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("369", "飞洋物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("930", "FEDEX");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("879", "FEDEX（国内)");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("626", "凤凰物流");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("666", "FM e-LOGISTICS");
                    _TradeItemInfoInstance.LogisticsCompanyDT.AddLogisticsCompanyDTRow("994", "富日物流");
                    #endregion
                }
                return _TradeItemInfoInstance;
            }
        }
        #endregion

        #region 城市信息
        /// <summary>
        /// Holds the province, city and district tree once built; null until the first read of
        /// ChinaAllCitiesDataInfoInstance.
        /// </summary>
        private static ChinaAllCitiesDataSet _ChinaAllCitiesDataInfoInstance = null;
        /// <summary>
        /// 所有城市信息
        /// </summary>
        public static ChinaAllCitiesDataSet ChinaAllCitiesDataInfoInstance
        {
            // Because this getter is never inlined, Assembly.GetExecutingAssembly inside it
            // reports the assembly that holds this class, the same one
            // typeof(StaticFieldsFactory).Assembly gives below.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_ChinaAllCitiesDataInfoInstance == null)
                {
                    _ChinaAllCitiesDataInfoInstance = new ChinaAllCitiesDataSet();
                    var manifestNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                    // Each name is lowercased before the search, so the match ignores case; First
                    // takes the earliest match in manifest order and throws
                    // InvalidOperationException when no name contains the text.
                    var path = manifestNames.First(n => n.ToLower().IndexOf("pcoloorchinaalldistrics") > -1);
                    Stream manifestResourceStream = typeof(StaticFieldsFactory).Assembly.GetManifestResourceStream(path);

                    string strXml = string.Empty;
                    // Disposing the StreamReader also closes the resource stream it wraps.
                    using (StreamReader stream = new StreamReader(manifestResourceStream))
                    {
                        strXml = stream.ReadToEnd();
                    }
                    // Keeps only the root element and drops any text before or after it. For
                    // example, with "<china>" at index 40 and "</china>" at 900, the length is 900
                    // + 8 - 40 = 868, so the cut runs from 40 through 907, just past the closing
                    // tag. A missing opening tag gives a start of -1 and Substring throws; a
                    // missing closing tag makes either Substring or the XML load below throw.
                    strXml = strXml.Substring(strXml.IndexOf("<china>"), strXml.LastIndexOf("</china>") + "</china>".Length - strXml.IndexOf("<china>"));

                    // The reader sees only the trimmed string, so its root is <china> and the
                    // three lists below come from that root's direct children.
                    using (XmlReader reader = XmlReader.Create(new StringReader(strXml)))
                    {
                        XElement xRoot = XElement.Load(reader);
                        // Element returns null for a missing child, so a resource without
                        // provinces, citys or districts fails here with NullReferenceException.
                        // The three sequences are lazy and are walked again each time they are
                        // used below.
                        IEnumerable<XElement> xeProvinces = xRoot.Element("provinces").Elements("province");
                        IEnumerable<XElement> xeCitys = xRoot.Element("citys").Elements("city");
                        IEnumerable<XElement> xeDistricts = xRoot.Element("districts").Elements("district");

                        // A -1/无 row is added at each level and chained province to city to
                        // district, so a "none" choice exists at the top of every table before any
                        // real data.
                        ChinaAllCitiesDataSet.ProvincesRow provinceRow = _ChinaAllCitiesDataInfoInstance.Provinces.AddProvincesRow("-1", "无");
                        ChinaAllCitiesDataSet.CitiesRow cityRow = _ChinaAllCitiesDataInfoInstance.Cities.AddCitiesRow("-1", "无", provinceRow);
                        _ChinaAllCitiesDataInfoInstance.Districts.AddDistrictsRow("-1", "无", cityRow);

                        // Provinces are added in document order, and each one pulls in its own
                        // cities and districts before the next province starts.
                        foreach (var province in xeProvinces)
                        {
                            // Ids and names stay as text; a province element missing provinceid or
                            // provincename throws NullReferenceException on .Value.
                            provinceRow = _ChinaAllCitiesDataInfoInstance.Provinces.AddProvincesRow(province.Element("provinceid").Value, province.Element("provincename").Value);
                            // Cities are matched by exact text comparison of parentprovinceid with
                            // provinceid, so " 01" and "01" do not match; the whole city list is
                            // scanned once for each province.
                            var citys = xeCitys.Where(c => c.Element("parentprovinceid").Value == province.Element("provinceid").Value);
                            foreach (var city in citys)
                            {
                                // The city row links to provinceRow, which is the province added
                                // on this pass of the outer loop.
                                cityRow = _ChinaAllCitiesDataInfoInstance.Cities.AddCitiesRow(city.Element("cityid").Value, city.Element("cityname").Value, provinceRow);
                                // Districts attach the same way, by exact text match of
                                // parentcityid with this city's cityid, scanning all districts for
                                // each city.
                                var districts = xeDistricts.Where(c => c.Element("parentcityid").Value == city.Element("cityid").Value);
                                foreach (var district in districts)
                                {
                                    _ChinaAllCitiesDataInfoInstance.Districts.AddDistrictsRow(district.Element("districtid").Value, district.Element("districtname").Value, cityRow);
                                }
                            }

                        }
                    }
                }
                return _ChinaAllCitiesDataInfoInstance;
            }
        }
        #endregion

        #region 宝贝管理-宝贝相关
        /// <summary>
        /// Holds the item category tree and the fixed item status tables; null until the first read
        /// of ShopItemInfoInstance.
        /// </summary>
        private static ShopItemInfoDataSet _ShopItemInfoInstance = null;
        public static ShopItemInfoDataSet ShopItemInfoInstance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_ShopItemInfoInstance == null)
                {
                    _ShopItemInfoInstance = new ShopItemInfoDataSet();
                    var manifestNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                    // Same resource lookup as the region getter, with a different name substring;
                    // First throws if nothing matches.
                    var path = manifestNames.First(n => n.ToLower().IndexOf("parameteroutlookdataxml") > -1);
                    Stream manifestResourceStream = typeof(StaticFieldsFactory).Assembly.GetManifestResourceStream(path);

                    string strXml = string.Empty;
                    using (StreamReader stream = new StreamReader(manifestResourceStream))
                    {
                        strXml = stream.ReadToEnd();
                    }
                    // Same cut as the region text, using <itemoutlook> as the root, so the first
                    // opening and last closing itemoutlook tags must both be present.
                    strXml = strXml.Substring(strXml.IndexOf("<itemoutlook>"), strXml.LastIndexOf("</itemoutlook>") + "</itemoutlook>".Length - strXml.IndexOf("<itemoutlook>"));

                    using (XmlReader reader = XmlReader.Create(new StringReader(strXml)))
                    {
                        XElement xRoot = XElement.Load(reader);
                        // The four lists fill tables one step down in name: level fills
                        // ShopItemLevel, leveltwo fills ShopItemLevelOne, levelthree fills
                        // ShopItemLevelTwo and levelfour fills ShopItemLevelThree.
                        IEnumerable<XElement> xeLevels = xRoot.Element("itemlevels").Elements("level");
                        IEnumerable<XElement> xeLevelTwos = xRoot.Element("itemleveltwo").Elements("leveltwo");
                        IEnumerable<XElement> xeLevelThrees = xRoot.Element("itemlevelthree").Elements("levelthree");
                        IEnumerable<XElement> xeLevelFours = xRoot.Element("itemlevelfour").Elements("levelfour");
                        // Top-level ids must parse as integers after trimming, or int.Parse throws
                        // FormatException and the build stops.
                        foreach (var levelXE in xeLevels)
                        {
                            //更新商品4级分类【一级】
                            var levelRow = _ShopItemInfoInstance.ShopItemLevel.AddShopItemLevelRow(int.Parse(levelXE.Element("levelid").Value.Trim()), levelXE.Element("name").Value);

                            //更新商品4级分类【二级】
                            var levelOneRow = _ShopItemInfoInstance.ShopItemLevelOne.AddShopItemLevelOneRow(-1, "无", "无", levelRow);
                            // Each top level gets its own pair of -1/无 placeholders, a level-one
                            // row under it and a level-two row under that placeholder, so every
                            // depth offers a "none" choice; with 30 top levels this adds 30
                            // placeholder rows to each of the two tables.
                            var levelTwoRow = _ShopItemInfoInstance.ShopItemLevelTwo.AddShopItemLevelTwoRow(-1, "无", "无", levelOneRow);
                            // A leveltwo element belongs here when its own levelid equals the top
                            // level's levelid, so the level-one rows added in this loop carry the
                            // same id value as their top level.
                            var levelTwoList = xeLevelTwos.Where(sub => sub.Element("levelid").Value == levelXE.Element("levelid").Value);
                            foreach (var LevelOneXE in levelTwoList)
                            {
                                // PId is kept as text and is not parsed; the row links to
                                // levelRow, the top level of the current pass.
                                levelOneRow = _ShopItemInfoInstance.ShopItemLevelOne.AddShopItemLevelOneRow(int.Parse(LevelOneXE.Element("levelid").Value.Trim()), LevelOneXE.Element("name").Value, LevelOneXE.Element("PId").Value, levelRow);
                                // levelthree children are matched by exact text comparison of
                                // levelthreeparentid with this element's levelid.
                                var levelThreeList = xeLevelThrees.Where(sml => sml.Element("levelthreeparentid").Value == LevelOneXE.Element("levelid").Value);
                                foreach (var LevelTwoXE in levelThreeList)
                                {
                                    // levelTwoRow is replaced here, so the level-four rows below
                                    // attach to the level-two row just added; when a level-one
                                    // element has no levelthree children, the placeholder stays in
                                    // levelTwoRow and nothing below reads it.
                                    levelTwoRow = _ShopItemInfoInstance.ShopItemLevelTwo.AddShopItemLevelTwoRow(int.Parse(LevelTwoXE.Element("levelid").Value.Trim()), LevelTwoXE.Element("name").Value, LevelTwoXE.Element("PId").Value, levelOneRow);

                                    // levelfour children are matched by exact text comparison of
                                    // levelfourparentid with the levelthree element's levelid.
                                    var levelFourList = xeLevelFours.Where(sml => sml.Element("levelfourparentid").Value == LevelTwoXE.Element("levelid").Value);
                                    foreach (var levelFourXE in levelFourList)
                                    {
                                        // Ids at every depth go through Trim and then int.Parse,
                                        // so surrounding spaces are allowed but any non-numeric id
                                        // throws.
                                        _ShopItemInfoInstance.ShopItemLevelThree.AddShopItemLevelThreeRow(int.Parse(levelFourXE.Element("levelid").Value.Trim()), levelFourXE.Element("name").Value, levelFourXE.Element("PId").Value, levelTwoRow);
                                    }
                                }
                            }
                        }
                    }

                    #region 宝贝上下架
                    // The fixed tables are filled only after the whole XML tree has been added,
                    // and each starts with a -1/无 row like the placeholders above.
                    _ShopItemInfoInstance.ShopItemShelves.AddShopItemShelvesRow(-1, "无");
                    _ShopItemInfoInstance.ShopItemShelves.AddShopItemShelvesRow(0, "正在出售中");
                    _ShopItemInfoInstance.ShopItemShelves.AddShopItemShelvesRow(1, "从仓库中获取（已下架）");
                    #endregion

                    #region 宝贝审核
                    // Review states use codes 0 to 3 after the -1 placeholder.
                    _ShopItemInfoInstance.ShopItemExamine.AddShopItemExamineRow(-1, "无");
                    _ShopItemInfoInstance.ShopItemExamine.AddShopItemExamineRow(0, "审核不通过");
                    _ShopItemInfoInstance.ShopItemExamine.AddShopItemExamineRow(1, "等待审核");
                    _ShopItemInfoInstance.ShopItemExamine.AddShopItemExamineRow(2, "审核已通过");
                    _ShopItemInfoInstance.ShopItemExamine.AddShopItemExamineRow(3, "商品不允许上架");
                    #endregion

                    #region 宝贝下架原因
                    // Off-shelf reasons use codes 0 to 2 after the -1 placeholder.
                    _ShopItemInfoInstance.UndercarriageReason.AddUndercarriageReasonRow(-1, "无");
                    _ShopItemInfoInstance.UndercarriageReason.AddUndercarriageReasonRow(0, "因运费问题重新编辑宝贝进行下架");
                    _ShopItemInfoInstance.UndercarriageReason.AddUndercarriageReasonRow(1, "因宝贝被后台退回删除后进行下架");
                    _ShopItemInfoInstance.UndercarriageReason.AddUndercarriageReasonRow(2, "因其他原因下架该宝贝");
                    #endregion

                    #region 宝贝状态
                    // Status keys here are text, not numbers, and only the 无 row passes true as
                    // its third value.
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("无", "无", true);
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("Timeing", "定时上架", false);
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("Ready", "库中未上架", false);
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("Up", "在架上销售", false);
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("Expire", "过期（一周过期视为下架）", false);
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("Fail", "平台首页推荐位", false);
                    _ShopItemInfoInstance.TOPItemStatus.AddTOPItemStatusRow("Picture", "平台首页正在展示推荐内容", false);
                    #endregion
                }
                return _ShopItemInfoInstance;
            }
        }

        #endregion

        #region 宝贝属性组成
        /// <summary>
        /// Flat list of sale properties built by joining three XML resources; null until the first
        /// read of ShopItemSalePropInstance.
        /// </summary>
        private static List<ShopItemSalePropModel> _ShopItemSalePropInstance = null;
        public static List<ShopItemSalePropModel> ShopItemSalePropInstance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_ShopItemSalePropInstance == null)
                {
                    _ShopItemSalePropInstance = new List<ShopItemSalePropModel>();
                    var manifestNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                    // All three resources must be present; each First throws
                    // InvalidOperationException when its name substring matches nothing.
                    var path = manifestNames.First(n => n.ToLower().IndexOf("outlookthreeattributedataxml") > -1);
                    var pathOne = manifestNames.First(n => n.ToLower().IndexOf("outlookoneattributedataxml") > -1);
                    var pathTwo = manifestNames.First(n => n.ToLower().IndexOf("outlooktwoattributedataxml") > -1);
                    // Names cross over here. The "three" resource is read into strXmlOne, parsed
                    // as xRootThree, and its props are called xePropThrees. The "one" resource ends
                    // up as xRootOne and xePropOnes, and the "two" resource as xRootTwo and
                    // xePropTwos.
                    Stream manifestResourceStreamOne = typeof(StaticFieldsFactory).Assembly.GetManifestResourceStream(path);
                    Stream manifestResourceStreamTwo = typeof(StaticFieldsFactory).Assembly.GetManifestResourceStream(pathOne);
                    Stream manifestResourceStreamThree = typeof(StaticFieldsFactory).Assembly.GetManifestResourceStream(pathTwo);
                    string strXmlOne = string.Empty;
                    string strXmlTwo = string.Empty;
                    string strXmlThree = string.Empty;
                    // Each reader is disposed as soon as its text has been read, which also closes
                    // the resource stream behind it.
                    using (StreamReader stream = new StreamReader(manifestResourceStreamOne))
                    {
                        strXmlOne = stream.ReadToEnd();
                    }
                    using (StreamReader stream = new StreamReader(manifestResourceStreamTwo))
                    {
                        strXmlTwo = stream.ReadToEnd();
                    }
                    using (StreamReader stream = new StreamReader(manifestResourceStreamThree))
                    {
                        strXmlThree = stream.ReadToEnd();
                    }
                    // Each text is cut to its own root tag with a case-sensitive search, so the
                    // resource matched by outlookthreeattributedataxml must contain
                    // outlookthreeAttribute, the one matched by outlookoneattributedataxml must
                    // contain outlookoneAttribute, and the one matched by
                    // outlooktwoattributedataxml must contain outlooktwoAttribute.
                    strXmlOne = strXmlOne.Substring(strXmlOne.IndexOf("<outlookthreeAttribute>"), strXmlOne.LastIndexOf("</outlookthreeAttribute>") + "</outlookthreeAttribute>".Length - strXmlOne.IndexOf("<outlookthreeAttribute>"));
                    strXmlTwo = strXmlTwo.Substring(strXmlTwo.IndexOf("<outlookoneAttribute>"), strXmlTwo.LastIndexOf("</outlookoneAttribute>") + "</outlookoneAttribute>".Length - strXmlTwo.IndexOf("<outlookoneAttribute>"));
                    strXmlThree = strXmlThree.Substring(strXmlThree.IndexOf("<outlooktwoAttribute>"), strXmlThree.LastIndexOf("</outlooktwoAttribute>") + "</outlooktwoAttribute>".Length - strXmlThree.IndexOf("<outlooktwoAttribute>"));
                    // Declared once and reset on each pass of the loop below.
                    int salePropId, topClassId;
                    using (XmlReader xmlReaderOne = XmlReader.Create(new StringReader(strXmlOne)))
                    using (XmlReader xmlReaderTwo = XmlReader.Create(new StringReader(strXmlTwo)))
                    using (XmlReader xmlReaderThree = XmlReader.Create(new StringReader(strXmlThree)))
                    {
                        // XElement.Load reads each tree fully into memory, so the deferred joins
                        // below do not depend on the readers.
                        XElement xRootThree = XElement.Load(xmlReaderOne);
                        XElement xRootOne = XElement.Load(xmlReaderTwo);
                        XElement xRootTwo = XElement.Load(xmlReaderThree);
                        IEnumerable<XElement> xePropThrees = xRootThree.Element("propthree").Elements("prop");
                        IEnumerable<XElement> xePropOnes = xRootOne.Element("propone").Elements("prop");
                        IEnumerable<XElement> xePropTwos = xRootTwo.Element("proptwo").Elements("prop");
                        // Each proptwo element is paired with the propone elements whose pid
                        // equals its pidvalue, then with the propthree elements whose pid equals
                        // that same pidvalue. Every field except TOPClassID is read from the first
                        // matching propone element; TOPClassID is the pidvalue of the first
                        // matching propthree element, and the proptwo element only supplies the
                        // join key. The query is deferred and runs in the foreach below, where a
                        // proptwo with no propone or no propthree match makes First throw
                        // InvalidOperationException.
                        var list = xePropTwos.GroupJoin(
                        xePropOnes,
                        r => r.Element("pidvalue").Value,
                        c => c.Element("pid").Value,
                        (r, rc) => new { r, rc }).GroupJoin(
                        xePropThrees, s => s.r.Element("pidvalue").Value,
                        name => name.Element("pid").Value,
                        (c, rs) => new
                        {
                            SalePropID = c.rc.First().Element("propvalueid").Value,
                            PropOneName = c.rc.First().Element("value").Value,
                            PropOneID = c.rc.First().Element("pidvalue").Value,
                            PropTwoName = c.rc.First().Element("propname").Value,
                            PropTwoID = c.rc.First().Element("pid").Value,
                            PropThreeName = c.rc.First().Element("propthreename").Value,
                            PropThreeID = c.rc.First().Element("propthreeid").Value,
                            TOPClassID = rs.First().Element("pidvalue").Value,
                            Examine = false
                        });

                        // For example, SalePropID "20509" with TOPClassID "50011" is added as
                        // 20509 and 50011, while SalePropID "0" or "n/a" parses to 0 and is
                        // skipped.
                        foreach (var info in list)
                        {
                            // TryParse writes 0 on failure. The filter drops entries whose SalePropID
                            // is 0 or not an integer, and entries whose TOPClassID is not an integer
                            // or reads exactly −99.
                            salePropId = topClassId = -99;
                            // The -99 assigned just above is overwritten here whatever the
                            // outcome, because TryParse always sets its out value.
                            int.TryParse(info.SalePropID, out salePropId);
                            // Without this reset a non-numeric TOPClassID would leave 0, which
                            // passes the -99 check; "abc", for example, becomes 0, is reset to -99
                            // and the entry is dropped.
                            if (!int.TryParse(info.TOPClassID, out topClassId)) topClassId = -99;
                            if (salePropId != 0 && topClassId != -99)
                            {
                                // GroupJoin keeps proptwo document order, so the list follows that
                                // order minus the skipped entries; the name and id strings go in
                                // unchanged as text.
                                _ShopItemSalePropInstance.Add(new ShopItemSalePropModel(salePropId, info.PropOneName, info.PropOneID, info.PropTwoName, info.PropTwoID, info.PropThreeName, info.PropThreeID, topClassId));
                            }
                        }
                    }
                }
                return _ShopItemSalePropInstance;
            }
        }
        #endregion

        #region 宝贝属性选择值组成
        /// <summary>
        /// Flat list of property values built by joining three more XML resources; null until the
        /// first read of ShopItemSalePropValueInstance.
        /// </summary>
        private static List<ShopItemSalePropValueModel> _ShopItemSalePropValueInstance = null;
        public static List<ShopItemSalePropValueModel> ShopItemSalePropValueInstance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_ShopItemSalePropValueInstance == null)
                {
                    _ShopItemSalePropValueInstance = new List<ShopItemSalePropValueModel>();
                    var manifestNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                    // Same lookup as for the sale props, with property-value name substrings; each
                    // First throws when its substring is missing.
                    var path = manifestNames.First(n => n.ToLower().IndexOf("outlookpropertythreedataxml") > -1);
                    var pathOne = manifestNames.First(n => n.ToLower().IndexOf("outlookpropertyonedataxml") > -1);
                    var pathTwo = manifestNames.First(n => n.ToLower().IndexOf("outlookpropertytwodataxml") > -1);
                    // The same crossover of names as in the sale props applies: the "three"
                    // resource becomes strXmlOne, xRootThree and xePropThrees.
                    Stream manifestResourceStreamOne = typeof(StaticFieldsFactory).Assembly.GetManifestResourceStream(path);
                    Stream manifestResourceStreamTwo = typeof(StaticFieldsFactory).Assembly.GetManifestResourceStream(pathOne);
                    Stream manifestResourceStreamThree = typeof(StaticFieldsFactory).Assembly.GetManifestResourceStream(pathTwo);
                    string strXmlOne = string.Empty;
                    string strXmlTwo = string.Empty;
                    string strXmlThree = string.Empty;
                    using (StreamReader stream = new StreamReader(manifestResourceStreamOne))
                    {
                        strXmlOne = stream.ReadToEnd();
                    }
                    using (StreamReader stream = new StreamReader(manifestResourceStreamTwo))
                    {
                        strXmlTwo = stream.ReadToEnd();
                    }
                    using (StreamReader stream = new StreamReader(manifestResourceStreamThree))
                    {
                        strXmlThree = stream.ReadToEnd();
                    }
                    // Same cut as for the sale props, with outlookthreeProperty,
                    // outlookoneProperty and outlooktwoProperty as the case-sensitive root tags.
                    strXmlOne = strXmlOne.Substring(strXmlOne.IndexOf("<outlookthreeProperty>"), strXmlOne.LastIndexOf("</outlookthreeProperty>") + "</outlookthreeProperty>".Length - strXmlOne.IndexOf("<outlookthreeProperty>"));
                    strXmlTwo = strXmlTwo.Substring(strXmlTwo.IndexOf("<outlookoneProperty>"), strXmlTwo.LastIndexOf("</outlookoneProperty>") + "</outlookoneProperty>".Length - strXmlTwo.IndexOf("<outlookoneProperty>"));
                    strXmlThree = strXmlThree.Substring(strXmlThree.IndexOf("<outlooktwoProperty>"), strXmlThree.LastIndexOf("</outlooktwoProperty>") + "</outlooktwoProperty>".Length - strXmlThree.IndexOf("<outlooktwoProperty>"));
                    // Declared once and reset on each pass of the loop below.
                    int valueId, propNamePid;
                    using (XmlReader xmlReaderOne = XmlReader.Create(new StringReader(strXmlOne)))
                    using (XmlReader xmlReaderTwo = XmlReader.Create(new StringReader(strXmlTwo)))
                    using (XmlReader xmlReaderThree = XmlReader.Create(new StringReader(strXmlThree)))
                    {
                        XElement xRootThree = XElement.Load(xmlReaderOne);
                        XElement xRootOne = XElement.Load(xmlReaderTwo);
                        XElement xRootTwo = XElement.Load(xmlReaderThree);
                        IEnumerable<XElement> xePropThrees = xRootThree.Element("propthree").Elements("prop");
                        IEnumerable<XElement> xePropOnes = xRootOne.Element("propone").Elements("prop");
                        IEnumerable<XElement> xePropTwos = xRootTwo.Element("proptwo").Elements("prop");

                        // A proptwo pidvalue is matched to propone vid and to propthree pidvalue.
                        // ValueID, ValueName and PropValueVID come from the first propone match,
                        // so ValueID always equals the join key text. PropNamePID is the
                        // equalprice child and PropName the propname child of the first propthree
                        // match. As with the sale props, a proptwo with no match on either side
                        // makes First throw once the foreach runs.
                        var list = xePropTwos.GroupJoin(
                        xePropOnes,
                        r => r.Element("pidvalue").Value,
                        c => c.Element("vid").Value,
                        (r, rc) => new { r, rc }).GroupJoin(
                        xePropThrees, s => s.r.Element("pidvalue").Value,
                        value => value.Element("pidvalue").Value,
                        (c, rs) => new
                        {
                            ValueID = c.rc.First().Element("vid").Value,
                            ValueName = c.rc.First().Element("value").Value,
                            PropValueVID = c.rc.First().Element("pidvalue").Value,
                            PropNamePID = rs.First().Element("equalprice").Value,
                            PropName = rs.First().Element("propname").Value,
                            examine = false
                        });
                        // For example, ValueID "28320" with equalprice "1627207" is kept; ValueID
                        // "0" is dropped, and so is an equalprice of "x".
                        foreach (var info in list)
                        {
                            // Same parsing rule as the sale props: a zero or unparsable ValueID is
                            // dropped, and so is a PropNamePID that is not an integer or reads −99.
                            // The model receives the PropNamePID text, not the parsed propNamePid.
                            valueId = propNamePid = -99;
                            int.TryParse(info.ValueID, out valueId);
                            // Resetting to -99 stops a failed parse, which yields 0, from passing
                            // the check below.
                            if (!int.TryParse(info.PropNamePID, out propNamePid)) propNamePid = -99;
                            if (valueId != 0 && propNamePid != -99)
                            {
                                // valueId goes in as the parsed integer; ValueName, PropValueVID
                                // and PropName go in as text.
                                _ShopItemSalePropValueInstance.Add(new ShopItemSalePropValueModel(valueId, info.ValueName, info.PropValueVID, info.PropNamePID, info.PropName));
                            }
                        }
                    }
                }
                return _ShopItemSalePropValueInstance;
            }
        }

        #endregion

        #region 生成的所有其他类
        /// <summary>
        /// Province and city tables with zip codes, read from the same region resource as
        /// ChinaAllCitiesDataInfoInstance but parsed on their own into a separate data set.
        /// </summary>
        private static TemplateAreaDataSet _TemplateAreaSelectedInstance = null;
        public static TemplateAreaDataSet TemplateAreaSelectedInstance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_TemplateAreaSelectedInstance == null)
                {
                    _TemplateAreaSelectedInstance = new TemplateAreaDataSet();
                    var manifestNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                    // Same name substring and root cut as the full region tree, so both getters
                    // read the same resource text.
                    var path = manifestNames.First(n => n.ToLower().IndexOf("pcoloorchinaalldistrics") > -1);
                    Stream manifestResourceStream = typeof(StaticFieldsFactory).Assembly.GetManifestResourceStream(path);
                    string strXml = string.Empty;
                    using (StreamReader stream = new StreamReader(manifestResourceStream))
                    {
                        strXml = stream.ReadToEnd();
                    }
                    strXml = strXml.Substring(strXml.IndexOf("<china>"), strXml.LastIndexOf("</china>") + "</china>".Length - strXml.IndexOf("<china>"));

                    using (XmlReader reader = XmlReader.Create(new StringReader(strXml)))
                    {
                        XElement xRoot = XElement.Load(reader);
                        // Districts are not read here, and unlike the full region tree no -1/无
                        // placeholder rows are added.
                        IEnumerable<XElement> xeProvinces = xRoot.Element("provinces").Elements("province");
                        IEnumerable<XElement> xeCitys = xRoot.Element("citys").Elements("city");
                        foreach (var province in xeProvinces)
                        {
                            // Each province needs a zip child as well as an id and a name; a
                            // missing one throws NullReferenceException on .Value.
                            var provinceRow = _TemplateAreaSelectedInstance.Provinces.AddProvincesRow(province.Element("provinceid").Value, province.Element("provincename").Value, province.Element("zip").Value);
                            // Cities are matched by exact text comparison of parentprovinceid with
                            // provinceid, scanning every city for each province.
                            var citys = xeCitys.Where(c => c.Element("parentprovinceid").Value == province.Element("provinceid").Value);
                            foreach (var city in citys)
                            {
                                // The city row also needs a zip child and links to the province
                                // row added on this pass.
                                _TemplateAreaSelectedInstance.Cities.AddCitiesRow(city.Element("cityid").Value, city.Element("cityname").Value, city.Element("zip").Value, provinceRow);
                            }
                        }
                    }
                }
                return _TemplateAreaSelectedInstance;
            }
        }
        /// <summary>
        /// Flat list of every district with id, name and zip and no link to its city; null until
        /// the first read of DistrictModelInstance.
        /// </summary>
        private static List<DistrictModel> _DistrictModelInstance = null;
        public static List<DistrictModel> DistrictModelInstance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_DistrictModelInstance == null)
                {
                    _DistrictModelInstance = new List<DistrictModel>();
                    var manifestNames = Assembly.GetExecutingAssembly().GetManifestResourceNames();
                    // A third reader of the region resource; it parses the whole text again even
                    // when the other region getters have already run.
                    var path = manifestNames.First(n => n.ToLower().IndexOf("pcoloorchinaalldistrics") > -1);
                    Stream manifestResourceStream = typeof(StaticFieldsFactory).Assembly.GetManifestResourceStream(path);
                    string strXml = string.Empty;
                    using (StreamReader stream = new StreamReader(manifestResourceStream))
                    {
                        strXml = stream.ReadToEnd();
                    }
                    strXml = strXml.Substring(strXml.IndexOf("<china>"), strXml.LastIndexOf("</china>") + "</china>".Length - strXml.IndexOf("<china>"));

                    using (XmlReader reader = XmlReader.Create(new StringReader(strXml)))
                    {
                        XElement xRoot = XElement.Load(reader);
                        // Only the districts section is used here; provinces and cities are not
                        // read.
                        IEnumerable<XElement> xeDistricts = xRoot.Element("districts").Elements("district");
                        // The projection is deferred and runs in the loop below in document order;
                        // a district with no districtid, districtname or zip throws
                        // NullReferenceException there.
                        var result = from d in xeDistricts select new { AreaID = d.Element("districtid").Value, Name = d.Element("districtname").Value, Zip = d.Element("zip").Value };
                        foreach (var item in result)
                        {
                            // Id, name and zip all stay as text in the model.
                            _DistrictModelInstance.Add(new DistrictModel() { AreaId = item.AreaID, Name = item.Name, Zip = item.Zip });
                        }
                    }
                }
                return _DistrictModelInstance;
            }
        }
        #endregion
    }
}
