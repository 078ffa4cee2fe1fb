/*
 * Holds one freight template entry from a service response: its ID, URL-decoded name, valuation
 * mode, source and a list of TemplateInfo details. The valuation mode is stored as a string, which
 * is what XML serialization carries, and an int view reads and writes that same string. Both
 * properties are tagged with the same temp_valuation response field. ConvertQueryResponse builds
 * an item from a dictionary of response fields, passing empty strings, zero or null as the
 * defaults for the lookups.
 */
#region using

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

#endregion

namespace cn.fennonex.desktop.fenxiao.service.model.shop
{
    /// <summary>
    /// 运费模版信息节点
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "templatelist")]
    public class TemplateItem : IMireVoResponseListFieldItem
    {
        #region 数据字段
        /// <summary>
        /// 模版ID
        /// </summary>
        [MireVoResponseField("temp_id", typeof (string))]
        public string TempId { get; set; }

        /// <summary>
        /// 模版名称
        /// </summary>
        [MireVoResponseField("temp_name", typeof (string), NeedUrlDecode = true)]
        public string TempName { get; set; }
        
        /// <summary>
        /// 模版计价方式（0件数1重量2体积）
        /// </summary>
        [MireVoResponseField("temp_valuation", typeof (string), SkipOutput = true)]
        public string TempValuationString { get; set; }

        /// <summary>
        /// 模版计价方式（0件数1重量2体积）
        /// </summary>
        [MireVoResponseField("temp_valuation", typeof (int))]
        [XmlIgnore]
        public int TempValuation
        {
            get
            {
                int value;
                // Null, empty or non-numeric text reads as 0, so "2" gives 2 and "abc" gives 0,
                // and a bad value cannot be told apart from a stored 0.
                if (!int.TryParse(TempValuationString, out value))
                    return 0;
                return value;
            }
            // Writing stores the decimal text, so 1 becomes "1". XML serialization ignores this
            // property but still carries the value through TempValuationString.
            set { TempValuationString = value.ToString(); }
        }

        /// <summary>
        /// 模版信息源
        /// </summary>
        [MireVoResponseField("temp_source", typeof (string), NeedUrlDecode = true, SkipOutput = true)]
        public string TempSource { get; set; }
    

        /// <summary>
        /// 模版详细信息
        /// </summary>
        [MireVoResponseListField("templateinfolists")]
        [XmlArrayItem("templateinfolist", typeof (TemplateInfo))]
        public ObservableCollection<TemplateInfo> TemplateInfoList { get; set; }


        #endregion

        #region 方法

        /// <summary>
        /// 生成新的对象
        /// </summary>
        /// <param name="responseFields"></param>
        /// <returns></returns>
        public static TemplateItem ConvertQueryResponse(IDictionary<string, object> responseFields)
        {
            // The (int) cast unboxes, so a temp_valuation entry that is not a boxed int, such as a
            // string, throws InvalidCastException. The as casts instead give null for entries of
            // the wrong type.
            return new TemplateItem()
            {
                TempId = responseFields.GetValueOrDefault("temp_id", string.Empty) as string,
                TempName = responseFields.GetValueOrDefault("temp_name", string.Empty) as string,
                TempValuation = (int) responseFields.GetValueOrDefault("temp_valuation", 0),
                TempSource = responseFields.GetValueOrDefault("temp_source", string.Empty) as string,
                TemplateInfoList =
                    responseFields.GetValueOrDefault("templateinfolists", null) as ObservableCollection<TemplateInfo>,
            };
        }

        #endregion


    }
}
