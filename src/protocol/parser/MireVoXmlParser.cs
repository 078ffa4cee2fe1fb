using System;
using System.Text;
using System.Xml.Serialization;
using System.IO;
using cn.fennonex.desktop.fenxiao.service.protocol.response;
using System.Text.RegularExpressions;

namespace cn.fennonex.desktop.fenxiao.service.protocol.parser
{
    /// <summary>
    /// 接呗XML解析器
    /// </summary>
    /// <typeparam name="T">XML response类型</typeparam>
    /// <typeparam name="U">XML response状态码类型</typeparam>
    public class MireVoXmlParser<T, U> where T : MireVoResponse<U>
    {
        /// <summary>
        /// 正则表达式串，用于提取响应Response类型根节点名称
        /// </summary>
        private static Regex regex = new Regex(@"<(\w+)[\s/>]", RegexOptions.Compiled);

        /// <summary>
        /// 获取根节点名称
        /// </summary>
        /// <param name="body">整个XML响应串</param>
        /// <returns></returns>
        private string GetRootElement(string body)
        {
            // Takes the first tag name. An XML declaration is skipped because '?' is not a word
            // character, and a tag with no attributes, like <orderinfo>, matches too.
            Match match = regex.Match(body);
            if (match.Success)
            {
                return match.Groups[1].ToString();
            }
            else
            {
                throw new Exception("XML response解析失败，无法得到根节点名称");
            }
        }

        /// <summary>
        /// 解析XML
        /// </summary>
        /// <param name="body">XML根节点body字符串</param>
        /// <returns>如果解析错误，返回null</returns>
        public T Parse(string body)
        {
            XmlSerializer serializer = null;
            try
            {
                serializer = new XmlSerializer(typeof(T));
            }
            catch(Exception)
            {
                return null;
            }
            // A body with no tag at all throws here rather than returning null.
            string rootElementName = GetRootElement(body);

            Object deserialized = null;
            try
            {
                // The string is re-encoded as UTF-8 bytes so the serializer can read it from a
                // stream.
                using (Stream stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(body)))
                {
                    // Throws when the body's root does not fit T's XmlRoot, and that case returns
                    // null below.
                    deserialized = serializer.Deserialize(stream);
                }
            }
            catch(Exception)
            {
                  return null;
            }
            return (T)deserialized;
        }
    }
}
