/*
 * Describes the user response rooted at userinfo that carries a list of version-switch questions
 * and a total count. The list comes from versionSwitchQuestionList entries named
 * versionSwitchQuestion. The count is kept as the raw string TotalResultsString and exposed as the
 * int TotalResults, which parses on read and formats on write over that same string. GetStatusCode
 * casts the inherited Status, and InitSpecialFields has each list item initialize its own fields.
 */
using System;
using System.Web;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using cn.fennonex.desktop.fenxiao.service.protocol.status;
using cn.fennonex.desktop.fenxiao.service.model.user;


namespace cn.fennonex.desktop.fenxiao.service.protocol.response.user
{
    /// <summary>
    /// 获取版本切换问题列表应答
    /// </summary>
    [Serializable]
    [XmlRoot("userinfo")]
    public class GetVersionSwitchQuestionListResponse : MireVoResponse<UserResponseStatusCode>
    {
        /// <summary>
        /// 版本切换问题列表
        /// </summary>
        [XmlArrayItem(ElementName = "versionSwitchQuestion", Type = typeof(Usr_VersionSwitchQuestionListItem))]
        [MireVoResponseListField("versionSwitchQuestionList", false, false)]
        public ObservableCollection<Usr_VersionSwitchQuestionListItem> VersionSwitchQuestionList { get; set; }

        /// <summary>
        /// 总条目数
        /// </summary>
        [MireVoResponseField("total_results", typeof(string), false, false, "", false, false, false, SkipOutput = true, AllowNull = true)]
        public string TotalResultsString { get; set; }

        /// <summary>
        /// 总条目数
        /// </summary>
        [MireVoResponseField("total_results", typeof(int), false, false, "", false, false, false)]
        [XmlIgnore]
        public int TotalResults
        {
            get
            {
                int result;
                // Null, empty or non-numeric text, or a number beyond int range, fails to parse.
                // Text "12" reads as 12.
                if (!int.TryParse(TotalResultsString, out result))
                {
                    // A missing total and a real zero both read as 0.
                    return 0;
                }

                return result;
            }
            set
            {
                // Writes decimal text, so 35 becomes "35", which the getter reads back unchanged.
                TotalResultsString = value.ToString();
            }
        }


        public override UserResponseStatusCode GetStatusCode()
        {
            return (UserResponseStatusCode)this.Status;
        }

        public override void InitSpecialFields()
        {
            // Expects VersionSwitchQuestionList to be filled before this runs.
            foreach (var item in this.VersionSwitchQuestionList)
            {
                item.InitFields();
            }
        }

    }
}
