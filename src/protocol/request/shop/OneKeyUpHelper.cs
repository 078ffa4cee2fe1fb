/*
 * Helpers for copying an item description. GetImagePath finds Taobao CDN image tags, decides from
 * the address whether the image belongs to another seller, downloads those images through
 * GetFileItem and re-uploads them through UploadImg. It then rewrites the description to point at
 * the new path, or removes the address when the download fails. checkStr trims text to a
 * byte-style length budget, and IsNumeric tests whether an address segment looks like a user id.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Top.Api.Util;
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;
using System.Net;

namespace cn.fennonex.desktop.fenxiao.service.protocol.request.shop
{
    public class OneKeyUpHelper
    {
        /// <summary>
        /// Counts any character above code 255 as two units and others as one, and returns the
        /// longest prefix that fits in len. Example: "ab中" with len 3 counts 1, 2, then 4, so it
        /// returns "ab". If the whole string fits, it returns str unchanged.
        /// </summary>
        public static string checkStr(string str, int len)
        {
            int byteCount = 0;
            string truncated = "";
            for (int i = 0; i < str.Length; i++)
            {
                if (Math.Abs((int)str.Substring(i, 1).ToCharArray()[0]) > 255) { byteCount = byteCount + 2; }
                else { byteCount++; }
                // Characters are appended only while the running count stays within len; the first
                // one that overflows ends the loop, so no later narrow character can slip in.
                if (byteCount <= len) truncated = truncated + str.Substring(i, 1);
                else return truncated;
            }
            return str;

        }
        /// <summary>
        /// 获取商品描述中的图片
        /// </summary>
        /// <param name="desc"></param>
        /// <param name="userid"></param>
        /// <param name="topsession"></param>
        /// <param name="title"></param>
        /// <returns></returns>
        public static string GetImagePath(string desc, string userid, string topsession, string title)
        {
            // Group 1 is the img tag's src address, which the Split and Substring calls below work on.
            MatchCollection mc = Regex.Matches(desc, @"<img.*?(?<= )src=""(http://img\d+.taobaocdn.com/.*?)"".*?>", RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);
            foreach (Match m in mc)
            {
                var imgUrl = m.Groups[1].Value;
                if (imgUrl.Contains("taobaocdn.com"))
                {
                    var urlArry = imgUrl.Split('/');
                    // The second-to-last path segment is tested. For …/i1/12345678/x.jpg that
                    // segment is 12345678, eight digits, so it is taken as a user id.
                    var useridInImgPath = IsNumeric(urlArry[imgUrl.Split('/').Length - 2]); //如果转化成功则是纯数字，很大概率图片存储路径中包含userid信息
                    string useridInPath = "";
                    // For a file name like T1x_2037sum.jpg, the text between the first underscore
                    // and sum.jpg is 2037, which is treated as the owner id.
                    if (imgUrl.IndexOf('_') != -1 && imgUrl.IndexOf("sum.jpg") != -1)
                    {
                        useridInPath = imgUrl.Substring(imgUrl.IndexOf('_') + 1,
                            imgUrl.IndexOf("sum.jpg") - imgUrl.IndexOf('_') - 1); //如果路径里包含userid
                    }
                    if (useridInImgPath)
                    {

                        var urlSegments = imgUrl.Split('/');
                        // An id segment that differs from the current seller means the image
                        // belongs to someone else and must be copied into this seller's space.
                        if (!urlSegments[imgUrl.Split('/').Length - 2].Equals(userid))//如果图片的url不是当前卖家
                        {
                            //要下载并上传
                            FileItem f = GetFileItem(imgUrl);
                            // A failed download removes the address. A failed upload also yields
                            // an empty path, which removes it too.
                            if (f != null)
                            {
                                // The picture category is passed as a fixed number, and the file's
                                // last path segment serves as its input title.
                                string imgPath = UploadImg(33287916,
                                    f, title, imgUrl.Substring(imgUrl.LastIndexOf('/') + 1), topsession);
                                desc = desc.Replace(imgUrl, imgPath);
                            }
                            else
                            {
                                desc = desc.Replace(imgUrl, "");
                            }
                        }
                    }
                    // This check is separate from the segment test above, so both can apply to the
                    // same address.
                    if (!string.IsNullOrEmpty(useridInPath) && !useridInPath.Equals(userid)) //如果路径里有userid且与当前卖家不一致
                    {
                        FileItem f = GetFileItem(imgUrl);
                        if (f != null)
                        {
                            string imgPath = UploadImg(30236311,
                                f, title, imgUrl.Substring(imgUrl.LastIndexOf('/') + 1), topsession);
                            desc = desc.Replace(imgUrl, imgPath);
                        }
                        else
                        {
                            desc = desc.Replace(imgUrl, "");
                        }
                    }
                }
            }
            return desc;
        }
        /// <summary>
        /// 上传图片并返回永久链接
        /// </summary>
        /// <param name="picture_category_id"></param>
        /// <param name="img"></param>
        /// <param name="title"></param>
        /// <param name="image_input_title"></param>
        /// <param name="tb_session"></param>
        /// <returns></returns>
        public static String UploadImg(long picture_category_id, FileItem img, String title, string image_input_title, string tb_session)
        {
            ITopClient client = new DefaultTopClient(cn.fennonex.desktop.fenxiao.service.utils.GlobalParameters.TAOBAO_API_URL, "YOUR_APP_KEY",
                    "YOUR_APP_SECRET");
            PictureUploadRequest req = new PictureUploadRequest();
            req.PictureCategoryId = picture_category_id;
            req.Img = img;
            req.Title = title;
            req.ImageInputTitle = image_input_title;
            PictureUploadResponse response = client.Execute(req, tb_session);
            // An error response yields an empty path, which GetImagePath then writes in place of
            // the address.
            if (response.IsError)
            {
                return string.Empty;
            }
            return response.Picture.PicturePath;
        }
        /// <summary>
        /// 获取图片文件流
        /// </summary>
        /// <param name="imgUrl"></param>
        /// <returns></returns>
        private static FileItem GetFileItem(string imgUrl)
        {
            try
            {
                // Each call downloads the whole image into memory and names the file after the
                // last segment of the address.
                using (WebClient myWebClient = new WebClient())
                {
                    byte[] pReadByte = myWebClient.DownloadData(imgUrl);
                    return new FileItem(imgUrl.Substring(imgUrl.LastIndexOf('/') + 1), pReadByte);
                }

            }
            catch (Exception ex)
            {
                // Any download failure is turned into null, which tells GetImagePath to remove the
                // address.
                return null;
            }



        }
        /// <summary>
        ///是否是数字 
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static bool IsNumeric(string str)
        {
            if (!String.IsNullOrEmpty(str))
            {
                Regex reg = new Regex(@"^[0-9]*$");
                // Non-empty input counts as numeric only if it is all digits and 6 to 10
                // characters long: 123456 passes, 12345 and 12345678901 fail.
                if (!reg.IsMatch(str) || str.Length > 10 || str.Length < 6)
                {
                    return false;
                }
                return true;
            }
            else
            {
                // Null or empty input returns true.
                return true;
            }

        }
    }
}
