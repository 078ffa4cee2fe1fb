/*
 * Hashes text with MD5 after encoding it under the named encoding, giving 32 uppercase hex digits.
 */
using System.Security.Cryptography;
using System.Text;

namespace FennoNex.Common.Util
{
    /// <summary>
    /// MD5工具
    /// </summary>
    public static class MD5Util
    {
        /// <summary>
        /// 按指定编码计算文本的MD5，返回大写十六进制串
        /// </summary>
        public static string GetMD5(string text, string encodingName)
        {
            using (MD5 md5 = MD5.Create())
            {
                // The chosen encoding changes the bytes and therefore the hash.
                byte[] hash = md5.ComputeHash(Encoding.GetEncoding(encodingName).GetBytes(text));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    // X2 keeps the leading zero, so byte 10 becomes 0A.
                    sb.Append(b.ToString("X2"));
                }
                return sb.ToString();
            }
        }
    }
}
