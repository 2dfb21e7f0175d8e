/*
 * Static helpers used across the program: message boxes, email checks, a short MD5 digest, web
 * access, text slicing, and reading the lottery XML configuration from the program folder. The
 * methods keep no state and do not depend on one another. The web and process helpers swallow
 * failures and return an empty result or nothing instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace IntelligentPlanning
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class CommFunc
    {
        /// <summary>
        /// 换行符
        /// </summary>
        public static string NewLineText = "\r\n";

        /// <summary>
        /// 弹出提示
        /// </summary>
        public static DialogResult PublicMessageAll(string pText, string pCaption)
        {
            return MessageBox.Show(pText, pCaption);
        }

        /// <summary>
        /// 校验邮箱格式
        /// </summary>
        public static bool IsValidEmail(string pEmail)
        {
            return Regex.IsMatch(pEmail, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }

        /// <summary>
        /// Md5方式加密8~32
        /// </summary>
        public static string MD52(string ConvertString)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // Takes 8 of the 16 hash bytes, starting at byte 4, so the result is always 16 hex
            // digits; the input bytes come from the system default code page, so the same text can
            // hash differently on machines using different code pages.
            string s = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(ConvertString)), 4, 8);
            s = s.Replace("-", "");
            return s.ToLower();
        }

        /// <summary>
        /// 打开网页
        /// </summary>
        public static void OpenWeb(string pUrl)
        {
            try
            {
                // Any failure to launch is ignored, so the caller gets no sign that the page did
                // not open.
                Process.Start(pUrl);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 程序所在目录（不带结尾分隔符）
        /// </summary>
        public static string getDllPath()
        {
            return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
        }

        /// <summary>
        /// 获取网页内容，失败返回空
        /// </summary>
        public static string GetHTTP(string pUrl)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.Encoding = Encoding.UTF8;
                    // An empty string also comes back on any network or decoding failure, so
                    // callers cannot tell a failed request from an empty page.
                    return client.DownloadString(pUrl);
                }
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// 截取开始与结束标记之间的内容，找不到返回空
        /// </summary>
        public static string GetBody(string pText, string pStart, string pEnd)
        {
            // Traced: text "<b>12</b><b>34</b>" with start "<b>" and end "</b>" gives "12"; only
            // the first start marker counts, and the end is searched for after it.
            int begin = pText.IndexOf(pStart);
            if (begin < 0) return "";
            begin += pStart.Length;
            int end = pText.IndexOf(pEnd, begin);
            if (end < 0) return "";
            return pText.Substring(begin, end - begin);
        }

        /// <summary>
        /// 把"期号;号码;期号;号码;"还原为"期号;号码"列表
        /// </summary>
        public static List<string> ReadTextFileToList2(string pDataString)
        {
            List<string> list = new List<string>();
            string[] items = pDataString.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
            // Pairs items two at a time: "1001;12345;1002;" gives just "1001;12345", because an
            // unpaired last item is dropped.
            for (int i = 0; i + 1 < items.Length; i += 2)
            {
                list.Add(items[i] + ";" + items[i + 1]);
            }
            return list;
        }

        /// <summary>
        /// 读取彩种配置文件节点
        /// </summary>
        public static XmlNode getNode(string pXPath)
        {
            XmlDocument doc = new XmlDocument();
            // The file is loaded again on each call, and a missing or malformed file throws.
            doc.Load(Path.Combine(getDllPath(), "LotteryConfig.xml"));
            return doc.SelectSingleNode(pXPath);
        }

        /// <summary>
        /// 拆分为整数列表
        /// </summary>
        public static List<int> SplitInt(string pText, string pSplit)
        {
            List<int> list = new List<int>();
            foreach (string s in pText.Split(new string[] { pSplit }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Empty pieces are skipped, so "1,,2" split on "," gives [1, 2]; a non-numeric
                // piece throws a FormatException.
                list.Add(Convert.ToInt32(s));
            }
            return list;
        }

        /// <summary>
        /// 连接列表
        /// </summary>
        public static string Join<T>(List<T> pList, string pSplit)
        {
            return string.Join(pSplit, pList);
        }

        /// <summary>
        /// 是否为总玩法
        /// </summary>
        public static bool CheckPlayIsMass(string pPlay)
        {
            return pPlay.Contains("总");
        }
    }
}
