/*
 * Loads one lottery's draw schedule from its XML configuration node and holds the data types the
 * planning code passes around. The ConfigurationStatus constructor calls LoadLotteryConfig, which
 * reads ID, interval, period count and code from the node and cuts the schedule into back-to-back
 * draw intervals kept in Lottery.TimeList. CheckTimeInOpenTime and CheckTime then compare the
 * current clock against that list, or against the node's BeginTime and EndTime. Plan is the
 * central record: one constructor builds a new plan and numbers its periods through
 * CountNextExecpt, and the other rebuilds a plan from stored strings. CodeType groups plans with
 * running totals, and the remaining classes hold templates, account data, stake settings and
 * filter parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace IntelligentPlanning
{
    /// <summary>
    /// Owns a single LotteryConfig, which is replaced whenever LoadLotteryConfig runs, plus the
    /// nested data types used across the tool.
    /// </summary>
    public class ConfigurationStatus
    {
        public enum CountType { AddSub, And }
        public enum SortType { None, Ascending, Descending }
        public enum SelectType { None, ZhongLian, GuaLian }
        public enum TimesType { GainRatio, GainFix, Sum, Free }

        /// <summary>
        /// Static display labels for each SortType and SelectType value, shared by every instance;
        /// a lookup with an enum value missing from the dictionary would throw
        /// KeyNotFoundException.
        /// </summary>
        public static Dictionary<SortType, string> SortTypeDic = new Dictionary<SortType, string>() { { SortType.None, "未排序" }, { SortType.Ascending, "升序" }, { SortType.Descending, "降序" } };
        public static Dictionary<SelectType, string> SelectTypeDic = new Dictionary<SelectType, string>() { { SelectType.None, "无选号" }, { SelectType.ZhongLian, "重连" }, { SelectType.GuaLian, "挂连" } };
        public const string keyStr = "ZCB";


        public FrmProgress PregressHint;
        public FrmProgress MainPregressHint;
        public LotteryConfig Lottery;


        /// <summary>
        /// Loads the configuration at once, so a new instance always has Lottery filled. Any
        /// exception from a bad or missing node comes out of this constructor.
        /// </summary>
        public ConfigurationStatus(string pName)
        {
            LoadLotteryConfig(pName);
        }
        /// <summary>
        /// pName is used both as the lottery's Name and as the node path given to CommFunc.getNode.
        /// The attributes are read through GetAttribute, which returns an empty string when an
        /// attribute is absent, so a missing ID yields "", while a missing OpenInterval, Expect or
        /// Code makes Convert.ToInt32 throw FormatException. If the node is not an XmlElement, el
        /// is null and the first GetAttribute call throws NullReferenceException.
        /// </summary>
        public void LoadLotteryConfig(string pName)
        {
            Lottery = new LotteryConfig();
            Lottery.Name = pName;
            Lottery.XmlLotteryNode = CommFunc.getNode(Lottery.Name);
            Lottery.XmlTrendNode = CommFunc.getNode("/Lottery/Data/Trend");
            Lottery.XmlPlanNode = CommFunc.getNode("/Lottery/Data/Plan");
            // ID, OpenInterval (minutes), Expect (periods per cycle) and Code come from attributes
            // of the lottery node; the trend and plan nodes come from fixed paths.
            XmlElement el = Lottery.XmlLotteryNode as XmlElement;
            Lottery.ID = el.GetAttribute("ID");
            Lottery.OpenInterval = Convert.ToInt32(el.GetAttribute("OpenInterval"));
            Lottery.Expect = Convert.ToInt32(el.GetAttribute("Expect"));
            Lottery.Code = Convert.ToInt32(el.GetAttribute("Code"));
            //计算时间段
            DateTime beginTime = DateTime.ParseExact(el.GetAttribute("BeginTime"), "yyyy-MM-dd HH:mm:ss", null);

            // The list and dictionary are rebuilt from scratch on each load, so calling this again
            // discards the previous schedule rather than appending to it.
            Lottery.TimeList = new List<IntervalTime>();
            Lottery.TimeDir = new Dictionary<string, string>();
            // Only the lottery whose Name matches this exact path takes this branch; every other
            // lottery uses the plain loop below.
            if (Lottery.Name == "/Lottery/TencentSSC")
            {
                int newExpect = 24;
                // Both loops produce Expect - 1 intervals, each starting where the previous one
                // ended. For example, BeginTime 10:00:00, OpenInterval 10 and Expect 4 give
                // 10:00–10:10, 10:10–10:20 and 10:20–10:30.
                for (int i = 0; i < Lottery.Expect - 1; i++)
                {
                    int internalTime = Lottery.OpenInterval;
                    // When ID is "192", every interval from the 73rd onward (i > 71) is half as
                    // long, using integer division: an OpenInterval of 10 gives 5 minutes and 5
                    // gives 2.
                    if (Lottery.ID == "192" && i > 71)
                    {
                        internalTime = Lottery.OpenInterval / 2;
                    }

                    // Interval bounds are kept as strings in the same "yyyy-MM-dd HH:mm:ss" format
                    // that CheckTimeInOpenTime parses back, so the two format strings must stay
                    // identical.
                    IntervalTime time1 = new IntervalTime(beginTime.ToString("yyyy-MM-dd HH:mm:ss"), beginTime.AddMinutes(internalTime).ToString("yyyy-MM-dd HH:mm:ss"));
                    Lottery.TimeList.Add(time1);
                    beginTime = beginTime.AddMinutes(internalTime);
                    Lottery.TimeDir[newExpect.ToString().PadLeft(3, '0')] = time1.beginOpenTime;
                }
            }
            else
            {
                int newExpect = 1;
                // Period numbers here run from 1 upward and become three-digit keys ("001", "002",
                // …) that map to each interval's start time.
                for (int i = 0; i < Lottery.Expect - 1; i++)
                {
                    int internalTime = Lottery.OpenInterval;
                    IntervalTime time1 = new IntervalTime(beginTime.ToString("yyyy-MM-dd HH:mm:ss"), beginTime.AddMinutes(internalTime).ToString("yyyy-MM-dd HH:mm:ss"));
                    Lottery.TimeList.Add(time1);
                    beginTime = beginTime.AddMinutes(internalTime);

                    Lottery.TimeDir[newExpect.ToString().PadLeft(3, '0')] = time1.beginOpenTime;
                    newExpect++;
                }
            }

        }
        /// <summary>
        /// Returns the time left until the next draw as "H:M:S" text without zero padding, such as
        /// "0:5:7". It scans TimeList for the interval that holds the current time and, failing
        /// that, counts down to the first interval's start. Only the Hours part of each TimeSpan is
        /// used, so whole days are dropped from the text.
        /// </summary>
        public string CheckTimeInOpenTime()
        {
            string time = "";
            DateTime currenttime = DateTime.Now;

            foreach (IntervalTime intervalTime in Lottery.TimeList)
            {
                DateTime begintime = DateTime.ParseExact(intervalTime.beginOpenTime, "yyyy-MM-dd HH:mm:ss", null);
                DateTime endtime = DateTime.ParseExact(intervalTime.endOpenTime, "yyyy-MM-dd HH:mm:ss", null);
                // Both bounds are strict, so at the exact start or end of an interval no match is
                // found and the fallback below decides the result.
                if (currenttime > begintime && currenttime < endtime)
                {
                    TimeSpan t = endtime - currenttime;
                    time = t.Hours + ":" + t.Minutes + ":" + t.Seconds;
                    break;

                }
            }
            //已经是第一场
            if (time == "")
            {
                // TimeList must have at least one entry; with Expect of 1 or less the list is
                // empty, and this index throws ArgumentOutOfRangeException.
                DateTime beginTime = DateTime.ParseExact(Lottery.TimeList[0].beginOpenTime, "yyyy-MM-dd HH:mm:ss", null);
                // If the first start time has already passed, it is moved one day forward so the
                // countdown stays positive.
                if (beginTime < currenttime)
                    beginTime = beginTime.AddDays(1);
                TimeSpan t = beginTime - currenttime;
                time = t.Hours + ":" + t.Minutes + ":" + t.Seconds;
            }


            return time;
        }
        /// <summary>
        /// Returns true only when the current time is strictly between the node's BeginTime and
        /// EndTime attributes. These are parsed again on every call, so a missing or badly
        /// formatted attribute throws here rather than at load time.
        /// </summary>
        public bool CheckTime()
        {
            bool bResult = false;
            DateTime currenttime = DateTime.Now;
            XmlElement el = Lottery.XmlLotteryNode as XmlElement;
            DateTime beginTime = DateTime.ParseExact(el.GetAttribute("BeginTime"), "yyyy-MM-dd HH:mm:ss", null);
            DateTime endTime = DateTime.ParseExact(el.GetAttribute("EndTime"), "yyyy-MM-dd HH:mm:ss", null);
            if (currenttime > beginTime && currenttime < endTime)
            {
                bResult = true;
            }
            return bResult;
        }

        /// <summary>
        /// One draw window. Its bounds are the formatted strings written by LoadLotteryConfig, and
        /// DownLoadOk always starts false.
        /// </summary>
        public class IntervalTime
        {
            public IntervalTime(string pTime1, string pTime2)
            {
                DownLoadOk = false;
                beginOpenTime = pTime1;
                endOpenTime = pTime2;
            }

            public string beginOpenTime;
            public string endOpenTime;
            public bool DownLoadOk;
        }
        public class OpenData
        {
            public string Expect;
            public string Code;
            public string Time;
        }
        public class TemplateReturn
        {
            public string Expect;
            public string Code;
            public string Return;
        }
        /// <summary>
        /// Holds the settings of one filter row. CountType selects between the AddSub and And
        /// modes, and the numbered Parameter fields pair an on/off flag with its period and count
        /// text.
        /// </summary>
        public class ShrinkRow
        {
            public string Name;
            public bool Select;
            public int Template;
            public string TemplateCount;
            public string Expect;
            public string ExpectCount;
            public string Formula;
            public string FormulaCount;
            public CountType Type;
            public bool Locate;
            public bool Parameter1;
            public string Parameter1Count;
            public bool Parameter2;
            public int Parameter2Expect;
            public string Parameter2Count;
            public bool Parameter3;
            public bool Parameter3A;
            public int Parameter3Expect;
            public string Parameter3Count;
            public bool Keep;
        }
        /// <summary>
        /// Holds the settings of one scenario row. It keeps a SortType for ordering and a
        /// SelectType for the selection mode, which are shown through SortTypeDic and
        /// SelectTypeDic.
        /// </summary>
        public class ScenarionRow
        {
            public string Name;
            public bool Select;
            public string Count;
            public string Location;
            public string LocationCount;
            public SortType SortOrder;
            public SelectType Type;
            public int TypeExpect;
            public string RefParameter1Count;
            public bool RefParameter2;
            public bool RefParameter3;
            public bool Parameter1;
            public string Parameter1Count;
            public bool Parameter2;
            public int Parameter2Expect;
            public string Parameter2Count;
            public bool Parameter3;
            public bool Parameter3A;
            public int Parameter3Expect;
            public string Parameter3Count;
            public bool Keep;
        }
        /// <summary>
        /// path starts empty instead of null, so it can be tested or joined without a null check.
        /// </summary>
        public class ShareConvert
        {
            public bool Scenarion1;
            public bool Scenarion2;
            public string Multiple1;
            public string Multiple2;
            public string path;
            public ShareConvert()
            {
                path = "";
            }
        }
        /// <summary>
        /// Holds one group of plans together with its running totals. All lists start empty, and
        /// PlanInfo is left null until a caller sets it.
        /// </summary>
        public class CodeType
        {
            public CodeType(Dictionary<string, TypeIndex> pTypeIndexDic)
            {
                TypeIndexDic = new Dictionary<string, TypeIndex>();
                PlanRun = false;
                PlanString = "";
                PlanRefresh = "0";
                PlanTotalGain = 0;
                PlanTotalOutput = 0;
                TimesList = new List<TimesData>();
                PlanViewList = new List<Plan>();
                PlanList = new List<Plan>();
                HistoryPlanTextList = new List<Plan>();
                PlanWin = 0;
                // The earlier empty dictionary is replaced by the caller's own dictionary object,
                // so later changes made through either reference show up in both.
                TypeIndexDic = pTypeIndexDic;
            }
            public Dictionary<string, TypeIndex> TypeIndexDic;
            public Boolean PlanRun;
            public string PlanString;
            public string PlanRefresh;
            public double PlanTotalGain;
            public double PlanTotalOutput;
            public List<TimesData> TimesList;
            public List<Plan> PlanViewList;
            /// <summary>
            /// 需计划列表
            /// </summary>
            public List<Plan> PlanList;
            public List<Plan> HistoryPlanTextList;
            public int PlanWin;
            public Plan PlanInfo;
        }
        public class PlanMoney
        {
            public string Expect;
            public string Money;
            public string TotalMoney;
            public string Gain;
            public string TotalGain;
            public string Rate;
        }
        /// <summary>
        /// Holds one period's row of the stake schedule. TotalOutput starts at 0 because the
        /// schedule is accumulated row by row.
        /// </summary>
        public class TimesData
        {
            public int Expect;
            public int Times;
            public double Output;
            public double TotalOutput;
            public double Input;
            public double Gain;
            public double GainRatio;
            public TimesData()
            {
                TotalOutput = 0;
            }
        }
        /// <summary>
        /// Holds the inputs of a stake schedule. Type chooses among ratio, fixed, sum and free
        /// modes, and times starts empty for the generated multipliers.
        /// </summary>
        public class TimesCount
        {
            public int Cycle;
            public int Number;
            public double Money;
            public double Mode;
            public double GainRatio;
            public double GainFix;
            public double SumBegin;
            public double SumStep;
            public double TotalOutput;
            public TimesType Type;
            public string TypeString;
            public List<int> times;
            public TimesCount()
            {
                TotalOutput = 0;
                times = new List<int>();
            }
        }
        public class TypeIndex
        {
            /// <summary>
            /// IndexList is parsed from pIndex with "|" as the separator through CommFunc.SplitInt.
            /// </summary>
            public TypeIndex(string pName, string pIndex)
            {
                Name = pName;
                IndexList = CommFunc.SplitInt(pIndex, "|");
            }
            public string Name;
            public List<int> IndexList;
        }


        public enum LotteryType
        {
            CQSSC = 0,
            JXSSC = 1,
            TJSSC = 2,
            XJSSC = 3,
            SD11X5 = 4,
            GD11X5 = 5,
            CQ11X5 = 6
        }
        public enum LotteryClass
        {
            GPSSC = 0,
            GP11X5 = 1
        }
        public enum CombinaType
        {
            ZX3 = 0,
            PX3 = 1,
            ZX2 = 2,
            PX2 = 3
        }
        /// <summary>
        /// 串
        /// </summary>
        public class Plan
        {

            public string ID;
            public string InfoID;
            public DateTime UploadTime;
            public string Lottery;
            public string Play;
            public string Index;
            public string BeginExpect;
            public string EndExpect;
            public string Times;
            public int Number;
            public int Cycle;
            public double Money;
            public double Output;
            public double Gain;
            public double Mode;
            public string State;
            public string Value;
            public int Share;
            public string PrizePostion;
            public double ViewGain;
            public string TimesType;
            public List<List<int>> IndexList;
            public int IndexWin;
            public List<string> NumberList;
            public List<int> TimesList;
            public Template TemplateInfo;

            /// <summary>
            /// 当前周期数
            /// </summary>
            public int CurrentCycle;
            public string ViewState;
            /// <summary>
            /// CurrentCycle is one-based; a freshly built plan reads "即将开始(第1期)".
            /// </summary>
            public string WaitLottery { get { return string.Format("即将开始(第{0}期)", CurrentCycle); } }
            public string AlreadLottery
            {
                get
                {
                    // Any winning index count above zero switches the label to the won wording;
                    // zero or less gives the drawn-but-not-won wording.
                    if (IndexWin > 0)
                        return string.Format("已经中奖(第{0}期)", CurrentCycle);
                    else
                        return string.Format("已经开奖(第{0}期)", CurrentCycle);
                }
            }
            /// <summary>
            /// 检查计划是否已经中奖
            /// </summary>
            public bool CheckPlanIsWIn()
            {
                // Both state checks use a substring match on State. A plan loaded with a null
                // state throws here, and a plan built with the first constructor starts in the
                // waiting state.
                return State.Contains("已中奖");
            }

            /// <summary>
            /// 检查计划是否等待开奖
            /// </summary>
            public bool CheckPlanIsWait()
            {
                return State.Contains("等待开奖");
            }

            public string ViweTimes
            {
                get
                {
                    // Times is written as the multipliers joined by "/", then "-", then the
                    // multiplier type. Taking the part before the first '-' returns only the
                    // multipliers, so "1/2/4-X" becomes "1/2/4".
                    return Times.Split('-')[0];
                }
            }

            /// <summary>
            /// 查看总金额
            /// </summary>
            public double TotalMoney
            {
                get
                {
                    // Money × Number × IndexList.Count × the multiplier of the current cycle. For
                    // example, Money 2, Number 5, three index groups, TimesList {1,2,4} and
                    // CurrentCycle 2 give 2×5×3×2 = 60. CurrentCycle must lie between 1 and
                    // TimesList.Count, otherwise the index throws.
                    return Money * Number * IndexList.Count * TimesList[CurrentCycle - 1];
                }
            }

            public double TotalMode
            {
                get
                {
                    // Mode × IndexWin × the current cycle's multiplier. For example, Mode 19.5,
                    // IndexWin 2 and multiplier 2 give 78; with IndexWin 0 the result is 0.
                    return Mode * IndexWin * TimesList[CurrentCycle - 1];
                }
            }

            /// <summary>
            /// 追踪第几期
            /// </summary>
            public string ViewExpect
            {
                get
                {
                    // Shows the last three characters of the begin and end periods, or the last
                    // two when the active lottery's ID is "192". For example, begin "…001" and end
                    // "…005" show as "(001/005)". Strings.Right returns the whole string when it
                    // is shorter than the count.
                    int nCount = 3;
                    if (AppInfo.Current.Lottery.ID == "192")
                    {
                        nCount = 2;
                    }
                    return string.Format("({0}/{1})", Strings.Right(BeginExpect, nCount), Strings.Right(EndExpect, nCount));
                }
            }
            /// <summary>
            /// 查看玩法类型
            /// </summary>
            public string ViewPlay
            {
                get
                {
                    string strPlay = "";
                    // The prefix is "总" when CommFunc.CheckPlayIsMass accepts Play and "分"
                    // otherwise, which gives "总布冷" or "分布冷".
                    if (CommFunc.CheckPlayIsMass(Play))
                        strPlay = "总";
                    else
                        strPlay = "分";
                    strPlay = string.Format("{0}布冷", strPlay);

                    return strPlay;
                }
            }

            /// <summary>
            /// 创建新计划
            /// </summary>
            public Plan(string pID, string pLottery, string pPlay, string pIndex, List<List<int>> pIndexList, string pExpect, List<int> pTimesList, string pTimeType, List<string> pNumberList, int pCycle, double pMoney, double pMode, Template pTemplateInfo, LotteryClass pLotteryClass, int share)
            {
                // Each list is created empty and then replaced by the caller's list, so the plan
                // keeps references to the lists passed in.
                IndexList = new List<List<int>>();
                NumberList = new List<string>();
                TimesList = new List<int>();
                ID = pID;
                // Each new plan gets a fresh GUID in "N" form, which is 32 hex digits with no
                // hyphens, as its InfoID.
                InfoID = System.Guid.NewGuid().ToString("N");
                UploadTime = DateTime.Now;
                Lottery = pLottery;
                Play = pPlay;
                Index = pIndex;
                IndexList = pIndexList;
                TimesList = pTimesList;
                // Builds the "multipliers-type" text that ViweTimes later splits; the multiplier
                // list is also kept separately in TimesList.
                Times = CommFunc.Join<int>(pTimesList, "/") + "-" + pTimeType;
                TimesType = pTimeType;
                NumberList = pNumberList;
                Cycle = pCycle;
                Money = pMoney;
                Mode = pMode;
                TemplateInfo = pTemplateInfo;
                CurrentCycle = 1;
                Gain = 0;
                State = "等待开奖";
                Share = share;
                if (Play == "独胆")
                {
                    // For this play, Number counts the characters of the first entry after
                    // removing '-' and trimming, so "1-3-5" gives 3. NumberList must not be empty,
                    // otherwise the index throws. For every other play, Number is the entry count.
                    Number = NumberList[0].Replace("-", "").Trim().Length;
                }
                else
                {
                    Number = NumberList.Count;
                }
                if (pLotteryClass == LotteryClass.GPSSC)
                {
                    // For the GPSSC class, plays containing "组合" join the numbers with "|", and
                    // every other play joins them with CommFunc.NewLineText. GP11X5 always uses
                    // the line join.
                    if (Play.IndexOf("组合") > -1)
                    {
                        Value = string.Join("|", NumberList.ToArray());
                    }
                    else
                    {
                        Value = CommFunc.Join(NumberList, CommFunc.NewLineText);
                    }
                }
                else if (pLotteryClass == LotteryClass.GP11X5)
                {
                    Value = CommFunc.Join(NumberList, CommFunc.NewLineText);
                }
                //计算截至期数
                List<string> l = new List<string>();
                // Steps forward from pExpect once per cycle, so BeginExpect is the period right
                // after pExpect and EndExpect is the Cycle-th period after it. For example, with
                // Expect 120, starting from day D period 119 and Cycle 3 gives D120, then D+1 001,
                // then D+1 002. A Cycle of 0 or less leaves l empty, and l[0] throws.
                for (int i = 0; i < Cycle; i++)
                {
                    pExpect = CountNextExecpt(pExpect);
                    l.Add(pExpect);
                }
                BeginExpect = l[0];
                EndExpect = l[l.Count - 1];
            }
            /// <summary>
            /// 加载历史计划
            /// </summary>
            public Plan(string pID, string pLottery, string pPlay, string pIndex, string pBeginExpect, string pEndExpect, string pTimes,
                string pNumber, string pCycle, string pCurrentCycle, string pOutput, string pGain, string pMode,
                string pState, string pValue, string iID, string PPrizePostion)
            {
                // Rebuilds a plan from stored text. Number, Cycle, CurrentCycle, Output, Gain and
                // Mode go through Convert, so non-numeric text throws FormatException. IndexList,
                // NumberList and TimesList stay empty and TemplateInfo stays null, so TotalMoney
                // and TotalMode cannot be read on such a plan.
                IndexList = new List<List<int>>();
                NumberList = new List<string>();
                TimesList = new List<int>();
                ID = pID;
                UploadTime = DateTime.Now;
                Lottery = pLottery;
                Play = pPlay;
                Index = pIndex;
                BeginExpect = pBeginExpect;
                EndExpect = pEndExpect;
                Times = pTimes;
                Number = Convert.ToInt32(pNumber);
                Cycle = Convert.ToInt32(pCycle);
                CurrentCycle = Convert.ToInt32(pCurrentCycle);
                Output = Convert.ToDouble(pOutput);
                Gain = Convert.ToDouble(pGain);
                Mode = Convert.ToDouble(pMode);
                State = pState;
                Value = pValue;
                InfoID = iID;
                PrizePostion = PPrizePostion;
            }

            /// <summary>
            /// 下期期数
            /// </summary>
            /// <param name="pExpect"></param>
            public string CountNextExecpt(string pExpect)
            {
                string strValue = "";

                // A period string is a yyMMdd day prefix with "20" added in front of the year,
                // followed by a sequence number that fills the rest of the string. The string
                // needs at least seven characters: with exactly six, the sequence part is empty
                // and Convert.ToInt32 throws.
                DateTime dt = new DateTime(Convert.ToInt32("20" + pExpect.Substring(0, 2)), Convert.ToInt32(pExpect.Substring(2, 2)), Convert.ToInt32(pExpect.Substring(4, 2)));
                int lenth = pExpect.Length - 6;
                int itemp = Convert.ToInt32(pExpect.Substring(6, lenth));
                int number = itemp + 1;
                // When the incremented number passes the period count read from
                // AppInfo.Current.Lottery.Expect, the number wraps to 1 on the next calendar day,
                // so AddDays also rolls over months and years. For example, with Expect 120,
                // period 120 of a day is followed by period 001 of the next day.
                if (number == (AppInfo.Current.Lottery.Expect + 1))
                {
                    dt = dt.AddDays(1);
                    number = 1;
                }

                // The sequence is padded back to its original width. PadLeft never shortens, so a
                // number that outgrows that width makes the period string one character longer.
                strValue = dt.ToString("yyMMdd") + number.ToString().PadLeft(lenth, '0');
                return strValue;
            }
        }
        /// <summary>
        /// 模板类
        /// </summary>
        public class Template
        {
            /// <summary>
            /// 模板ID
            /// </summary>
            public string UUID;
            /// <summary>
            /// 模板名字
            /// </summary>
            public string Name;
            /// <summary>
            /// 模板格式
            /// </summary>
            public string Sign;
            /// <summary>
            /// 模板运行时期
            /// </summary>
            public string Run;
            /// <summary>
            /// 模板胜利时期
            /// </summary>
            public string Yes;
            /// <summary>
            /// 模板暂停时期
            /// </summary>
            public string No;
            /// <summary>
            /// 模板编号
            /// </summary>
            public string TempID;
            /// <summary>
            /// 模板说明
            /// </summary>
            public string Remark;
            #region 展示项目
            public bool IsPlanUp;
            public bool ViewMoney;
            public bool ViewYesRate;
            public bool ViewTimes;
            public bool ViewWinExpect;
            public bool ViewWinIndex;

            #endregion
            /// <summary>
            /// A new template gets a fresh GUID, the default Sign formula and markers, an empty
            /// TempID and Remark, and every display and upload flag switched on.
            /// </summary>
            public Template()
            {
                UUID = System.Guid.NewGuid().ToString("N");
                Name = "模板";
                Sign = "Y=(NA[1]+NA[2]+NA[3]+NA[4],2,T)*2";
                Run = "#";
                Yes = "/";
                No = "#";
                TempID = "";
                Remark = "";
                IsPlanUp = true;//默认上传计划
                ViewMoney = true;
                ViewYesRate = true;
                ViewTimes = true;
                ViewWinExpect = true;
                ViewWinIndex = true;
            }
        }
        /// <summary>
        /// 网站上传下载信息
        /// </summary>
        public class WebPagePlanInfo
        {
            /// <summary>
            /// 完成串
            /// </summary>
            public int TotalCount;
            /// <summary>
            /// 当前页码
            /// </summary>
            public int CurrentPage;
            /// <summary>
            /// 总页面数
            /// </summary>
            public int AllPage;
            /// <summary>
            /// All paging counters start at zero until a response fills them.
            /// </summary>
            public WebPagePlanInfo()
            {
                TotalCount = 0;
                CurrentPage = 0;
                AllPage = 0;
            }
        }
        /// <summary>
        /// 网站上传下载信息
        /// </summary>
        public class WebPlanInfo
        {
            /// <summary>
            /// 用户ID
            /// </summary>
            public int UserID;
            /// <summary>
            /// 昵称
            /// </summary>
            public string NickName;
            /// <summary>
            /// 玩法名称
            /// </summary>
            public string PlayName;
            /// <summary>
            /// 状态等级
            /// </summary>
            public int State;
            public WebPlanInfo()
            {
                UserID = 0;
                NickName = "";
                PlayName = "";
                State = 0;
            }
        }
        public class AccountData
        {
            /// <summary>
            /// 登录状态
            /// </summary>
            public bool LoginStatus;
            /// <summary>
            /// 登录ID
            /// </summary>
            public string ID;
            /// <summary>
            /// 账号
            /// </summary>
            public string Name;
            /// <summary>
            /// 昵称
            /// </summary>
            public string Nick;
            /// <summary>
            /// AES加密后密码
            /// </summary>
            public string PW;
            /// <summary>
            /// 随机数是否加密的还是服务器端提供的key
            /// </summary>
            public string RND;
            /// <summary>
            /// 加载模板列表
            /// </summary>
            public List<Template> TemplateList;

            /// <summary>
            /// A new account starts in the logged-out default state from LoadDefultData.
            /// </summary>
            public AccountData()
            {
                LoadDefultData();
            }
            /// <summary>
            /// 加载默认用户信息
            /// </summary>
            public void LoadDefultData()
            {
                LoginStatus = false;
                ID = "";
                PW = "";
                Name = "";
                RND = "";
                Nick = "";
                TemplateList = new List<Template>();
                TemplateList.Add(new Template());
            }
        }
        /// <summary>
        /// LoadLotteryConfig fills only Name, ID, Code, OpenInterval, Expect, the lottery, trend
        /// and plan nodes, TimeList and TimeDir. GetInterval, XmlShrinkNode, Shrink, XmlPlayNode
        /// and CodeList are left at their defaults here.
        /// </summary>
        public class LotteryConfig
        {
            public string Name;
            public string ID;
            public int Code;
            public int OpenInterval;
            public int GetInterval;
            public int Expect;
            public XmlNode XmlLotteryNode;
            public XmlNode XmlShrinkNode;
            public ShrinkConfig Shrink;
            public XmlNode XmlPlayNode;
            public List<int> CodeList;
            public XmlNode XmlTrendNode;
            public XmlNode XmlPlanNode;
            //分析当前时间段
            public List<IntervalTime> TimeList;
            //存储期数dir
            public Dictionary<string, string> TimeDir;
        }
        public class ShrinkConfig
        {
            /// <summary>
            /// Only SelectKeyList is created here; paramterList stays null until a caller assigns
            /// it, so adding to it first throws. Keep starts true.
            /// </summary>
            public ShrinkConfig()
            {
                SelectKeyList = new List<string>();
                Keep = true;
            }
            public string Name;
            public string ID;
            public string HintKey;
            public string HintValue;
            public string DanMa;
            public List<ParamterClass> paramterList;
            public List<string> SelectKeyList;
            public bool Keep;
        }
        public class ParamterClass
        {
            /// <summary>
            /// A new parameter starts unchecked with an empty Key and the placeholder Value "--".
            /// </summary>
            public ParamterClass()
            {
                Check = false;
                Key = "";
                Value = "--";
            }
            public bool Check;
            public string Key;
            public string Value;
        }
    }
}
