/*
 * Computes a staged stake-multiplier plan and shows it in a grid. On load, TB_Load sets up the
 * grid columns. Each click on Ckb_TimesCount reads the numeric inputs, splits the periods into
 * rounds of the cycle length, and for each round searches upward for the smallest opening
 * multiplier whose last period meets the profit target. The accepted periods are collected in TL,
 * and the grid is rebuilt from it. CellValueNeeded also reads TL by row index, so TL and the grid
 * rows must stay the same length and order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using IntelligentPlanning.ExDataGridView;
using static IntelligentPlanning.ConfigurationStatus;

namespace IntelligentPlanning.CustomControls
{
    public class TB : UserControl
    {
        /// <summary>
        /// Created in TB_Load with a single "others" entry.
        /// </summary>
        private Dictionary<string, CodeType> CodeTypeDic = null;

        /// <summary>
        /// Periods of every accepted round in display order; cleared and refilled on each click.
        /// </summary>
        List<TuiBo> TL = new List<TuiBo>();

        private System.ComponentModel.IContainer components = null;
        private ExpandGirdView Egv_TimesList;
        private Panel Pnl_MoneyTop;
        private NumericUpDown baifenbi;
        private RadioButton isbaifenbi;
        private NumericUpDown tb_guding;
        private RadioButton isguding;
        private Label label9;
        private Label label7;
        private NumericUpDown tb_zhouqi;
        private Label label5;
        private NumericUpDown tb_beishu;
        private Label label6;
        private NumericUpDown tb_jiangjin;
        private Label label3;
        private NumericUpDown tb_chengben;
        private Label label4;
        private NumericUpDown tb_zhushu;
        private Label label2;
        private NumericUpDown tb_qishu;
        private Label label1;
        private CheckBox Ckb_TimesCount;
        private ComboBox Cbb_Times;
        private Label Lbl_Times;

        public TB()
        {
            InitializeComponent();
        }
        void LoadTimesList()
        {
            // The column order here must match the column indexes in CellValueNeeded and in the
            // click handler's grid rebuild.
            List<int> arrListWidth = new List<int>() { 1, 1, 1, 1, 1, 1, 1 };
            List<string> arrListHeadName = new List<string>() { "周期","倍数", "当期投入", "累计投入","当期收益", "当期利润","当期回报" };
            List<int> arrListTextWidth = new List<int>() { 50, 120, 120, 120, 120, 120, 100 };
            List<bool> arrListBool = new List<bool>() { true, false, true,true,true,true };
            List<bool> arrlIsEnableBool = new List<bool>() { true, true, true,true,true, true };
            
            Egv_TimesList.LoadInitialization(arrListWidth, arrListHeadName, arrListTextWidth, arrListBool, arrlIsEnableBool, null);

            Egv_TimesList.MultiSelect = false;
            Egv_TimesList.EnableHeadersVisualStyles = false;
            // In virtual mode, cell text comes from CellValueNeeded, which reads TL.
            Egv_TimesList.VirtualMode = true;
            Egv_TimesList.ColumnHeadersHeight = 30;
            Egv_TimesList.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(241, 105, 81);
            Egv_TimesList.ColumnHeadersDefaultCellStyle.ForeColor = AppInfo.whiteColor;
            Egv_TimesList.CellValueNeeded += new DataGridViewCellValueEventHandler(Egv_TimesList_CellValueNeeded);
            Egv_TimesList.CellValuePushed += new DataGridViewCellValueEventHandler(Egv_TimesList_CellValuePushed);

            for (int i = 0; i < Egv_TimesList.ColumnCount; i++)
                Egv_TimesList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

            Egv_TimesList.Columns[Egv_TimesList.ColumnCount - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        void Egv_TimesList_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                DataGridViewCell CurCell = Egv_TimesList.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
            catch { }
        }

        void Egv_TimesList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                // Prevents indexing TL before any plan exists, such as when the grid paints while
                // empty.
                if (Egv_TimesList.RowCount == 0 || this.TL.Count ==0) return;
                DataGridViewCell CurCell = Egv_TimesList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                TuiBo node = TL[e.RowIndex];
                string value = "";
                if(e.ColumnIndex == 0)
                    value = node.B;
                else if(e.ColumnIndex == 1)
                    value = node.Beishu+ "";
                else if (e.ColumnIndex == 2)
                    value = node.CurTouRu+"";
                else if (e.ColumnIndex == 3)
                    value = node.leiji + "";
                else if (e.ColumnIndex == 4)
                    value = node.CurShouyi+"";
                else if (e.ColumnIndex == 5)
                    value = node.Curlirun + "";
                else if (e.ColumnIndex == 6)
                    value = node.ZongHuiBao.ToString("#.00");
                e.Value = value;
            }
            catch { }
        }
        private void TB_Load(object sender, EventArgs e)
        {
            LoadTimesList();

            CodeTypeDic = new Dictionary<string, CodeType>();
            CodeTypeDic["others"] = new CodeType(null);
        }

        private void Ckb_TimesCount_Click(object sender, EventArgs e)
        {
            // Each click recomputes the whole plan from scratch.
            TL.Clear();
            double leiji = 0;
            double chengben =double.Parse(tb_chengben.Value.ToString());
            int zhushu = int.Parse(tb_zhushu.Value.ToString());
            double jiangjin = double.Parse(tb_jiangjin.Value.ToString());
            double zonglirun = jiangjin - zhushu * chengben;
            // The net return per unit staked. With the defaults (payout 193, 60 units at 2) this
            // is (193 - 120) / 120 ≈ 0.608.
            double baifenbication = zonglirun / (zhushu*chengben);
            double yingli = double.Parse(tb_guding.Value.ToString());
            // In percentage mode the first round's target starts at zero. Later rounds keep
            // whatever target the previous round's last period set.
            if (isbaifenbi.Checked)
                yingli = 0;
            //总轮数
            int zonglunshu = 0;
            //计划总期数
            int jihuazongqishu = int.Parse(tb_qishu.Value.ToString());
            //每轮期数
            int perlunshu = int.Parse(tb_zhouqi.Value.ToString());
            //总轮数
            int jihuazonglunshu = jihuazongqishu % perlunshu == 0 ? jihuazongqishu / perlunshu : jihuazongqishu / perlunshu + 1;
            //剩余期数
            int syqishu = perlunshu;
            //计划跳循环结束
            int tiaoxunhuanjieshu = 0;
            // The round count is the ceiling of periods divided by cycle length. For example, 10
            // periods with a cycle of 3 gives 4 rounds, each a full cycle.
            for (; zonglunshu < jihuazonglunshu; zonglunshu++)
            {
                // This is the first guess for the opening stake. The target plus leiji is divided
                // by the growth over the cycle, minus one. With the defaults (target 100, cycle
                // 2): 100 / (1.608 × 2 − 1) ≈ 45.11.
                double cost = (yingli + leiji) / ((baifenbication + 1) * syqishu - 1);
                double chengshu = cost/(zhushu*chengben);
                // The multiplier is truncated, not rounded, to two decimals: 45.11 / 120 = 0.3759
                // becomes 0.37, so cost becomes 44.4.
                chengshu = (int)(chengshu * 100) / 100.0;
                cost = chengshu * (zhushu * chengben);
                // The counter is never reset, so the 100000 attempts are shared by all rounds.
                // Once they run out, later rounds add no rows but still add to leiji.
                while (tiaoxunhuanjieshu<100000)
                {
                    tiaoxunhuanjieshu++;
                    double ct = chengshu;
                    double cure = 0;
                    List<TuiBo> tuibolist =new List<TuiBo> ();
                    for(int index =0 ;index<syqishu;index ++)
                    {
                        double touru = (ct * (zhushu * chengben));
                        // The "0" format rounds the stake to a whole number, so 44.4 becomes 44
                        // and a stake under 0.5 becomes 0.
                        touru = double.Parse(touru.ToString("0"));
                        double shouru = touru * (1 + baifenbication);
                        // Profit is measured against the round's opening stake plus the earlier
                        // rounds' total, not against the sum of this round's period stakes.
                        cure = shouru - cost - leiji;
                        double hb = cure / (cost + leiji);
                        if (isbaifenbi.Checked)
                        {
                            // In percentage mode the target is recomputed each period as a
                            // percentage of that period's stake.
                            yingli = (touru * int.Parse(baifenbi.Value.ToString()) / 100.0);
                        }

                        TuiBo tb = new TuiBo();
                        ct = double.Parse(ct.ToString("0.00"));
                        
                        tb.Beishu = ct;
                        tb.CurTouRu = touru;
                        tb.leiji = double.Parse((leiji + cost).ToString("0"));
                        tb.CurShouyi = (shouru);
                        tb.Curlirun = double.Parse(cure.ToString("0.00"));
                        tb.ZongHuiBao = hb;
                        tuibolist.Add(tb);
                        // The next period's multiplier is this period's revenue divided by the
                        // unit cost, so revenue is rolled forward. For example, 70.77 / 120 rounds
                        // to 0.59.
                        ct = shouru / (zhushu * chengben);
                        ct = Math.Round(ct*100)/100;
                    }//这一轮的

                    // Only the last period's profit and target reach this test, because cure and
                    // yingli are overwritten each period. The multiplier must also be at least the
                    // minimum set in tb_beishu.
                    if (cure >= yingli && chengshu >= double.Parse(tb_beishu.Value.ToString()))
                    {
                        //添加一轮数据
                        int zhouqi = 0;
                        foreach(TuiBo tuibo in tuibolist)
                        { 
                            // The round number appears only on a round's first row.
                            tuibo.B = (zhouqi == 0 ? (zonglunshu+1)+"":"");
                            // The last period of each round is marked, and the rebuild loop paints
                            // that row light blue.
                            tuibo.backColor = (zhouqi == perlunshu-1?"1":"");
                            TL.Add(tuibo);
                            zhouqi++;
                        }
                        break;
                    }
                    else
                    {
                        // The step is 0.01 normally and 1 above 500, which shortens the search for
                        // large multipliers.
                        if(chengshu>500)
                            chengshu += 1;
                        else
                            chengshu += 0.01;
                        cost = chengshu * (zhushu * chengben);
                    }
                }
                // Only the round's opening stake is added to the running total carried into the
                // next round's formula.
                leiji += cost;
            }
           
            // Rows are added one per TL entry, so the row indexes line up with TL for
            // CellValueNeeded.
            Egv_TimesList.Rows.Clear();
            foreach (TuiBo tb in this.TL)
            {
                int index = Egv_TimesList.Rows.Add();
                if(tb.backColor=="1")
                    Egv_TimesList.Rows[index].DefaultCellStyle.BackColor = Color.FromArgb(183, 219, 255);
                Egv_TimesList.Rows[index].Cells[0].Value = tb.B;
                Egv_TimesList.Rows[index].Cells[1].Value = tb.Beishu+"";
                Egv_TimesList.Rows[index].Cells[2].Value = tb.CurTouRu + "";
                Egv_TimesList.Rows[index].Cells[3].Value = tb.leiji + "";
                Egv_TimesList.Rows[index].Cells[4].Value = tb.CurShouyi + "";
                Egv_TimesList.Rows[index].Cells[5].Value = tb.Curlirun + "";
                Egv_TimesList.Rows[index].Cells[6].Value = tb.ZongHuiBao.ToString("#.00");
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Frees components created by InitializeComponent, including the grid.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the input panel above the grid. Ckb_TimesCount has AutoCheck off, so clicking
        /// it only runs the computation and never toggles its state. Cbb_Times and Lbl_Times sit at
        /// x = −1000, outside the visible area.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            this.Egv_TimesList = new ExpandGirdView(this.components);
            this.Pnl_MoneyTop = new Panel();
            this.Ckb_TimesCount = new CheckBox();
            this.Cbb_Times = new ComboBox();
            this.Lbl_Times = new Label();
            this.baifenbi = new NumericUpDown();
            this.isbaifenbi = new RadioButton();
            this.tb_guding = new NumericUpDown();
            this.isguding = new RadioButton();
            this.label9 = new Label();
            this.label7 = new Label();
            this.tb_zhouqi = new NumericUpDown();
            this.label5 = new Label();
            this.tb_beishu = new NumericUpDown();
            this.label6 = new Label();
            this.tb_jiangjin = new NumericUpDown();
            this.label3 = new Label();
            this.tb_chengben = new NumericUpDown();
            this.label4 = new Label();
            this.tb_zhushu = new NumericUpDown();
            this.label2 = new Label();
            this.tb_qishu = new NumericUpDown();
            this.label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.Egv_TimesList)).BeginInit();
            this.Pnl_MoneyTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baifenbi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_guding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_zhouqi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_beishu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_jiangjin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_chengben)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_zhushu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_qishu)).BeginInit();
            this.SuspendLayout();
            // 
            // Egv_TimesList
            // 
            this.Egv_TimesList.AllowUserToAddRows = false;
            this.Egv_TimesList.AllowUserToDeleteRows = false;
            this.Egv_TimesList.AllowUserToResizeColumns = false;
            this.Egv_TimesList.AllowUserToResizeRows = false;
            this.Egv_TimesList.BackgroundColor = Color.White;
            this.Egv_TimesList.BorderStyle = BorderStyle.Fixed3D;
            this.Egv_TimesList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerCellStyle.BackColor = SystemColors.Window;
            headerCellStyle.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = SystemColors.ControlText;
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.False;
            this.Egv_TimesList.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.Egv_TimesList.ColumnHeadersHeight = 30;
            this.Egv_TimesList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            defaultCellStyle.BackColor = SystemColors.Control;
            defaultCellStyle.Font = new Font("", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = Color.SteelBlue;
            defaultCellStyle.SelectionForeColor = Color.White;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.Egv_TimesList.DefaultCellStyle = defaultCellStyle;
            this.Egv_TimesList.Dock = DockStyle.Fill;
            this.Egv_TimesList.DragLineColor = Color.Silver;
            this.Egv_TimesList.ExternalVirtualMode = true;
            this.Egv_TimesList.GridColor = Color.Silver;
            this.Egv_TimesList.HeadersCheckDefult = CheckState.Checked;
            this.Egv_TimesList.Location = new Point(0, 106);
            this.Egv_TimesList.MergeColumnHeaderBackColor = SystemColors.Control;
            this.Egv_TimesList.MultiSelect = false;
            this.Egv_TimesList.Name = "Egv_TimesList";
            this.Egv_TimesList.RowHeadersVisible = false;
            this.Egv_TimesList.RowNum = 17;
            rowsCellStyle.BackColor = Color.White;
            rowsCellStyle.SelectionBackColor = Color.FromArgb(222, 232, 252);
            rowsCellStyle.SelectionForeColor = Color.Black;
            this.Egv_TimesList.RowsDefaultCellStyle = rowsCellStyle;
            this.Egv_TimesList.RowTemplate.Height = 23;
            this.Egv_TimesList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Egv_TimesList.Size = new Size(690, 228);
            this.Egv_TimesList.TabIndex = 75;
            this.Egv_TimesList.VirtualMode = true;
            // 
            // Pnl_MoneyTop
            // 
            this.Pnl_MoneyTop.Controls.Add(this.baifenbi);
            this.Pnl_MoneyTop.Controls.Add(this.isbaifenbi);
            this.Pnl_MoneyTop.Controls.Add(this.tb_guding);
            this.Pnl_MoneyTop.Controls.Add(this.isguding);
            this.Pnl_MoneyTop.Controls.Add(this.label9);
            this.Pnl_MoneyTop.Controls.Add(this.label7);
            this.Pnl_MoneyTop.Controls.Add(this.tb_zhouqi);
            this.Pnl_MoneyTop.Controls.Add(this.label5);
            this.Pnl_MoneyTop.Controls.Add(this.tb_beishu);
            this.Pnl_MoneyTop.Controls.Add(this.label6);
            this.Pnl_MoneyTop.Controls.Add(this.tb_jiangjin);
            this.Pnl_MoneyTop.Controls.Add(this.label3);
            this.Pnl_MoneyTop.Controls.Add(this.tb_chengben);
            this.Pnl_MoneyTop.Controls.Add(this.label4);
            this.Pnl_MoneyTop.Controls.Add(this.tb_zhushu);
            this.Pnl_MoneyTop.Controls.Add(this.label2);
            this.Pnl_MoneyTop.Controls.Add(this.tb_qishu);
            this.Pnl_MoneyTop.Controls.Add(this.label1);
            this.Pnl_MoneyTop.Controls.Add(this.Ckb_TimesCount);
            this.Pnl_MoneyTop.Controls.Add(this.Cbb_Times);
            this.Pnl_MoneyTop.Controls.Add(this.Lbl_Times);
            this.Pnl_MoneyTop.Dock = DockStyle.Top;
            this.Pnl_MoneyTop.Location = new Point(0, 0);
            this.Pnl_MoneyTop.Name = "Pnl_MoneyTop";
            this.Pnl_MoneyTop.Size = new Size(690, 106);
            this.Pnl_MoneyTop.TabIndex = 74;
            // 
            // Ckb_TimesCount
            // 
            this.Ckb_TimesCount.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.Ckb_TimesCount.Appearance = Appearance.Button;
            this.Ckb_TimesCount.AutoCheck = false;
            this.Ckb_TimesCount.FlatStyle = FlatStyle.Flat;
            this.Ckb_TimesCount.Font = new Font("", 14F);
            this.Ckb_TimesCount.Image = IntelligentPlanning.Properties.Resources.SelfScenarion;
            this.Ckb_TimesCount.Location = new Point(513, 9);
            this.Ckb_TimesCount.Name = "Ckb_TimesCount";
            this.Ckb_TimesCount.Size = new Size(135, 85);
            this.Ckb_TimesCount.TabIndex = 145;
            this.Ckb_TimesCount.Text = "";
            this.Ckb_TimesCount.TextAlign = ContentAlignment.MiddleRight;
            this.Ckb_TimesCount.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Ckb_TimesCount.UseVisualStyleBackColor = true;
            this.Ckb_TimesCount.Click += new EventHandler(this.Ckb_TimesCount_Click);
            // 
            // Cbb_Times
            // 
            this.Cbb_Times.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cbb_Times.FormattingEnabled = true;
            this.Cbb_Times.Location = new Point(-1000, 6);
            this.Cbb_Times.Name = "Cbb_Times";
            this.Cbb_Times.Size = new Size(60, 20);
            this.Cbb_Times.TabIndex = 140;
            // 
            // Lbl_Times
            // 
            this.Lbl_Times.AutoSize = true;
            this.Lbl_Times.Location = new Point(-1000, 10);
            this.Lbl_Times.Name = "Lbl_Times";
            this.Lbl_Times.Size = new Size(41, 12);
            this.Lbl_Times.TabIndex = 139;
            this.Lbl_Times.Text = "";
            // 
            // baifenbi
            // 
            this.baifenbi.Location = new Point(247, 75);
            this.baifenbi.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.baifenbi.Name = "baifenbi";
            this.baifenbi.Size = new Size(49, 21);
            this.baifenbi.TabIndex = 163;
            this.baifenbi.TextAlign = HorizontalAlignment.Center;
            this.baifenbi.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // isbaifenbi
            // 
            this.isbaifenbi.AutoSize = true;
            this.isbaifenbi.Location = new Point(160, 78);
            this.isbaifenbi.Name = "isbaifenbi";
            this.isbaifenbi.Size = new Size(95, 16);
            this.isbaifenbi.TabIndex = 162;
            this.isbaifenbi.Text = "";
            this.isbaifenbi.UseVisualStyleBackColor = true;
            // 
            // tb_guding
            // 
            this.tb_guding.Location = new Point(84, 75);
            this.tb_guding.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.tb_guding.Name = "tb_guding";
            this.tb_guding.Size = new Size(69, 21);
            this.tb_guding.TabIndex = 161;
            this.tb_guding.TextAlign = HorizontalAlignment.Center;
            this.tb_guding.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // isguding
            // 
            this.isguding.AutoSize = true;
            this.isguding.Checked = true;
            this.isguding.Location = new Point(7, 76);
            this.isguding.Name = "isguding";
            this.isguding.Size = new Size(83, 16);
            this.isguding.TabIndex = 160;
            this.isguding.TabStop = true;
            this.isguding.Text = "";
            this.isguding.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(300, 79);
            this.label9.Name = "label9";
            this.label9.Size = new Size(11, 12);
            this.label9.TabIndex = 159;
            this.label9.Text = "";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(36, 79);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0, 12);
            this.label7.TabIndex = 158;
            // 
            // tb_zhouqi
            // 
            this.tb_zhouqi.Location = new Point(403, 39);
            this.tb_zhouqi.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.tb_zhouqi.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.tb_zhouqi.Name = "tb_zhouqi";
            this.tb_zhouqi.Size = new Size(69, 21);
            this.tb_zhouqi.TabIndex = 157;
            this.tb_zhouqi.TextAlign = HorizontalAlignment.Center;
            this.tb_zhouqi.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(342, 43);
            this.label5.Name = "label5";
            this.label5.Size = new Size(65, 12);
            this.label5.TabIndex = 156;
            this.label5.Text = "";
            // 
            // tb_beishu
            // 
            this.tb_beishu.DecimalPlaces = 2;
            this.tb_beishu.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.tb_beishu.Location = new Point(403, 6);
            this.tb_beishu.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.tb_beishu.Name = "tb_beishu";
            this.tb_beishu.Size = new Size(69, 21);
            this.tb_beishu.TabIndex = 155;
            this.tb_beishu.TextAlign = HorizontalAlignment.Center;
            this.tb_beishu.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(342, 10);
            this.label6.Name = "label6";
            this.label6.Size = new Size(65, 12);
            this.label6.TabIndex = 154;
            this.label6.Text = "";
            // 
            // tb_jiangjin
            // 
            this.tb_jiangjin.DecimalPlaces = 2;
            this.tb_jiangjin.Location = new Point(245, 39);
            this.tb_jiangjin.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.tb_jiangjin.Name = "tb_jiangjin";
            this.tb_jiangjin.Size = new Size(69, 21);
            this.tb_jiangjin.TabIndex = 153;
            this.tb_jiangjin.TextAlign = HorizontalAlignment.Center;
            this.tb_jiangjin.Value = new decimal(new int[] { 193, 0, 0, 0 });
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(181, 43);
            this.label3.Name = "label3";
            this.label3.Size = new Size(65, 12);
            this.label3.TabIndex = 152;
            this.label3.Text = "";
            // 
            // tb_chengben
            // 
            this.tb_chengben.DecimalPlaces = 2;
            this.tb_chengben.Location = new Point(245, 6);
            this.tb_chengben.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.tb_chengben.Name = "tb_chengben";
            this.tb_chengben.Size = new Size(69, 21);
            this.tb_chengben.TabIndex = 151;
            this.tb_chengben.TextAlign = HorizontalAlignment.Center;
            this.tb_chengben.Value = new decimal(new int[] { 2, 0, 0, 0 });
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(181, 10);
            this.label4.Name = "label4";
            this.label4.Size = new Size(65, 12);
            this.label4.TabIndex = 150;
            this.label4.Text = "";
            // 
            // tb_zhushu
            // 
            this.tb_zhushu.Location = new Point(84, 39);
            this.tb_zhushu.Maximum = new decimal(new int[] { 99999, 0, 0, 0 });
            this.tb_zhushu.Name = "tb_zhushu";
            this.tb_zhushu.Size = new Size(69, 21);
            this.tb_zhushu.TabIndex = 149;
            this.tb_zhushu.TextAlign = HorizontalAlignment.Center;
            this.tb_zhushu.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(22, 43);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 12);
            this.label2.TabIndex = 148;
            this.label2.Text = "";
            // 
            // tb_qishu
            // 
            this.tb_qishu.Location = new Point(84, 6);
            this.tb_qishu.Name = "tb_qishu";
            this.tb_qishu.Size = new Size(69, 21);
            this.tb_qishu.TabIndex = 147;
            this.tb_qishu.TextAlign = HorizontalAlignment.Center;
            this.tb_qishu.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(22, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(65, 12);
            this.label1.TabIndex = 146;
            this.label1.Text = "";
            // 
            // TB
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.Egv_TimesList);
            this.Controls.Add(this.Pnl_MoneyTop);
            this.Name = "TB";
            this.Size = new Size(690, 334);
            this.Load += new EventHandler(this.TB_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Egv_TimesList)).EndInit();
            this.Pnl_MoneyTop.ResumeLayout(false);
            this.Pnl_MoneyTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.baifenbi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_guding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_zhouqi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_beishu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_jiangjin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_chengben)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_zhushu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_qishu)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
