/*
 * Response for a template list, read from an XML root named shopinfo. TemplateList holds the
 * items. The total_results value is kept as raw text in TotalResultsString, and TotalResults
 * exposes it as an integer. After loading, InitSpecialFields runs InitFields on each item.
 */
using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model.shop;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.shop
{
    [Serializable]
    [XmlRoot(ElementName = "shopinfo")]
    public class TemplateListResponse : MireVoResponse<ShopResponseStatusCode>
    {
        private ObservableCollection<TemplateItem> _TemplateList;
        private string _TotalResultsString;

        [XmlArrayItem(ElementName = "templatelist", Type = typeof(TemplateItem))]
        [MireVoResponseListField("templatelists")]
        public ObservableCollection<TemplateItem> TemplateList
        {
            get { return _TemplateList; }
            set { _TemplateList = value; }
        }

        /// <summary>
        /// This text form keeps the value exactly as received and may be null.
        /// </summary>
        [MireVoResponseField("total_results", typeof(string), SkipOutput = true, AllowNull = true)]
        public string TotalResultsString
        {
            get { return _TotalResultsString; }
            set { _TotalResultsString = value; }
        }

        [XmlIgnore]//Xml序列化时，将不会序列化该属性。
        [MireVoResponseField("total_results", typeof(Int32))]
        public Int32 TotalResults
        {
            get
            {
                Int32 result;
                // Text that cannot be parsed gives 0. For example, "25" yields 25, while "abc" or
                // null yields 0; setting 25 stores the text "25".
                if (!Int32.TryParse(TotalResultsString, out result))
                {
                    return 0;
                }
                return result;
            }
            set { TotalResultsString = value.ToString(); }
        }

        public override ShopResponseStatusCode GetStatusCode()
        {
            return (ShopResponseStatusCode)Status;
        }

        // 初始化由请求响应类定制的附属属性
        public override void InitSpecialFields()
        {
            // A null TemplateList makes this loop throw, so the list has to be filled before this
            // call.
            foreach (TemplateItem item in this.TemplateList)
            {
                item.InitFields();
            }
        }

    }
}
