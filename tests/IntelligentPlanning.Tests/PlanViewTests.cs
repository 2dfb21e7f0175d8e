/*
 * Opens FrmViewPlanRow on a history plan built from seventeen strings and reads its display fields
 * back. When the plan's value is empty, the form fetches the content by info id from the plans.txt
 * rows under Ui.StubData, so that test waits for it. Otherwise the stored value is formatted at
 * once.
 */
using System;
using System.IO;
using System.Windows.Forms;
using IntelligentPlanning.CustomControls;
using Xunit;

namespace IntelligentPlanning.Tests
{
    public class PlanViewTests
    {
        static ConfigurationStatus.Plan HistoryPlan(string value, string infoId, string index = "3")
        {
            return new ConfigurationStatus.Plan("7", "CQSSC", "前三直选", index, "261215001", "261215003", "1/2/4-X",
                "5", "3", "1", "12.5", "3", "19.5", "已中奖", value, infoId, "万位");
        }

        static FrmViewPlanRow Open(ConfigurationStatus.Plan plan)
        {
            FrmViewPlanRow form = new FrmViewPlanRow(plan, "nick");
            form.Show();
            return form;
        }

        [Fact]
        public void ContentIsFetchedByInfoIdFormattedAndCopied()
        {
            Ui.Run(() =>
            {
                // A fresh id keeps rows appended to plans.txt by earlier runs from matching.
                string infoId = Guid.NewGuid().ToString("N");
                File.AppendAllText(Path.Combine(Ui.StubData, "plans.txt"), infoId + "\tA@@*B@~~\n");
                FrmViewPlanRow form = Open(HistoryPlan("", infoId));
                TextboxLable value = form.Get<TextboxLable>("Txl_Value");
                Assert.True(Ui.WaitFor(() => value.Value != ""));
                // The content is split into segments on '*'. Each segment loses its '@' and '~'
                // marks and gets a label chosen by its position.
                Assert.Equal("品牌：A（定投仓位）\r\n品牌：B（定投加倍仓位）", value.Value);
                // Times drop everything after '-', and money is shown with two decimals.
                Assert.Equal("1/2/4", form.Get<TextboxLable>("Txl_Times").Value);
                Assert.Equal("12.50", form.Get<TextboxLable>("Txl_Money").Value);
                // Copying raises exactly one message and puts the shown value on the clipboard.
                form.Fire("Ckb_Copy_Click");
                Assert.Equal(new[] { "复制内容成功" }, Ui.Messages);
                Assert.Equal(value.Value, Clipboard.GetText());
                form.Close();
            });
        }

        [Fact]
        public void StoredContentIsFormattedSegmentBySegment()
        {
            Ui.Run(() =>
            {
                FrmViewPlanRow form = Open(HistoryPlan("A*B*C*D@~*E*F", "x", "15"));
                // Only five segments get labels and the sixth, F, is not shown; every line ends
                // with CRLF.
                Assert.Equal("品牌：A（定投仓位）\r\n品牌：B（定投加倍仓位）\r\n品牌：C（跟随仓位）\r\n品牌：D（IMT仓位）\r\n品牌：E（计划跟随）\r\n",
                    form.Get<TextboxLable>("Txl_Value").Value);
                // This plan's state gains a second line that names the last constructor field as
                // the position.
                Assert.Equal("已中奖\r\n获奖位置：万位", form.Get<TextboxLable>("Txl_State").Value);
                form.Close();

                FrmViewPlanRow plain = Open(HistoryPlan("1,2,3", "x"));
                // A value without segment marks is shown as stored, and the state stays on one
                // line.
                Assert.Equal("1,2,3", plain.Get<TextboxLable>("Txl_Value").Value);
                Assert.Equal("已中奖", plain.Get<TextboxLable>("Txl_State").Value);
                plain.Close();
            });
        }
    }
}
