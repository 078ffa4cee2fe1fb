// Stand-in for the Taobao TOP SDK (Top.Api.Request), written from its callers in src/.
using System;
using System.Collections.Generic;
using Top.Api.Response;
using Top.Api.Util;

namespace Top.Api.Request
{
    /// <summary>
    /// taobao.logistics.online.send 在线订单发货
    /// </summary>
    public class LogisticsOnlineSendRequest : ITopRequest<LogisticsOnlineSendResponse>
    {
        /// <summary>
        /// The real request also has optional parameters such as sub_tid and is_split, which this
        /// stub cannot send.
        /// </summary>
        public long? Tid { get; set; }
        public string CompanyCode { get; set; }
        public string OutSid { get; set; }

        public string GetApiName()
        {
            return "taobao.logistics.online.send";
        }

        public IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("tid", this.Tid);
            parameters.Add("company_code", this.CompanyCode);
            parameters.Add("out_sid", this.OutSid);
            return parameters;
        }

        public void Validate()
        {
            RequestValidator.ValidateRequired("tid", this.Tid);
            RequestValidator.ValidateRequired("company_code", this.CompanyCode);
            RequestValidator.ValidateRequired("out_sid", this.OutSid);
        }
    }

    /// <summary>
    /// taobao.logistics.address.search 查询卖家地址库
    /// </summary>
    public class LogisticsAddressSearchRequest : ITopRequest<LogisticsAddressSearchResponse>
    {
        /// <summary>
        /// 地址类型，如 "true"（默认地址）
        /// </summary>
        public string Rdef { get; set; }

        public string GetApiName()
        {
            return "taobao.logistics.address.search";
        }

        public IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("rdef", this.Rdef);
            return parameters;
        }

        public void Validate()
        {
        }
    }

    /// <summary>
    /// taobao.logistics.address.add 添加卖家地址
    /// </summary>
    public class LogisticsAddressAddRequest : ITopRequest<LogisticsAddressAddResponse>
    {
        public string ContactName { get; set; }
        public string Province { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Addr { get; set; }
        public string ZipCode { get; set; }
        public string Phone { get; set; }
        public string MobilePhone { get; set; }
        public string SellerCompany { get; set; }
        public string Memo { get; set; }
        public bool? GetDef { get; set; }
        public bool? CancelDef { get; set; }

        public string GetApiName()
        {
            return "taobao.logistics.address.add";
        }

        public IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("contact_name", this.ContactName);
            parameters.Add("province", this.Province);
            parameters.Add("city", this.City);
            parameters.Add("country", this.Country);
            parameters.Add("addr", this.Addr);
            parameters.Add("zip_code", this.ZipCode);
            parameters.Add("phone", this.Phone);
            parameters.Add("mobile_phone", this.MobilePhone);
            parameters.Add("seller_company", this.SellerCompany);
            parameters.Add("memo", this.Memo);
            parameters.Add("get_def", this.GetDef);
            parameters.Add("cancel_def", this.CancelDef);
            return parameters;
        }

        public void Validate()
        {
            RequestValidator.ValidateRequired("contact_name", this.ContactName);
            RequestValidator.ValidateRequired("province", this.Province);
            RequestValidator.ValidateRequired("city", this.City);
            RequestValidator.ValidateRequired("addr", this.Addr);
        }
    }

    /// <summary>
    /// taobao.trades.sold.get 查询卖家已卖出的交易
    /// </summary>
    public class TradesSoldGetRequest : ITopRequest<TradesSoldGetResponse>
    {
        /// <summary>
        /// Only these six parameters can be sent; the real request also has optional ones such as
        /// buyer_nick and type.
        /// </summary>
        public string Fields { get; set; }
        public string Status { get; set; }
        public long? PageSize { get; set; }
        public long? PageNo { get; set; }
        public DateTime? StartCreated { get; set; }
        public DateTime? EndCreated { get; set; }

        public string GetApiName()
        {
            return "taobao.trades.sold.get";
        }

        public IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("fields", this.Fields);
            parameters.Add("status", this.Status);
            parameters.Add("page_size", this.PageSize);
            parameters.Add("page_no", this.PageNo);
            parameters.Add("start_created", this.StartCreated);
            parameters.Add("end_created", this.EndCreated);
            return parameters;
        }

        public void Validate()
        {
            RequestValidator.ValidateRequired("fields", this.Fields);
        }
    }

    /// <summary>
    /// taobao.delivery.template.add 新增运费模板
    /// </summary>
    public class DeliveryTemplateAddRequest : ITopRequest<DeliveryTemplateAddResponse>
    {
        public string Name { get; set; }
        public long? Assumer { get; set; }
        public long? Valuation { get; set; }
        public string TemplateTypes { get; set; }
        public string TemplateDests { get; set; }
        public string TemplateStartStandards { get; set; }
        public string TemplateStartFees { get; set; }
        public string TemplateAddStandards { get; set; }
        public string TemplateAddFees { get; set; }
        public long? Consign_area_id { get; set; }

        public string GetApiName()
        {
            return "taobao.delivery.template.add";
        }

        public IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("name", this.Name);
            parameters.Add("assumer", this.Assumer);
            parameters.Add("valuation", this.Valuation);
            parameters.Add("template_types", this.TemplateTypes);
            parameters.Add("template_dests", this.TemplateDests);
            parameters.Add("template_start_standards", this.TemplateStartStandards);
            parameters.Add("template_start_fees", this.TemplateStartFees);
            parameters.Add("template_add_standards", this.TemplateAddStandards);
            parameters.Add("template_add_fees", this.TemplateAddFees);
            parameters.Add("consign_area_id", this.Consign_area_id);
            return parameters;
        }

        public void Validate()
        {
            RequestValidator.ValidateRequired("name", this.Name);
            RequestValidator.ValidateRequired("assumer", this.Assumer);
            RequestValidator.ValidateRequired("valuation", this.Valuation);
            RequestValidator.ValidateRequired("template_types", this.TemplateTypes);
            RequestValidator.ValidateRequired("template_dests", this.TemplateDests);
            RequestValidator.ValidateRequired("template_start_standards", this.TemplateStartStandards);
            RequestValidator.ValidateRequired("template_start_fees", this.TemplateStartFees);
            RequestValidator.ValidateRequired("template_add_standards", this.TemplateAddStandards);
            RequestValidator.ValidateRequired("template_add_fees", this.TemplateAddFees);
        }
    }

    /// <summary>
    /// taobao.picture.upload 上传图片到图片空间
    /// </summary>
    public class PictureUploadRequest : ITopUploadRequest<PictureUploadResponse>
    {
        public long? PictureCategoryId { get; set; }
        public FileItem Img { get; set; }
        public string Title { get; set; }
        public string ImageInputTitle { get; set; }

        public string GetApiName()
        {
            return "taobao.picture.upload";
        }

        public IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("picture_category_id", this.PictureCategoryId);
            parameters.Add("title", this.Title);
            parameters.Add("image_input_title", this.ImageInputTitle);
            return parameters;
        }

        public IDictionary<string, FileItem> GetFileParameters()
        {
            IDictionary<string, FileItem> parameters = new Dictionary<string, FileItem>();
            parameters.Add("img", this.Img);
            return parameters;
        }

        public void Validate()
        {
            RequestValidator.ValidateRequired("picture_category_id", this.PictureCategoryId);
            RequestValidator.ValidateRequired("img", this.Img);
            RequestValidator.ValidateRequired("image_input_title", this.ImageInputTitle);
        }
    }
}
