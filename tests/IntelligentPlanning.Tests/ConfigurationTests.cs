/*
 * Checks how ConfigurationStatus turns the lottery nodes of LotteryConfig.xml into a schedule of
 * draw intervals and a countdown. It also checks how a new Plan numbers its periods and derives
 * its count, joined value and money. The schedule tests build a ConfigurationStatus from an XPath.
 * The plan tests first set AppInfo.Current and then build every plan through NewPlan, which uses
 * three multipliers: 1, 2 and 4.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;
using static IntelligentPlanning.ConfigurationStatus;

namespace IntelligentPlanning.Tests
{
    /// <summary>
    /// The schedule read from LotteryConfig.xml and the rules of a new Plan.
    /// </summary>
    public class ConfigurationTests
    {
        /// <summary>
        /// Matches the text form of the IntervalTime begin and end values.
        /// </summary>
        const string Format = "yyyy-MM-dd HH:mm:ss";

        [Fact]
        public void PlainScheduleRunsBackToBack()
        {
            LotteryConfig lottery = new ConfigurationStatus("/Lottery/CQSSC").Lottery;
            // The plain schedule yields 119 intervals ten minutes apart, each beginning where the
            // previous one ended.
            Assert.Equal(119, lottery.TimeList.Count);
            Assert.Equal("2026-01-01 00:05:00", lottery.TimeList[0].beginOpenTime);
            Assert.Equal("2026-01-01 00:15:00", lottery.TimeList[1].beginOpenTime);
            Assert.Equal(lottery.TimeList[0].endOpenTime, lottery.TimeList[1].beginOpenTime);
            // TimeDir is keyed by three-digit period number; "002" maps to the same time as the
            // second interval's start.
            Assert.Equal("2026-01-01 00:15:00", lottery.TimeDir["002"]);
            Assert.Equal(5, lottery.Code);
        }

        [Fact]
        public void TencentScheduleHalvesIntervalsFromThe73rdForId192()
        {
            string file = Path.Combine(CommFunc.getDllPath(), "LotteryConfig.xml");
            string shipped = File.ReadAllText(file);
            try
            {
                // A node with ID 192, 5-minute intervals and Expect 80 is spliced in before the
                // Data node. The finally block writes the shipped file back so other tests read it
                // unchanged.
                File.WriteAllText(file, shipped.Replace("<Data>", "<TencentSSC ID=\"192\" OpenInterval=\"5\" Expect=\"80\" Code=\"5\" BeginTime=\"2026-01-01 00:00:00\" EndTime=\"2026-01-02 00:00:00\" /><Data>"));
                LotteryConfig lottery = new ConfigurationStatus("/Lottery/TencentSSC").Lottery;
                // Expect 80 gives 79 intervals. The first 72 intervals of five minutes end 360
                // minutes after the start, and from the 73rd on an interval lasts two minutes.
                Assert.Equal(79, lottery.TimeList.Count);
                Assert.Equal("2026-01-01 06:00:00", lottery.TimeList[71].endOpenTime);
                Assert.Equal("2026-01-01 06:02:00", lottery.TimeList[72].endOpenTime);
            }
            finally { File.WriteAllText(file, shipped); }
        }

        [Fact]
        public void CountdownUsesTheCurrentIntervalOrTheNextDaysFirst()
        {
            ConfigurationStatus status = new ConfigurationStatus("/Lottery/CQSSC");
            DateTime now = DateTime.Now;
            // An interval running from a minute ago to ten minutes ahead leaves just under ten
            // minutes, shown as hours:minutes:seconds without padding.
            status.Lottery.TimeList = new List<IntervalTime> { new IntervalTime(now.AddMinutes(-1).ToString(Format), now.AddMinutes(10).ToString(Format)) };
            Assert.StartsWith("0:9:", status.CheckTimeInOpenTime());
            // Once the only interval has ended, the countdown targets that interval's start on the
            // next day; it began an hour ago, so it is just under 23 hours away.
            status.Lottery.TimeList = new List<IntervalTime> { new IntervalTime(now.AddHours(-1).ToString(Format), now.AddMinutes(-50).ToString(Format)) };
            Assert.StartsWith("22:59:", status.CheckTimeInOpenTime());
        }

        static Plan NewPlan(string play, string expect, LotteryClass lotteryClass, params string[] numbers)
        {
            List<List<int>> index = new List<List<int>> { new List<int> { 1 }, new List<int> { 2 }, new List<int> { 3 } };
            // Multipliers 1, 2 and 4 make a three-period plan; the values 3, 2 and 19.5 feed the
            // money figures checked below.
            return new Plan("1", "CQSSC", play, "1", index, expect, new List<int> { 1, 2, 4 }, "X", new List<string>(numbers), 3, 2, 19.5, new Template(), lotteryClass, 0);
        }

        [Fact]
        public void NewPlanNumbersItsPeriodsAcrossTheDayEnd()
        {
            AppInfo.Current = new ConfigurationStatus("/Lottery/CQSSC");
            Plan plan = NewPlan("独胆", "261215119", LotteryClass.GPSSC, "1-3-5");
            // From period 119 the plan runs 120 and then the next day's 001 and 002, one period
            // per multiplier.
            Assert.Equal("261215120", plan.BeginExpect);
            Assert.Equal("261216002", plan.EndExpect);
            // Period 120 on the last day of the year rolls into the next year's first period.
            Assert.Equal("270101001", NewPlan("独胆", "261231120", LotteryClass.GPSSC, "1").BeginExpect);
            Assert.Equal("(120/002)", plan.ViewExpect);
            // ViweTimes joins the multipliers with slashes.
            Assert.Equal("1/2/4", plan.ViweTimes);
        }

        [Fact]
        public void NewPlanCountsAndJoinsItsNumbersByPlayAndClass()
        {
            AppInfo.Current = new ConfigurationStatus("/Lottery/CQSSC");
            // For this play the single number string is counted by splitting it on '-'.
            Assert.Equal(3, NewPlan("独胆", "261215001", LotteryClass.GPSSC, "1-3-5").Number);
            Plan group = NewPlan("前三组合", "261215001", LotteryClass.GPSSC, "12", "34");
            Assert.Equal(2, group.Number);
            // The play passed here under GPSSC joins the numbers with '|'. The other play, or the
            // GP11X5 class, joins them with CRLF.
            Assert.Equal("12|34", group.Value);
            Assert.Equal("12\r\n34", NewPlan("前三直选", "261215001", LotteryClass.GPSSC, "12", "34").Value);
            Assert.Equal("12\r\n34", NewPlan("前三组合", "261215001", LotteryClass.GP11X5, "12", "34").Value);
        }

        [Fact]
        public void TotalMoneyUsesTheCurrentCyclesMultiplier()
        {
            AppInfo.Current = new ConfigurationStatus("/Lottery/CQSSC");
            Plan plan = NewPlan("前三直选", "261215001", LotteryClass.GPSSC, "1", "2", "3", "4", "5");
            // At cycle 1 the multiplier is 1: 2 × 5 numbers × 3 = 30.
            Assert.Equal(2 * 5 * 3 * 1, plan.TotalMoney);
            plan.CurrentCycle = 2;
            // Cycle 2 takes multiplier 2 from the list, which doubles the total to 60.
            Assert.Equal(60, plan.TotalMoney);
            plan.IndexWin = 2;
            Assert.Equal(78, plan.TotalMode);
        }
    }
}
