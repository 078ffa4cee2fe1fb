/*
 * Maps a freight template reply rooted at templatelist onto properties through MireVoResponseField
 * attributes, together with a nested list of TemplateInfo entries. The valuation is kept as raw
 * text in TempValuationString, and TempValuation exposes the same field as an int. After the
 * fields are filled, InitSpecialFields lets each TemplateInfo set up its own fields.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.model.shop;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.shop
{
    ///<summary>
    ///根据UserID查看运费模板应答
    ///</summary>
    [Serializable, XmlRoot("templatelist")]
    public class TradeTemplateGetResponse : MireVoResponse<ShopResponseStatusCode>
    {
        ///<summary>
        ///模板Id
        ///</summary>
        [MireVoResponseField("temp_id", typeof(string), false, false, "", false, false, false)]
        public String TempId { get; set; }

        ///<summary>
        ///模板名称
        ///</summary>
        [MireVoResponseField("temp_name", typeof(string), false, false, "", false, false, false, NeedUrlDecode = true)]
        public String TempName { get; set; }

        ///<summary>
        ///模板计价方式[0:便宜 1:购买件数 2:购买金额]
        ///</summary>
        [MireVoResponseField("temp_valuation", typeof(int), false, false, "", false, false, false)]
        public String TempValuationString { get; set; }
        /// <summary>
        /// 模板计价方式枚举
        /// </summary>
        [XmlIgnore]
        [MireVoResponseField("temp_valuation", typeof(int), false, false, "", false, false, false)]
        public int TempValuation
        {
            get
            {
                int result;
                // Null or non-numeric text falls back to 0; for example, "2" gives 2, while null
                // or "x" gives 0.
                if (int.TryParse(this.TempValuationString, out result))
                {
                    return result;
                }
                else
                {
                    return 0;
                }
            }
            set
            {
                // Writing the int stores its text form, so both properties stay in step, and
                // XmlIgnore keeps only the string in XML output.
                TempValuationString = value.ToString();
            }
        }

        ///<summary>
        ///模板来源[0:买家订单生成 1:自己设定的模板]
        ///</summary>
        [MireVoResponseField("temp_source", typeof(string), false, false, "", false, false, false, SkipOutput = true, NeedUrlDecode = true)]
        public String TempSource { get; set; }

        [MireVoResponseListField("templateinfolists", false, false)]
        [XmlArrayItem("templateinfolists", typeof(TemplateInfo))]
        public ObservableCollection<TemplateInfo> TemplateInfoList { get; set; }
        public override ShopResponseStatusCode GetStatusCode()
        {
            // Status is cast directly to ShopResponseStatusCode.
            return (ShopResponseStatusCode)Status;
        }

        ///<summary>
        ///初始化特殊栏位[XmlIgnore属性的字段]
        ///</summary>
        public override void InitSpecialFields()
        {
            // TemplateInfoList must be set before this runs, because foreach over a null list
            // throws a NullReferenceException.
            foreach (var entity in TemplateInfoList)
            {
                entity.InitFields();
            }
        }

    }
}
