/*
 * Holds a notice list reply in the soft-info protocol. The generic Status is cast to the soft
 * status code enum, and InitSpecialFields runs the shared field initializer on each notice after
 * the list is filled.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.model.soft;
using cn.fennonex.desktop.fenxiao.service.protocol.status;

namespace cn.fennonex.desktop.fenxiao.service.protocol.response.soft
{
    /// <summary>
    /// 通知列表响应
    /// </summary>
    [Serializable]
    [XmlRoot("softinfo")]
    public class NoticeResponse : MireVoResponse<SoftResponseStatusCode>
    {
        #region 属性
        /// <summary>
        /// 通知列表
        /// </summary>
        [XmlArrayItem(ElementName="noticelist", Type=typeof(Notice))]
        [MireVoResponseListField("noticelists", false, false)]
        public ObservableCollection<Notice> NoticesList
        {
            get;
            set;
        }
        #endregion
        #region 方法

        public override SoftResponseStatusCode GetStatusCode()
        {
            return (SoftResponseStatusCode)this.Status;
        }


        public override void InitSpecialFields()
        {
            // The foreach throws if NoticesList was never set, so this must run only after the
            // list is present.
            foreach (Notice notice in this.NoticesList)
            {
                GlobalExtension.InitFields(notice);  
            }
        }
        #endregion
    }
}
