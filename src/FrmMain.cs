/*
 * The main window: picking a lottery type replaces the current configuration and restarts the
 * refresh worker, whose results come back through RefreshData into the draw list. Settings and
 * saved history plans are read once at construction, and the account filled in by registration is
 * passed to the password-change dialog. Selecting the first lottery type on Load starts the first
 * worker, and closing the form stops it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Media;
using System.Windows.Forms;
using System.Xml;
using IntelligentPlanning.CustomControls;
using IntelligentPlanning.WorkThread;

namespace IntelligentPlanning
{
    /// <summary>
    /// 主窗口：彩种选择、开奖列表、倍投、TB 与历史计划
    /// </summary>
    internal class FrmMain : ExForm
    {
        /// <summary>
        /// 开奖数据目录（以分隔符结尾）
        /// </summary>
        public string OpenDataPath;

        private MainThread mainThread;
        private ConfigurationStatus.LotteryType lotteryType;
        private ConfigurationStatus.AccountData Account = new ConfigurationStatus.AccountData();

        private MenuStrip Menu_Main;
        private ComboBox Cbb_Lottery;
        private ListBox Lsb_Data;
        private Label Lbl_Hint;
        private TabControl Tab_Main;
        private ListView Lsv_Plan;

        public FrmMain()
        {
            InitializeComponent();
            Icon = Properties.Resources.logo;
            OpenDataPath = CommFunc.getDllPath() + Path.DirectorySeparatorChar;
            LoadSettings();
            LoadHistoryPlan();
        }

        /// <summary>
        /// Docked controls are added Fill-first, so the later-added menu, hint and left panel take
        /// their edges first and the tab control fills what remains; the same order puts the combo
        /// above the list in the left panel.
        /// </summary>
        private void InitializeComponent()
        {
            Menu_Main = new MenuStrip();
            Menu_Main.Items.Add("用户注册", null, Menu_Register_Click);
            Menu_Main.Items.Add("修改密码", null, Menu_Modify_Click);
            Menu_Main.Items.Add("系统设置", null, Menu_System_Click);
            Cbb_Lottery = new ComboBox();
            Cbb_Lottery.DropDownStyle = ComboBoxStyle.DropDownList;
            Cbb_Lottery.Items.AddRange(new object[] { "CQSSC", "SD11X5" });
            Cbb_Lottery.Dock = DockStyle.Top;
            Cbb_Lottery.SelectedIndexChanged += Cbb_Lottery_SelectedIndexChanged;
            Lsb_Data = new ListBox();
            Lsb_Data.Dock = DockStyle.Fill;
            Panel Pnl_Left = new Panel();
            Pnl_Left.Dock = DockStyle.Left;
            Pnl_Left.Width = 220;
            Pnl_Left.Controls.Add(Lsb_Data);
            Pnl_Left.Controls.Add(Cbb_Lottery);
            Lbl_Hint = new Label();
            Lbl_Hint.Dock = DockStyle.Bottom;
            Lbl_Hint.ForeColor = Color.Red;
            Lsv_Plan = new ListView();
            Lsv_Plan.Dock = DockStyle.Fill;
            Lsv_Plan.View = View.Details;
            Lsv_Plan.FullRowSelect = true;
            Lsv_Plan.Columns.Add("玩法", 100);
            Lsv_Plan.Columns.Add("开始期号", 100);
            Lsv_Plan.Columns.Add("结束期号", 100);
            Lsv_Plan.Columns.Add("状态", 100);
            Lsv_Plan.DoubleClick += Lsv_Plan_DoubleClick;
            Tab_Main = new TabControl();
            Tab_Main.Dock = DockStyle.Fill;
            Tab_Main.TabPages.Add("倍投");
            Tab_Main.TabPages.Add("TB");
            Tab_Main.TabPages.Add("历史计划");
            Tab_Main.TabPages[0].Controls.Add(new beitou() { Dock = DockStyle.Fill });
            Tab_Main.TabPages[1].Controls.Add(new TB() { Dock = DockStyle.Fill });
            Tab_Main.TabPages[2].Controls.Add(Lsv_Plan);
            ClientSize = new Size(940, 480);
            Controls.Add(Tab_Main);
            Controls.Add(Pnl_Left);
            Controls.Add(Lbl_Hint);
            Controls.Add(Menu_Main);
            MainMenuStrip = Menu_Main;
            Text = "智能计划";
            Load += delegate { Cbb_Lottery.SelectedIndex = 0; };
            FormClosing += delegate { mainThread.Stop(); };
        }

        /// <summary>
        /// 读取系统设置（与 FrmSystem 同一文件、同一规则），缺少的文件或节点保持默认值
        /// </summary>
        private static void LoadSettings()
        {
            string xmlFile = CommFunc.getDllPath() + @"\GlobalParaConfig.xml";
            if (!File.Exists(xmlFile)) return;
            XmlDocument doc = new XmlDocument();
            try { doc.Load(xmlFile); }
            catch { return; }
            AppInfo.PlaySound = IsOn(doc, "SoundMessage", AppInfo.PlaySound);
            AppInfo.PlayHint = IsOn(doc, "AlarmMessage", AppInfo.PlayHint);
            AppInfo.DarkRed = IsOn(doc, "DarkRedMessage", AppInfo.DarkRed);
        }

        private static bool IsOn(XmlDocument doc, string name, bool value)
        {
            XmlNode node = doc.SelectSingleNode("Configure/" + name);
            // Only the exact text "True" turns a setting on; "true" or any other text turns it
            // off, and a missing node keeps the current value.
            return node == null ? value : node.InnerText == "True";
        }

        /// <summary>
        /// 读取历史计划，每行为历史计划构造函数的 17 个字段，以 Tab 分隔
        /// </summary>
        private void LoadHistoryPlan()
        {
            string file = CommFunc.getDllPath() + Path.DirectorySeparatorChar + "HistoryPlan.txt";
            if (!File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                string[] f = line.Split('\t');
                // Lines that do not have exactly 17 fields are skipped rather than failing the
                // whole load.
                if (f.Length != 17) continue;
                ConfigurationStatus.Plan plan = new ConfigurationStatus.Plan(f[0], f[1], f[2], f[3], f[4], f[5], f[6], f[7], f[8], f[9], f[10], f[11], f[12], f[13], f[14], f[15], f[16]);
                ListViewItem item = Lsv_Plan.Items.Add(plan.Play);
                item.SubItems.AddRange(new string[] { plan.BeginExpect, plan.EndExpect, plan.State });
                // The plan kept in Tag is what the double-click handler opens.
                item.Tag = plan;
            }
        }

        /// <summary>
        /// 切换彩种，重启开奖刷新线程
        /// </summary>
        private void Cbb_Lottery_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text must match a LotteryType name exactly, or Enum.Parse throws.
            lotteryType = (ConfigurationStatus.LotteryType)Enum.Parse(typeof(ConfigurationStatus.LotteryType), Cbb_Lottery.Text);
            AppInfo.Current = new ConfigurationStatus("/Lottery/" + Cbb_Lottery.Text);
            // Stop only clears the old worker's flag, so that worker may still deliver one more
            // refresh; the type check in RefreshData discards it.
            if (mainThread != null) mainThread.Stop();
            // With the list emptied, the first refresh of the new type counts every draw as new
            // and triggers the sound and hint.
            Lsb_Data.Items.Clear();
            mainThread = new MainThread(lotteryType);
            mainThread.Start();
        }

        /// <summary>
        /// 开奖数据刷新（新的在前）
        /// </summary>
        public void RefreshData(List<string> pList, ConfigurationStatus.LotteryType pType)
        {
            // 切换彩种前发出的刷新不再显示
            if (pType != lotteryType) return;
            // New draws are found before the list is replaced. For example, a list of [A, B] and
            // an incoming [C, A, B] give [C], which the hint names as the latest.
            List<string> newData = pList.FindAll(s => !Lsb_Data.Items.Contains(s));
            Lsb_Data.Items.Clear();
            Lsb_Data.Items.AddRange(pList.ToArray());
            if (newData.Count == 0) return;
            if (AppInfo.PlaySound) SystemSounds.Beep.Play();
            if (AppInfo.PlayHint) Lbl_Hint.Text = string.Format("{0} 新开奖 {1} 期，最新：{2}", DateTime.Now.ToString("HH:mm:ss"), newData.Count, newData[0]);
        }

        private void Menu_Register_Click(object sender, EventArgs e)
        {
            FrmUserLogin frm = new FrmUserLogin(0);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                Account.ID = FrmUserLogin.LoginID;
                Account.Name = FrmUserLogin.LoginName;
                Account.Nick = FrmUserLogin.NickName;
                Account.LoginStatus = true;
            }
        }

        private void Menu_Modify_Click(object sender, EventArgs e)
        {
            FrmModify frm = new FrmModify(Account);
            // The dialog may dispose itself during construction, as it does for an empty account,
            // so it is shown only if it is still alive.
            if (!frm.IsDisposed) frm.ShowDialog(this);
        }

        private void Menu_System_Click(object sender, EventArgs e)
        {
            new FrmSystem().ShowDialog(this);
        }

        private void Lsv_Plan_DoubleClick(object sender, EventArgs e)
        {
            if (Lsv_Plan.SelectedItems.Count == 0) return;
            ConfigurationStatus.Plan plan = (ConfigurationStatus.Plan)Lsv_Plan.SelectedItems[0].Tag;
            new FrmViewPlanRow(plan, plan.ID).ShowDialog(this);
        }
    }
}
