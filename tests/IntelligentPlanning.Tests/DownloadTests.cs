/*
 * Feeds draw rows through files under Ui.StubData and checks that DownData picks them up, keeps
 * only rows it has not seen, and fills the main window's Lsb_Data list newest first. One test runs
 * the whole window and waits on its own refresh loop. The other calls DownData.Refresh directly to
 * check the counts, the joined data string and the return value.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IntelligentPlanning.WorkThread;
using Xunit;

namespace IntelligentPlanning.Tests
{
    /// <summary>
    /// Draws come from the stand-in's files through DownData into the main window's RefreshData.
    /// </summary>
    public class DownloadTests
    {
        static readonly string ssc = Path.Combine(Ui.StubData, "ssc.txt");

        [Fact]
        public void MainWindowShowsTheDrawsOfTheChosenLotteryAndNewOnes()
        {
            Ui.Run(() =>
            {
                // Each source row is a full period number, a tab and the numbers. The list shows
                // the period without its first two digits, as period;numbers.
                File.WriteAllText(ssc, "20261215001\t1,2,3,4,5\n20261215002\t6,7,8,9,0\n");
                File.WriteAllText(Path.Combine(Ui.StubData, "11x5.txt"), "20261215001\t01,02,03,04,05\n");
                Ui.MainWindow();
                // Sound and hint are turned on so that a new draw also writes the hint label.
                AppInfo.PlaySound = AppInfo.PlayHint = true;
                Program.MainApp.Show();
                ListBox list = Program.MainApp.Get<ListBox>("Lsb_Data");
                try
                {
                    Assert.True(Ui.WaitFor(() => list.Items.Count == 2));
                    Assert.Equal(new[] { "261215002;6,7,8,9,0", "261215001;1,2,3,4,5" }, list.Items.Cast<string>());

                    // After a third row is appended, the next refresh adds only that row, at the
                    // top.
                    File.AppendAllText(ssc, "20261215003\t1,1,1,1,1\n");
                    Assert.True(Ui.WaitFor(() => list.Items.Count == 3));
                    Assert.Equal("261215003;1,1,1,1,1", list.Items[0]);
                    Assert.Contains("新开奖 1 期，最新：261215003;1,1,1,1,1", Program.MainApp.Get<Label>("Lbl_Hint").Text);

                    // Choosing the second lottery switches AppInfo.Current to ID 2 and reloads the
                    // list from the 11x5 file.
                    Program.MainApp.Get<ComboBox>("Cbb_Lottery").SelectedIndex = 1;
                    Assert.Equal("2", AppInfo.Current.Lottery.ID);
                    Assert.True(Ui.WaitFor(() => list.Items.Count == 1));
                    Assert.Equal("261215001;01,02,03,04,05", list.Items[0]);
                }
                finally { Program.MainApp.Close(); }
            });
        }

        [Fact]
        public void DownDataKeepsOnlyNewRowsAndPatchesTheFirstRefresh()
        {
            Ui.Run(() =>
            {
                Ui.MainWindow();
                ListBox list = Program.MainApp.Get<ListBox>("Lsb_Data");
                // The stale item shows that the first refresh replaces the list instead of adding
                // to it.
                list.Items.Add("stale");
                IWin32Window handle = Program.MainApp;
                // Reading Handle forces the window handle to exist before DownData updates the
                // window.
                Assert.NotEqual(System.IntPtr.Zero, handle.Handle);
                DownData down = new DownData(null, ConfigurationStatus.LotteryType.CQSSC);

                File.Delete(ssc);
                // With no source file, Refresh still reports true and leaves the list empty.
                Assert.True(down.Refresh());
                Assert.Empty(list.Items);

                File.WriteAllText(ssc, "20261215001\t1,2,3,4,5\n20261215002\t6,7,8,9,0\n");
                Assert.True(down.Refresh());
                // GetNewData counts the rows that are new to this refresh: 2 here, then 1 after
                // the append, while GetData holds the total of 3.
                Assert.Equal(2, down.OpenDataOption.GetNewData);
                File.AppendAllText(ssc, "20261215003\t1,1,1,1,1\n");
                Assert.True(down.Refresh());
                Assert.Equal(3, down.OpenDataOption.GetData);
                Assert.Equal(1, down.OpenDataOption.GetNewData);
                // DataString holds each draw as period;numbers; in newest-first order.
                Assert.Equal("261215003;1,1,1,1,1;261215002;6,7,8,9,0;261215001;1,2,3,4,5;", down.DataString);
                Assert.Equal(3, list.Items.Count);
                Assert.Equal(Program.MainApp.OpenDataPath + "1.txt", down.OpenDataOption.File);

                // A refresh that finds no new rows returns false.
                Assert.False(down.Refresh());
                Program.MainApp.Dispose();
            });
        }
    }
}
