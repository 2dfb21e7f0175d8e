/*
 * Starts the main window as Program.Main would, with a prepared HistoryPlan.txt and
 * GlobalParaConfig.xml beside the assembly. It checks the lottery list, the calculator tabs, the
 * flags loaded from the settings file and the history plan list. It then double-clicks the plan
 * through its private handler and lets Ui.OnDialog catch the plan view, read its value and close
 * it. The finally block closes the window and deletes both files.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IntelligentPlanning.CustomControls;
using Xunit;

namespace IntelligentPlanning.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowComesUpWithItsPartsAndSavedSettingsAndOpensAHistoryPlan()
        {
            Ui.Run(() =>
            {
                string history = Path.Combine(CommFunc.getDllPath(), "HistoryPlan.txt");
                // The file holds one tab-separated line in the plan layout and one malformed line;
                // only the first becomes a list item.
                File.WriteAllText(history, "7\tCQSSC\t前三直选\t3\t261215001\t261215003\t1/2/4-X\t5\t3\t1\t12.5\t3\t19.5\t等待开奖\tA@@\tid1\t\nnot a plan\n");
                string settings = Path.Combine(CommFunc.getDllPath(), "GlobalParaConfig.xml");
                File.WriteAllText(settings, "<Configure><SoundMessage>True</SoundMessage><AlarmMessage>True</AlarmMessage></Configure>");
                // Clearing the flags first proves that the true values come from the settings
                // file. DarkRed stays false because the file has no DarkRedMessage node.
                AppInfo.PlaySound = AppInfo.PlayHint = AppInfo.DarkRed = false;
                Ui.MainWindow();
                Program.MainApp.Show();
                try
                {
                    Assert.True(AppInfo.PlaySound);
                    Assert.True(AppInfo.PlayHint);
                    Assert.False(AppInfo.DarkRed);
                    ComboBox lottery = Program.MainApp.Get<ComboBox>("Cbb_Lottery");
                    Assert.Equal(new[] { "CQSSC", "SD11X5" }, lottery.Items.Cast<string>());
                    Assert.Equal("CQSSC", lottery.Text);
                    TabControl tabs = Program.MainApp.Get<TabControl>("Tab_Main");
                    Assert.IsType<beitou>(tabs.TabPages[0].Controls[0]);
                    Assert.IsType<TB>(tabs.TabPages[1].Controls[0]);
                    Assert.NotNull(Program.MainApp.Get<ListBox>("Lsb_Data"));

                    ListView plans = Program.MainApp.Get<ListView>("Lsv_Plan");
                    Assert.Single(plans.Items);
                    // The plan tab is shown and the list's handle is waited for before an item is
                    // selected.
                    tabs.SelectedIndex = 2;
                    Assert.True(Ui.WaitFor(() => plans.IsHandleCreated));
                    plans.Items[0].Selected = true;
                    Assert.Single(plans.SelectedItems);
                    string shown = null;
                    Ui.OnDialog = form =>
                    {
                        // Returning false for other forms leaves them to later ticks.
                        if (!(form is FrmViewPlanRow)) return false;
                        shown = form.Get<TextboxLable>("Txl_Value").Value;
                        form.Close();
                        return true;
                    };
                    Program.MainApp.Fire("Lsv_Plan_DoubleClick");
                    // "A@@" is shown as one labelled segment, with the same formatting the plan
                    // view applies to stored content.
                    Assert.Equal("品牌：A（定投仓位）", shown);
                }
                finally
                {
                    Program.MainApp.Close();
                    File.Delete(history);
                    File.Delete(settings);
                }
            });
        }
    }
}
