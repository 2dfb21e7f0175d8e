/*
 * Drives the two multiplier calculators, beitou and TB, the way a user would. Each test hosts the
 * control in a shown form, fills its inputs through private fields, calls the private
 * Ckb_TimesCount_Click handler directly and reads the grid back as rows of cell strings. Every
 * body runs inside Ui.Run, so controls are built and fired on the single UI thread. Message boxes
 * raised by the calculators end up in Ui.Messages instead of blocking.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IntelligentPlanning.CustomControls;
using IntelligentPlanning.ExDataGridView;
using Xunit;

namespace IntelligentPlanning.Tests
{
    public class CalculatorTests
    {
        /// <summary>Hosts the control in a shown form so its Load runs.</summary>
        static T Host<T>(out Form host) where T : UserControl, new()
        {
            T control = new T();
            host = new Form();
            host.Controls.Add(control);
            // Showing the form is what makes the control's Load handler run, so any defaults set
            // there exist before the test touches a field.
            host.Show();
            return control;
        }

        static List<string[]> Rows(UserControl control)
        {
            ExpandGirdView grid = control.Get<ExpandGirdView>("Egv_TimesList");
            // Each cell value is cast to string, so the grid must hold text; rows and columns keep
            // their displayed order.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToList();
        }

        /// <summary>beitou with 2 at cost 2, 3 numbers and a return of 10, under the given rule.</summary>
        static List<string[]> Beitou(string rule, Action<beitou> setup = null)
        {
            beitou control = Host<beitou>(out Form host);
            // With 3 numbers at a cost of 2, one unit of multiplier stakes 6, and a return of 10
            // per unit gives the figures asserted below.
            control.Get<TextBox>("txt_number").Text = "3";
            control.Get<TextBox>("Txt_Mode").Text = "10";
            control.Get<RadioButton>(rule).Checked = true;
            setup?.Invoke(control);
            // Fire passes a null sender, so the handler is exercised without any control raising
            // it.
            control.Fire("Ckb_TimesCount_Click");
            List<string[]> rows = Rows(control);
            // Rows are read before the host closes, while the grid still exists.
            host.Close();
            return rows;
        }

        [Fact]
        public void BeitouFillsTheGridByTheRatioRule()
        {
            Ui.Run(() =>
            {
                List<string[]> rows = Beitou("Rdb_Times1");
                // Ratio rule, period 1: multiplier 1 stakes 6, the running total is 6, the return
                // is 10 and the profit is 4, and 4/6 gives 66.67%.
                Assert.Equal(new[] { "1", "1", "6.00", "6.00", "10.00", "4.00", "66.67%" }, rows[0]);
                // Period 2 doubles the multiplier to 2: stake 12, running total 18, return 20,
                // profit 2, and 2/18 gives 11.11%.
                Assert.Equal(new[] { "2", "2", "12.00", "18.00", "20.00", "2.00", "11.11%" }, rows[1]);
                Assert.Equal(2, rows.Count);
            });
        }

        [Fact]
        public void BeitouFixedAndCumulativeRules()
        {
            Ui.Run(() =>
            {
                List<string[]> fix = Beitou("Rdb_Times2");
                // Fixed rule: multipliers 3 then 7. At 7 the stake is 42, the running total is
                // 18+42=60 and the return is 70, so the second period's profit is 10.00.
                Assert.Equal(new[] { "3", "7" }, fix.Select(r => r[1]));
                Assert.Equal("10.00", fix[1][5]);

                List<string[]> sum = Beitou("Rdb_Times3");
                // Cumulative rule: multipliers 5 and 15 give profits of 50-30=20 and 150-120=30,
                // so each period earns 10 more than the one before.
                Assert.Equal(new[] { "5", "15" }, sum.Select(r => r[1]));
                Assert.Equal(new[] { "20.00", "30.00" }, sum.Select(r => r[5]));
            });
        }

        [Fact]
        public void BeitouReportsEmptyFieldsAndImpossiblePlans()
        {
            Ui.Run(() =>
            {
                // Blanking Txt_Times3_1 under the cumulative rule yields no rows and exactly one
                // message.
                Assert.Empty(Beitou("Rdb_Times3", c => c.Get<TextBox>("Txt_Times3_1").Text = ""));
                Assert.Equal(new[] { "开始不能为空" }, Ui.Messages);

                Ui.Messages.Clear();
                // A return of 6 only matches the stake of 6 per unit, so no multiplier can make a
                // profit and the calculator reports it instead of filling rows.
                Assert.Empty(Beitou("Rdb_Times1", c => c.Get<TextBox>("Txt_Mode").Text = "6"));
                Assert.Single(Ui.Messages);
                Assert.StartsWith("无法计算此时的下注号码", Ui.Messages[0]);

                Ui.Messages.Clear();
                // A fractional count of numbers is rejected before any row is produced.
                Assert.Empty(Beitou("Rdb_Times1", c => c.Get<TextBox>("txt_number").Text = "1.5"));
                Assert.Equal(new[] { "请输入正确的数字！" }, Ui.Messages);
            });
        }

        [Fact]
        public void TBFillsEveryRoundUpToItsTarget()
        {
            Ui.Run(() =>
            {
                TB control = Host<TB>(out Form host);
                control.Fire("Ckb_TimesCount_Click");
                List<string[]> rows = Rows(control);
                ExpandGirdView grid = control.Get<ExpandGirdView>("Egv_TimesList");
                // 10 periods in rounds of 2: five rounds, numbered on their first row.
                Assert.Equal(10, rows.Count);
                // The first column carries the round number on the first row of each round and
                // stays empty on the second row.
                Assert.Equal(new[] { "1", "", "2", "", "3", "", "4", "", "5", "" }, rows.Select(r => r[0]));
                for (int i = 1; i < rows.Count; i += 2)
                {
                    // the last period of each round reaches the fixed profit of 100
                    Assert.True(double.Parse(rows[i][5]) >= 100, rows[i][5]);
                    // Each round's closing row is highlighted in this colour.
                    Assert.Equal(System.Drawing.Color.FromArgb(183, 219, 255), grid.Rows[i].DefaultCellStyle.BackColor);
                    // the return ratio shows two decimals
                    Assert.Matches(@"\.\d\d$", rows[i][6]);
                }
                Assert.True(double.Parse(rows[0][1]) >= 0.37);
                host.Close();
            });
        }

        [Fact]
        public void TBPercentageModeAndTheShortestCycle()
        {
            Ui.Run(() =>
            {
                TB control = Host<TB>(out Form host);
                // Percentage mode sets each round's target to a tenth of the stake instead of a
                // fixed sum.
                control.Get<RadioButton>("isbaifenbi").Checked = true;
                control.Fire("Ckb_TimesCount_Click");
                List<string[]> rows = Rows(control);
                // the last period of each round earns 10% of its stake
                Assert.Equal(10, rows.Count);
                for (int i = 1; i < rows.Count; i += 2)
                    Assert.True(double.Parse(rows[i][5]) >= double.Parse(rows[i][2]) / 10, string.Join(" ", rows[i]));

                // the cycle length goes no lower than one period
                NumericUpDown cycle = control.Get<NumericUpDown>("tb_zhouqi");
                // Two clicks down from rounds of 2 reach the minimum of 1, so every row starts its
                // own round and is numbered 1 to 10.
                cycle.DownButton();
                cycle.DownButton();
                control.Fire("Ckb_TimesCount_Click");
                rows = Rows(control);
                Assert.Equal(Enumerable.Range(1, 10).Select(n => n.ToString()), rows.Select(r => r[0]));
                host.Close();
            });
        }
    }
}
