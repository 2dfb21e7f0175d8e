/*
 * Downloads the results page for the current lottery type and splits it into table rows. Each row
 * becomes an entry of the form issue;numbers, and only entries not already in DataList are
 * appended. LoadCodeByWeb then sorts the list newest-first and keeps the comma-bearing entries in
 * DataString. DataString is read back into the list on the next Refresh, so it is what carries
 * results between calls. Refresh drives the whole cycle from a worker thread and calls the main
 * window through Invoke.
 */
using System;
using System.Text.RegularExpressions;
using System.IO;

using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Management;

using System.Diagnostics;   //进程

namespace IntelligentPlanning.WorkThread
{
    /// <summary>
    ///  下载开奖数据线程
    /// </summary>
    class DownData
    {
        /// <summary>
        /// 线程类
        /// </summary>
        private MainThread mainThread;

        /// <summary>
        /// 开奖数据
        /// </summary>
        public List<string> DataList;

        /// <summary>
        /// 主窗口开奖刷新数据
        /// </summary>
        public MainThread.RefreshListDelegate refreshDataDelegate;

        /// <summary>
        /// 抓取开奖数据
        /// </summary>
        public string DataString;

        /// <summary>
        /// 开奖下载参数
        /// </summary>
        public OpenDataClass OpenDataOption;

        /// <summary>
        /// 彩种类型
        /// </summary>
        public ConfigurationStatus.LotteryType type;

        //条码当前值
        public int GetExpect;

        /// <summary>
        ///  下载开奖数据线程
        /// </summary>
        /// <param name="pThread">线程类</param>
        public DownData(MainThread pThread, ConfigurationStatus.LotteryType pType)
        {
            // The list and DataString both start empty, so the first Refresh has nothing to
            // preload; the delegate bound below needs Program.MainApp to exist before this object
            // is created.
            DataList = new List<string>();
            DataString = "";
            GetExpect = 120;
            mainThread = pThread;
            type = pType;
            OpenDataOption = new OpenDataClass();

            //事件注册
            refreshDataDelegate = new MainThread.RefreshListDelegate(Program.MainApp.RefreshData);
        }

        /// <summary>
        ///加载开奖下载参数
        /// </summary>
        public void LoadParameter()
        {
            OpenDataOption.Path = Program.MainApp.OpenDataPath;
            // File is Path followed directly by the lottery ID and .txt, so Path must already end
            // with a separator.
            OpenDataOption.File = OpenDataOption.Path + AppInfo.Current.Lottery.ID + ".txt";
        }

        /// <summary>
        ///  刷新方法，接口开关
        /// </summary>
        /// <returns></returns>
        public bool Refresh()
        {
            // isFirst is true when nothing has been loaded yet (null or empty list); it lets the
            // first call report success even if the download fails.
            bool isFirst = false;

            if ((DataList == null || DataList.Count == 0))
            {
                isFirst = true;
            }

            if (DataList != null)
            {
                // The list is emptied on every call and rebuilt from DataString below, so entries
                // survive between calls only through DataString; LoadParameter then runs through
                // Invoke on the main window's thread.
                DataList.Clear();
            }

            //加参数
            Program.MainApp.Invoke(new MainThread.LoadDelegate(LoadParameter));

            // Reloading the previous result gives the page parsers' duplicate checks something to
            // compare against.
            if (DataString != "")               //提前赋值
            {
                DataList = CommFunc.ReadTextFileToList2(DataString);
            }

            if (LoadCodeByWeb())
            {
                // On success the list and the lottery type go to the main window's RefreshData on
                // its UI thread.
                Program.MainApp.Invoke(refreshDataDelegate, new object[] { DataList, type });
                return true;
            }
            else if (isFirst)
            {
                Program.MainApp.Invoke(refreshDataDelegate, new object[] { DataList, type });
                return true;                    //第一次补丁
            }
            else
            {
                // Later failed fetches return false and leave the display untouched.
                return false;
            }
        }

