#region using

using System;
using cn.fennonex.desktop.fenxiao.service.protocol.response.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

#endregion

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.shop
{
    /// <summary>
    /// 更新单个商品信息接口请求对象
    /// </summary>
    [MireVoRequest(ApiName = "cn.fennonex.api.itemupdate", Description = "更新单个商品信息", Remark = "")]
    public class ItemUpdateRequest :
        MireVoRequest<ItemupdateResponse, ShopResponseStatusCode>
    {
        #region 约束

        /// <summary>
        /// 登录帐户名
        /// </summary>
        [MireVoRequestParameter(Name = "userid", Required = true, Type = typeof (string), MinLength = 1, MaxLength = 7,
            Description = "", Remark = "", RemoveAfterAuthorize = false
            )]
        public string UserId { get; set; }

        /// <summary>
        /// token值
        /// </summary>
        [MireVoRequestParameter(Name = "token", Required = true, Type = typeof (string), MinLength = 16, MaxLength = 32,
            Description = "", Remark = "", RemoveAfterAuthorize = false
            )]
        public string Token { get; set; }

        /// <summary>
        /// 商品编码
        /// </summary>
        [MireVoRequestParameter(Name = "waresid", Required = true, Type = typeof (string), MinLength = 1, MaxLength = 32,
            Description = "", Remark = "", RemoveAfterAuthorize = false
            )]
        public string WId { get; set; }

        /// <summary>
        /// 商家外部编码(可与skuid对应)
        /// </summary>
        [MireVoRequestParameter(Name = "outer_id", Required = false, Type = typeof (string), MinLength = 0,
            MaxLength = 10,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true
            )]
        public string OuterId { get; set; }

        /// <summary>
        /// 商品标题 
        /// </summary>
        [MireVoRequestParameter(Name = "title", Required = false, Type = typeof (string), MinLength = 5, MaxLength = 60,
            Description = "", Remark = "", RemoveAfterAuthorize = false, NeedUrlEncode = true, AllowNull = true
            )]
        public string Title { get; set; }

        /// <summary>
        /// 商品进货价格 
        /// </summary>
        [MireVoRequestParameter(Name = "inprice", Required = false, Type = typeof (Double?), MinLength = 1,
            MaxLength = 32,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true
            )]
        public Double? InPrice { get; set; }

        /// <summary>
        /// 商品零售价格 
        /// </summary>
        [MireVoRequestParameter(Name = "outprice", Required = false, Type = typeof (Double?), MinLength = 1,
            MaxLength = 32,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true
            )]
        public Double? OutPrice { get; set; }

        /// <summary>
        /// 商品库存 
        /// </summary>
        [MireVoRequestParameter(Name = "num", Required = false, Type = typeof (int?), MinLength = 1, MaxLength = 10000,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true
            )]
        public int? Num { get; set; }

        /// <summary>
        /// 商品详情
        /// </summary>
        [MireVoRequestParameter(Name = "desc", Required = false, Type = typeof (string), MinLength = 0,
            MaxLength = 65535,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true, NeedUrlEncode = true)]
        public string Desc { get; set; }

        /// <summary>
        /// 对应淘宝类目（淘宝标准类目，而非自定义类目）
        /// </summary>
        [MireVoRequestParameter(Name = "tb_cid", Required = false, Type = typeof (string), MinLength = 1,
            MaxLength = 10,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true
            )]
        public string Tb_cid { get; set; }

        /// <summary>
        /// 商品单位级别（0代表整数（默认），1代表小数）
        /// </summary>
        [MireVoRequestParameter(Name = "level", Required = false, Type = typeof (int?), MinLength = 1, MaxLength = 1,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true
            )]
        public int? Level { get; set; }

        /// <summary>
        /// 商品价格计算层级，即在什么层级进行价格阶梯控制（0代表SKU级别（默认），1级代表第一级自定义属性，2代表第二，3代表第三）
        /// </summary>
        [MireVoRequestParameter(Name = "levelone", Required = false, Type = typeof (int?), MinLength = 1, MaxLength = 10,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true
            )]
        public int? Levelone { get; set; }

        /// <summary>
        /// 商品价格计算层级，即在什么层级进行价格阶梯控制（0代表SKU级别（默认），1级代表第一级自定义属性，2代表第二，3代表第三）
        /// </summary>
        [MireVoRequestParameter(Name = "leveltwo", Required = false, Type = typeof (int?), MinLength = 1, MaxLength = 10,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true
            )]
        public int? Leveltwo { get; set; }

        /// <summary>
        /// 商品价格计算层级，即在什么层级进行价格阶梯控制（0代表SKU级别（默认），1级代表第一级自定义属性，2代表第二，3代表第三）
        /// </summary>
        [MireVoRequestParameter(Name = "levelthree", Required = false, Type = typeof (int?), MinLength = 1,
            MaxLength = 10,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true
            )]
        public int? Levelthree { get; set; }

        /// <summary>
        /// 商品主图URL (如与图片本身无法匹配则为空)
        /// </summary>
        [MireVoRequestParameter(Name = "image", Required = false, Type = typeof (string), MinLength = 5, MaxLength = 300,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true
            )]
        public string Image { get; set; }

        /// <summary>
        /// 商品的始发地，省
        /// </summary>
        [MireVoRequestParameter(Name = "province", Required = false, Type = typeof (string), MinLength = 2,
            MaxLength = 3,
            Description = "", Remark = "", RemoveAfterAuthorize = false, NeedUrlEncode = true, AllowNull = true
            )]
        public string Province { get; set; }

        /// <summary>
        /// 商品的始发地，市/州
        /// </summary>
        [MireVoRequestParameter(Name = "city", Required = false, Type = typeof (string), MinLength = 2, MaxLength = 10,
            Description = "", Remark = "", RemoveAfterAuthorize = false, NeedUrlEncode = true, AllowNull = true
            )]
        public string City { get; set; }

        /// <summary>
        /// 物流运费模板ID(可通过商品物流模板接口获得) 如果该值传空表示不使用升级物流模版而使用原有快递邮费
        /// </summary>
        [MireVoRequestParameter(Name = "post_fee", Required = false, Type = typeof (string), MinLength = 0,
            MaxLength = 32,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true
            )]
        public string PostFee { get; set; }

        /// <summary>
        /// 订单处理模式(0.正常运单模式（默认）， 1 发货单直接出货模式)
        /// </summary>
        [MireVoRequestParameter(Name = "post_type", Required = false, Type = typeof (int?), MinLength = 1,
            MaxLength = 2,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true
            )]
        public int? PostType { get; set; }

        /// <summary>
        /// 商品的收货点
        /// </summary>
        [MireVoRequestParameter(Name = "scontact", Required = false, Type = typeof (string), MinLength = 2,
            MaxLength = 40,
            Description = "", Remark = "", RemoveAfterAuthorize = false, NeedUrlEncode = true, AllowNull = true
            )]
        public string SContact { get; set; }

        /// <summary>
        /// 多个SKUID用半角逗号分隔(SKU Id不一样是对现有SKU的销售属性的修改， 且出现了宝贝不存在）
        /// </summary>
        [MireVoRequestParameter(Name = "skuid", Required = false, Type = typeof (string), MinLength = 0,
            MaxLength = 10000,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true
            )]
        public string SkuId { get; set; }

        /// <summary>
        /// 多个FeatureID用半角逗号分隔，多个SKUProNames用半角逗号分隔
        /// </summary>
        [MireVoRequestParameter(Name = "featureid", Required = false, Type = typeof (string), MinLength = 0,
            MaxLength = 10000,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true
            )]
        public string Featureid { get; set; }

        /// <summary>
        /// 多个FeatureID用半角逗号分隔，多个SKUProNames用半角逗号分隔
        /// </summary>
        [MireVoRequestParameter(Name = "skupropnames", Required = false, Type = typeof (string), MinLength = 0,
            MaxLength = 10000,
            Description = "", Remark = "", RemoveAfterAuthorize = false, NeedUrlEncode = true, AllowNull = true
            )]
        public string Skupropnames { get; set; }

        /// <summary>
        /// 多个SKUNum用半角逗号分隔 
        /// </summary>
        [MireVoRequestParameter(Name = "skunum", Required = false, Type = typeof (string), MinLength = 0,
            MaxLength = 10000,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true
            )]
        public string Skunum { get; set; }

        /// <summary>
        /// 多个SKUINPrice用半角逗号分隔 
        /// </summary>
        [MireVoRequestParameter(Name = "skuinprice", Required = false, Type = typeof (string), MinLength = 0,
            MaxLength = 10000,
            Description = "", Remark = "", RemoveAfterAuthorize = false, AllowNull = true
            )]
        public string Skuinprice { get; set; }
        #endregion
    }
}
