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
        public void MainWindowComesUpWithItsParts()
        {
            Ui.Run(() =>
            {
                AppInfo.Current = new ConfigurationStatus("/Lottery/CQSSC");
                Program.MainApp = new FrmMain();
                Program.MainApp.Show();
                try
                {
                    ComboBox lottery = Program.MainApp.Get<ComboBox>("Cbb_Lottery");
                    Assert.Equal(new[] { "CQSSC", "SD11X5" }, lottery.Items.Cast<string>());
                    Assert.Equal("CQSSC", lottery.Text);
                    TabControl tabs = Program.MainApp.Get<TabControl>("Tab_Main");
                    Assert.IsType<beitou>(tabs.TabPages[0].Controls[0]);
                    Assert.IsType<TB>(tabs.TabPages[1].Controls[0]);
                    Assert.NotNull(Program.MainApp.Get<ListBox>("Lsb_Data"));
                }
                finally { Program.MainApp.Close(); }
            });
        }
    }
}