        /// <summary>
        /// 抓取开奖数据
        /// </summary>
        /// <returns></returns>
        public bool LoadCodeByWeb()
        {
            try
            {
                // Any exception from parsing or sorting is swallowed and reported as false,
                // leaving DataString unchanged.
                if (GetWebData())
                {
                    //排序从上到下（按期号排序）
                    DataList.Sort();
                    // Sort then Reverse gives descending string order, so with equal-length issue
                    // numbers the newest issue comes first, e.g. 1235;… before 1234;….
                    DataList.Reverse();
                    string tempDataString = "";
                    foreach (string s1 in DataList)
                    {
                        //过滤垃圾数据
                        if (s1.IndexOf(',') > -1)
                        {
                            // Only entries containing a comma are kept, each followed by a
                            // semicolon: 1235;1,2,3 and 1234;4,5,6 become 1235;1,2,3;1234;4,5,6;
                            // with the trailing separator left, since Trim removes only
                            // whitespace.
                            tempDataString = tempDataString + s1 + ";";
                        }
                    }

                    DataString = tempDataString.Trim();
                    return true;
                }
            }
            catch (System.Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// 获取开奖数据
        /// </summary>
        /// <returns></returns>
        public bool GetWebData()
        {
            string siteurl;

            // Only these two lottery types are fetched; any other type returns false without a
            // request.
            if (type == ConfigurationStatus.LotteryType.CQSSC)
            {
                siteurl = "http://lottery-results.example/ssc/";
                if (GetWebSSCByCaiLeLe(siteurl)) return true;
            }
            else if (type == ConfigurationStatus.LotteryType.SD11X5)
            {
                siteurl = "http://lottery-results.example/11x5/";
                if (GetWeb11X5ByCaiLeLe(siteurl)) return true;
            }

            return false;
        }

        /// <summary>
        /// 抓取前后6条（乐乐彩票网）
        /// </summary>
        /// <param name="pUrl"></param>
        /// <returns></returns>
        private bool GetWebSSCByCaiLeLe(string pUrl)
        {
            bool result = false;

            // Both counters are reset per fetch: GetData counts every parsed row, GetNewData only
            // rows not already in DataList.
            OpenDataOption.GetNewData = 0;
            OpenDataOption.GetData = 0;

            List<string> tempList = new List<string>();

            try
            {
                string temp = CommFunc.GetHTTP(pUrl);
                // An empty response ends the fetch as a failure.
                if (temp == "") return false;

                // Splitting on <tr> leaves the text before the first row in codes[0], which is why
                // the loop below starts at 1.
                string[] codes = System.Text.RegularExpressions.Regex.Split(temp, "<tr>");

                string tempExpect = "";
                string tempLatestExpect = "";

                try
                {
                    // The last row is taken as the latest draw; a leading 20 is cut from the
                    // issue, so 201234 becomes 1234, and <span> tags are stripped from the
                    // numbers.
                    tempExpect = CommFunc.GetBody(codes[codes.Length - 1], "<td>", "</td>");
                    if (tempExpect.Substring(0, 2) == "20") tempExpect = tempExpect.Substring(2);
                    string tempCode = CommFunc.GetBody(codes[codes.Length - 1], "<strong>", "</strong>").Replace("<span>", "").TrimEnd();
                    tempLatestExpect = tempExpect + ";" + tempCode;
                }
                catch
                {

                }


                // If that latest entry is already stored, or the inner try failed and left it
                // empty, the page counts as having nothing new and no rows are parsed.
                if (DataList.IndexOf(tempLatestExpect) > -1 || tempLatestExpect == "")
                {
                    result = false;
                }
                else
                {
                    for (int i = 1; i < codes.Length; i++)
                    {
                        string temp1 = codes[i];
                        string tempExpect2 = CommFunc.GetBody(temp1, "<td>", "</td>");             //开奖期号
                        // A row whose issue is shorter than two characters, such as a header row,
                        // is skipped.
                        if (tempExpect2.Length < 2) continue;
                        if (tempExpect2.Substring(0, 2) == "20") tempExpect2 = tempExpect2.Substring(2);

                        string tempCode2 = CommFunc.GetBody(temp1, "<strong>", "</strong>").Replace("<span>", "").TrimEnd();            //开奖号码

                        string newExpect = tempExpect2 + ";" + tempCode2;

                        OpenDataOption.GetData += 1;

                        // Rows are checked against DataList only, so a row appearing twice on the
                        // page is added twice.
                        if (DataList.IndexOf(newExpect) < 0)
                        {
                            tempList.Add(newExpect);
                            OpenDataOption.GetNewData += 1;
                        }
                    }

                    // New rows are appended in page order; sorting is done later in LoadCodeByWeb.
                    CommonLate(true, tempList);
                    result = true;      //成功
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        ///  抓取前后6条（乐乐彩票网）
        /// </summary>
        /// <param name="pUrl"></param>
        /// <returns></returns>
        private bool GetWeb11X5ByCaiLeLe(string pUrl)
        {
            bool result = false;

            OpenDataOption.GetNewData = 0;
            OpenDataOption.GetData = 0;

            List<string> tempList = new List<string>();

            try
            {
                string temp = CommFunc.GetHTTP(pUrl);
                if (temp == "") return false;

                string[] codes = System.Text.RegularExpressions.Regex.Split(temp, "<tr>");

                string tempExpect = "";
                string tempLatestExpect = "";

                try
                {
                    tempExpect = CommFunc.GetBody(codes[codes.Length - 1], "<td>", "</td>");
                    if (tempExpect.Substring(0, 2) == "20") tempExpect = tempExpect.Substring(2);
                    // Same flow as the SSC parser, except that the numbers are read from a strong
                    // tag with class mo2 and no <span> stripping is done.
                    string tempCode = CommFunc.GetBody(codes[codes.Length - 1], "<strong class=\"mo2\">", "</strong>").TrimEnd();
                    tempLatestExpect = tempExpect + ";" + tempCode;
                }
                catch
                {

                }

                if (DataList.IndexOf(tempLatestExpect) > -1 || tempLatestExpect == "")
                {
                    result = false;
                }
                else
                {
                    for (int i = 1; i < codes.Length; i++)
                    {
                        string temp1 = codes[i];
                        string tempExpect2 = CommFunc.GetBody(temp1, "<td>", "</td>");             //开奖期号
                        if (tempExpect2.Length < 2) continue;
                        if (tempExpect2.Substring(0, 2) == "20") tempExpect2 = tempExpect2.Substring(2);

                        string tempCode2 = CommFunc.GetBody(temp1, "<strong class=\"mo2\">", "</strong>").TrimEnd();            //开奖号码

                        string newExpect = tempExpect2 + ";" + tempCode2;

                        OpenDataOption.GetData += 1;

                        if (DataList.IndexOf(newExpect) < 0)
                        {
                            tempList.Add(newExpect);
                            OpenDataOption.GetNewData += 1;
                        }
                    }

                    CommonLate(true, tempList);
                    result = true;      //成功
                }
            }
            catch
            {
            }

            return result;
        }

        /// <summary>
        /// 公共部分处理
        /// </summary>
        /// <param name="pStatus">刷新成功</param>
        /// <param name="pAddData">加入数据</param>
        private void CommonLate(bool pStatus, List<string> pAddData = null)
        {
            // Rows are added only when pStatus is true and a list is given; otherwise DataList is
            // left unchanged.
            if (pStatus)
            {
                if (pAddData != null)
                {
                    //加入新数据
                    foreach (string s in pAddData)
                    {
                        DataList.Add(s);
                    }
                }
            }
        }

        /// <summary>
        /// 检查条码,判断是否刷新
        /// </summary>
        /// <param name="pExpect">开奖编号</param>
        /// <returns>是否通过</returns>
        private bool CheckNewExpect(string pExpect)
        {
            // Any non-empty issue passes.
            return pExpect != "";
        }

        /// <summary>
        /// 开奖下载参数
        /// </summary>
        public class OpenDataClass
        {
            /// <summary>
            /// 下载地址
            /// </summary>
            public string Path;
           
            /// <summary>
            /// 下载文件
            /// </summary>
            public string File;

            /// <summary>
            ///下载更新时间（秒）
            /// </summary>
            public int RefreshTime;

            /// <summary>
            /// 新数据
            /// </summary>
            public int GetNewData;

            /// <summary>
            ///  抓取数据
            /// </summary>
            public int GetData;

            /// <summary>
            /// 开奖下载参数
            /// </summary>
            public OpenDataClass()
            {
                Path = "";
                File = "";
                // RefreshTime starts at 6000 and both counters start at zero until a fetch sets
                // them.
                RefreshTime = 6000;
                GetNewData = 0;
                GetData = 0;
            }
        }
    }
}
