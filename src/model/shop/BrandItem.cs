/*
 * Maps one item of a list response into company, image and user name strings. Each is marked with
 * MireVoResponseField and NeedUrlDecode, and XmlRoot names the element "shoplist" for XML
 * serialization.
 */
#region Using References

using System;
using System.Xml.Serialization;
using cn.fennonex.desktop.fenxiao.service.protocol.response;

#endregion

namespace cn.fennonex.desktop.fenxiao.service.model.shop
{
    [Serializable]
    [XmlRoot(ElementName = "shoplist")]
    public class BrandItem : IMireVoResponseListFieldItem
    {
        #region Properties

        /// <summary>
        /// Each attribute names the response field to read, and the positional arguments are the
        /// same on all three properties.
        /// </summary>
        [MireVoResponseField("company", typeof(String), false, false, "", false, false, false, NeedUrlDecode = true)]
        public String Company{get;set;}

        [MireVoResponseField("image", typeof(String), false, false, "", false, false, false, NeedUrlDecode = true)]
        public String Image { get; set; }

        [MireVoResponseField("username", typeof(String), false, false, "", false, false, false, NeedUrlDecode = true)]
        public String UserName { get; set; }

        #endregion
    }
}
