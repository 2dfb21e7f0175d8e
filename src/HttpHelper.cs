/*
 * Sends a single HTTP request and reads the whole response as UTF-8 text, reporting success as a
 * bool and passing the text back through a ref parameter.
 */
using System.IO;
using System.Net;
using System.Text;

namespace IntelligentPlanning
{
    /// <summary>
    /// HTTP 请求
    /// </summary>
    public static class HttpHelper
    {
        /// <summary>
        /// 请求地址，返回内容写入 pResult；有提交数据时用 POST，否则用 GET
        /// </summary>
        public static bool GetResponse(ref string pResult, string pUrl, string pPostData, string pCookie, string pContentType)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(pUrl);
                request.ContentType = pContentType;
                // Empty cookie or post-data strings mean none: no Cookie header is set, and the
                // request stays a GET.
                if (pCookie != "") request.Headers[HttpRequestHeader.Cookie] = pCookie;
                if (pPostData != "")
                {
                    request.Method = "POST";
                    byte[] data = Encoding.UTF8.GetBytes(pPostData);
                    using (Stream stream = request.GetRequestStream())
                    {
                        stream.Write(data, 0, data.Length);
                    }
                }
                using (StreamReader reader = new StreamReader(request.GetResponse().GetResponseStream(), Encoding.UTF8))
                {
                    pResult = reader.ReadToEnd();
                }
                return true;
            }
            catch
            {
                // Any failure, including an error status or a network error, leaves pResult as it
                // was and returns false.
                return false;
            }
        }
    }
}
