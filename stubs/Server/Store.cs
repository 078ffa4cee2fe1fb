// Back-end stand-in (stubs/Server): the in-memory store of the stand-in back end.
using System;
using System.IO;
using System.Xml.Linq;

namespace StubServer
{
    /// <summary>
    /// 后端替身的内存数据。各业务区在自己的文件里以 partial class Store 添加带初始值的字段；
    /// 只由后台创建的数据读自 Data（服务程序旁的 data.xml，根元素 Data 下各区一个子元素）。
    /// 服务端在 lock (Store) 内调用处理方法；测试从外部读写时也先 lock (Store)。
    /// </summary>
    public partial class Store
    {
        public Store()
        {
            Data = XDocument.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml"));
        }

        /// <summary>后台数据（data.xml）</summary>
        public XDocument Data { get; private set; }
    }
}
