/*
 * Maps one version-switch question record. Each public property is tagged with a
 * MireVoResponseField attribute that names its source field, declares a string format and gives a
 * default. Only the free-text fields are marked for URL decoding.
 */
using System;
using System.Xml.Serialization;

namespace cn.fennonex.desktop.fenxiao.service.model.user {
    /// <summary>
    /// Serializable and an XmlRoot of versionSwitchQuestion let the item go through XML
    /// serialization as its own element.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "versionSwitchQuestion")]
    public class Usr_VersionSwitchQuestionListItem : protocol.response.IMireVoResponseListFieldItem {
        /// <summary>
        /// 认证问题
        /// </summary>
        [protocol.response.MireVoResponseField(FieldName = "Question", FieldFormatType = typeof(System.String), DefaultValue = "", NeedUrlDecode = true)]
        public string Question {
            // NeedUrlDecode is set on Question, Answer, Remark and Creator, so their raw values
            // arrive URL-encoded.
            get;
            set;
        }

        /// <summary>
        /// 认证答案
        /// </summary>
        [protocol.response.MireVoResponseField(FieldName = "Answer", FieldFormatType = typeof(System.String), DefaultValue = "", NeedUrlDecode = true)]
        public string Answer {
            get;
            set;
        }

        /// <summary>
        /// 是否有效
        /// </summary>
        [protocol.response.MireVoResponseField(FieldName = "IsValid", FieldFormatType = typeof(System.String), DefaultValue = "")]
        public string IsValid {
            // The validity flag is kept as an undecoded string, not a bool, so callers must
            // compare its text.
            get;
            set;
        }
        /// <summary>
        /// Sort is a string as well, so ordering by it is textual unless the caller parses it.
        /// </summary>
        [protocol.response.MireVoResponseField(FieldName = "Sort", FieldFormatType = typeof(System.String), DefaultValue = "")]
        public string Sort {
            get;
            set;
        }
        /// <summary>
        /// 备注
        /// </summary>
        [protocol.response.MireVoResponseField(FieldName = "Remark", FieldFormatType = typeof(System.String), DefaultValue = "", NeedUrlDecode = true)]
        public string Remark {
            get;
            set;
        }

        /// <summary>
        /// 创建人
        /// </summary>
        [protocol.response.MireVoResponseField(FieldName = "Creator", FieldFormatType = typeof(System.String), DefaultValue = "", NeedUrlDecode = true)]
        public string Creator {
            get;
            set;
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        [protocol.response.MireVoResponseField(FieldName = "CreateTime", FieldFormatType = typeof(System.String), DefaultValue = "")]
        public string CreateTime {
            // Both timestamps stay as raw strings; nothing here parses them into dates.
            get;
            set;
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        [protocol.response.MireVoResponseField(FieldName = "UpdateTime", FieldFormatType = typeof(System.String), DefaultValue = "")]
        public string UpdateTime {
            get;
            set;
        }
    }
}
