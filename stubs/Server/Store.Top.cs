// Back-end stand-in (stubs/Server): the sellers' Taobao shops behind the TOP gateway stand-in.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace StubServer
{
    public partial class Store
    {
        /// <summary>上传到图片空间的图片：图片路径 → 文件内容</summary>
        public readonly Dictionary<string, byte[]> TopPictures = new Dictionary<string, byte[]>();

        /// <summary>
        /// 会话所属的卖家（data.xml 的 Taobao/Seller，其交易、地址、运费模板随请求改在其中），没有时为 null
        /// </summary>
        public XElement TopSeller(string session)
        {
            return Data.Root.Elements("Taobao").Elements("Seller")
                .FirstOrDefault(s => s.Elements("Session").Any(k => (string)k.Attribute("key") == session));
        }
    }
}
