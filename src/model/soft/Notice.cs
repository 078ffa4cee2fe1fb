using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

namespace cn.fennonex.desktop.fenxiao.service.model.soft
{
    /// <summary>
    /// 通知
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "noticelist")]
    public class Notice : IMireVoResponseListFieldItem
    {
        /// <summary>
        /// 通知ID
        /// </summary>
        [MireVoResponseField("id", typeof(string))]
        public string Id { get; set; }

        /// <summary>
        /// 标题
        /// </summary>
        [MireVoResponseField("title", typeof(string), NeedUrlDecode = true)]
        public string Title { get; set; }

        /// <summary>
        /// 内容
        /// </summary>
        [MireVoResponseField("content", typeof(string), NeedUrlDecode = true)]
        public string Content { get; set; }

        /// <summary>
        /// 发布时间
        /// </summary>
        [MireVoResponseField("addtime", typeof(string))]
        public string AddTime { get; set; }
    }
}
