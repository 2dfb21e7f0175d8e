/*
 * Computes a per-period stake plan and shows it in a grid. A click on the count button reads the
 * inputs into a TimesCount through GetTimesCount. CountTimesList then runs CountSingeTimes once
 * per period to find the smallest multiplier that meets the chosen rule. The resulting TimesData
 * rows go into the CodeType held in CodeTypeDic, are copied into Egv_TimesList, and are also read
 * back through CellValueNeeded. The TimesCount carries the running total cost from one period to
 * the next, so periods must be computed in order from the first. The control must be loaded before
 * counting, since CodeTypeDic is created in beitou_Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// User control with a parameter panel docked on top and a result grid filling the rest.
    /// </summary>
    public class beitou : UserControl
    {
        private IContainer components = null;

        private Panel Pnl_MoneyTop;

        private Label Lbl_Times3_2;

        private TextBox Txt_Times3_2;

        private Label Lbl_Times3_1;

        private TextBox Txt_Times3_1;

        private RadioButton Rdb_Times3;

        private TextBox Txt_Times2;

        private RadioButton Rdb_Times2;

        private Label Lbl_Times1;

        private ComboBox Cbb_Times1;

        private RadioButton Rdb_Times1;

        private CheckBox Ckb_TimesCount;

        private TextBox Txt_Mode;

        private Label Lbl_Mode;

        /// <summary>
        /// Cbb_Times and Lbl_Times are placed at x = -1000, outside the visible panel area.
        /// </summary>
        private ComboBox Cbb_Times;

        private Label Lbl_Times;

        private Label Lbl_Money;

        private ExDataGridView.ExpandGirdView Egv_TimesList;

        private ComboBox Cbb_Cycle;

        private TextBox txt_number;

        private Label label1;

        private Label label2;

        /// <summary>
        /// Cost per period, from 0 to 10 with two decimals, defaulting to 2.
        /// </summary>
        private NumericUpDown tb_chengben;

        /// <summary>
        /// Holds one CodeType under the key "vbfxbasicsys", whose TimesList is shared by the click
        /// handler that fills it and by CellValueNeeded, which reads it. It stays null until
        /// beitou_Load runs.
        /// </summary>
        private Dictionary<string, ConfigurationStatus.CodeType> CodeTypeDic;

        public beitou()
        {
            // CodeTypeDic stays null until beitou_Load, so grid callbacks that arrive earlier hit
            // the catch in CellValueNeeded.
            this.components = null;
            this.CodeTypeDic = null;
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.Pnl_MoneyTop = new Panel();
            this.Cbb_Cycle = new ComboBox();
            this.txt_number = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.Lbl_Times3_2 = new Label();
            this.Txt_Times3_2 = new TextBox();
            this.Lbl_Times3_1 = new Label();
            this.Txt_Times3_1 = new TextBox();
            this.Rdb_Times3 = new RadioButton();
            this.Txt_Times2 = new TextBox();
            this.Rdb_Times2 = new RadioButton();
            this.Lbl_Times1 = new Label();
            this.Cbb_Times1 = new ComboBox();
            this.Rdb_Times1 = new RadioButton();
            this.Ckb_TimesCount = new CheckBox();
            this.Txt_Mode = new TextBox();
            this.Lbl_Mode = new Label();
            this.Cbb_Times = new ComboBox();
            this.Lbl_Times = new Label();
            this.Lbl_Money = new Label();
            this.Egv_TimesList = new ExDataGridView.ExpandGirdView(this.components);
            this.tb_chengben = new NumericUpDown();
            this.Pnl_MoneyTop.SuspendLayout();
            ((ISupportInitialize)this.Egv_TimesList).BeginInit();
            this.tb_chengben.BeginInit();
            base.SuspendLayout();
            this.Pnl_MoneyTop.Controls.Add(this.tb_chengben);
            this.Pnl_MoneyTop.Controls.Add(this.Cbb_Cycle);
            this.Pnl_MoneyTop.Controls.Add(this.txt_number);
            this.Pnl_MoneyTop.Controls.Add(this.label1);
            this.Pnl_MoneyTop.Controls.Add(this.label2);
            this.Pnl_MoneyTop.Controls.Add(this.Lbl_Times3_2);
            this.Pnl_MoneyTop.Controls.Add(this.Txt_Times3_2);
            this.Pnl_MoneyTop.Controls.Add(this.Lbl_Times3_1);
            this.Pnl_MoneyTop.Controls.Add(this.Txt_Times3_1);
            this.Pnl_MoneyTop.Controls.Add(this.Rdb_Times3);
            this.Pnl_MoneyTop.Controls.Add(this.Txt_Times2);
            this.Pnl_MoneyTop.Controls.Add(this.Rdb_Times2);
            this.Pnl_MoneyTop.Controls.Add(this.Lbl_Times1);
            this.Pnl_MoneyTop.Controls.Add(this.Cbb_Times1);
            this.Pnl_MoneyTop.Controls.Add(this.Rdb_Times1);
            this.Pnl_MoneyTop.Controls.Add(this.Ckb_TimesCount);
            this.Pnl_MoneyTop.Controls.Add(this.Txt_Mode);
            this.Pnl_MoneyTop.Controls.Add(this.Lbl_Mode);
            this.Pnl_MoneyTop.Controls.Add(this.Cbb_Times);
            this.Pnl_MoneyTop.Controls.Add(this.Lbl_Times);
            this.Pnl_MoneyTop.Controls.Add(this.Lbl_Money);
            this.Pnl_MoneyTop.Dock = DockStyle.Top;
            this.Pnl_MoneyTop.Location = new Point(0, 0);
            this.Pnl_MoneyTop.Name = "Pnl_MoneyTop";
            this.Pnl_MoneyTop.Size = new Size(658, 106);
            this.Pnl_MoneyTop.TabIndex = 1;
            this.Cbb_Cycle.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cbb_Cycle.Items.AddRange(new object[]
			{
				"1",
				"2",
				"3",
				"4",
				"5",
				"6",
				"7",
				"8",
				"9"
			});
            this.Cbb_Cycle.Location = new Point(53, 6);
            this.Cbb_Cycle.Name = "Cbb_Cycle";
            this.Cbb_Cycle.Size = new Size(42, 20);
            this.Cbb_Cycle.TabIndex = 160;
            this.txt_number.Location = new Point(53, 40);
            this.txt_number.Name = "txt_number";
            this.txt_number.Size = new Size(42, 21);
            this.txt_number.TabIndex = 159;
            this.txt_number.Text = "1";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 43);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 158;
            this.label1.Text = "号码：";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 157;
            this.label2.Text = "周期数：";
            this.Lbl_Times3_2.AutoSize = true;
            this.Lbl_Times3_2.Enabled = false;
            this.Lbl_Times3_2.Location = new Point(420, 80);
            this.Lbl_Times3_2.Name = "Lbl_Times3_2";
            this.Lbl_Times3_2.Size = new Size(29, 12);
            this.Lbl_Times3_2.TabIndex = 155;
            this.Lbl_Times3_2.Text = "递增";
            this.Txt_Times3_2.Enabled = false;
            this.Txt_Times3_2.Location = new Point(459, 77);
            this.Txt_Times3_2.Name = "Txt_Times3_2";
            this.Txt_Times3_2.Size = new Size(40, 21);
            this.Txt_Times3_2.TabIndex = 154;
            this.Txt_Times3_2.Text = "10";
            this.Lbl_Times3_1.AutoSize = true;
            this.Lbl_Times3_1.Enabled = false;
            this.Lbl_Times3_1.Location = new Point(335, 80);
            this.Lbl_Times3_1.Name = "Lbl_Times3_1";
            this.Lbl_Times3_1.Size = new Size(29, 12);
            this.Lbl_Times3_1.TabIndex = 153;
            this.Lbl_Times3_1.Text = "开始";
            this.Txt_Times3_1.Enabled = false;
            this.Txt_Times3_1.Location = new Point(374, 77);
            this.Txt_Times3_1.Name = "Txt_Times3_1";
            this.Txt_Times3_1.Size = new Size(40, 21);
            this.Txt_Times3_1.TabIndex = 152;
            this.Txt_Times3_1.Text = "10";
            this.Rdb_Times3.AutoSize = true;
            this.Rdb_Times3.Location = new Point(247, 77);
            this.Rdb_Times3.Name = "Rdb_Times3";
            this.Rdb_Times3.Size = new Size(83, 16);
            this.Rdb_Times3.TabIndex = 151;
            this.Rdb_Times3.Text = "累计盈利：";
            this.Rdb_Times3.UseVisualStyleBackColor = true;
            this.Rdb_Times3.CheckedChanged += new EventHandler(this.Rdb_Times1_CheckedChanged);
            this.Txt_Times2.Enabled = false;
            this.Txt_Times2.Location = new Point(338, 42);
            this.Txt_Times2.Name = "Txt_Times2";
            this.Txt_Times2.Size = new Size(61, 21);
            this.Txt_Times2.TabIndex = 150;
            this.Txt_Times2.Text = "10";
            this.Rdb_Times2.AutoSize = true;
            this.Rdb_Times2.Location = new Point(248, 43);
            this.Rdb_Times2.Name = "Rdb_Times2";
            this.Rdb_Times2.Size = new Size(83, 16);
            this.Rdb_Times2.TabIndex = 149;
            this.Rdb_Times2.Text = "盈利额：";
            this.Rdb_Times2.UseVisualStyleBackColor = true;
            this.Rdb_Times2.CheckedChanged += new EventHandler(this.Rdb_Times1_CheckedChanged);
            this.Lbl_Times1.AutoSize = true;
            this.Lbl_Times1.Location = new Point(405, 12);
            this.Lbl_Times1.Name = "Lbl_Times1";
            this.Lbl_Times1.Size = new Size(11, 12);
            this.Lbl_Times1.TabIndex = 148;
            this.Lbl_Times1.Text = "%";
            this.Cbb_Times1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cbb_Times1.Items.AddRange(new object[]
			{
				"1",
				"2",
				"3",
				"4",
				"5",
				"6",
				"7",
				"8",
				"9"
			});
            this.Cbb_Times1.Location = new Point(338, 9);
            this.Cbb_Times1.Name = "Cbb_Times1";
            this.Cbb_Times1.Size = new Size(61, 20);
            this.Cbb_Times1.TabIndex = 147;
            this.Rdb_Times1.AutoSize = true;
            this.Rdb_Times1.Checked = true;
            this.Rdb_Times1.Location = new Point(248, 10);
            this.Rdb_Times1.Name = "Rdb_Times1";
            this.Rdb_Times1.Size = new Size(83, 16);
            this.Rdb_Times1.TabIndex = 146;
            this.Rdb_Times1.TabStop = true;
            this.Rdb_Times1.Text = "盈利倍数：";
            this.Rdb_Times1.UseVisualStyleBackColor = true;
            this.Rdb_Times1.CheckedChanged += new EventHandler(this.Rdb_Times1_CheckedChanged);
            this.Ckb_TimesCount.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.Ckb_TimesCount.Appearance = Appearance.Button;
            this.Ckb_TimesCount.AutoCheck = false;
            this.Ckb_TimesCount.FlatStyle = FlatStyle.Flat;
            this.Ckb_TimesCount.Font = new Font("宋体", 14f);
            this.Ckb_TimesCount.Image = Properties.Resources.SelfScenarion;
            this.Ckb_TimesCount.Location = new Point(507, 10);
            this.Ckb_TimesCount.Name = "Ckb_TimesCount";
            this.Ckb_TimesCount.Size = new Size(135, 85);
            this.Ckb_TimesCount.TabIndex = 145;
            this.Ckb_TimesCount.Text = "测  算";
            this.Ckb_TimesCount.TextAlign = ContentAlignment.MiddleRight;
            this.Ckb_TimesCount.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.Ckb_TimesCount.UseVisualStyleBackColor = true;
            this.Ckb_TimesCount.Click += new EventHandler(this.Ckb_TimesCount_Click);
            this.Txt_Mode.Location = new Point(176, 42);
            this.Txt_Mode.Name = "Txt_Mode";
            this.Txt_Mode.Size = new Size(61, 21);
            this.Txt_Mode.TabIndex = 143;
            this.Txt_Mode.Text = "10000";
            this.Lbl_Mode.AutoSize = true;
            this.Lbl_Mode.Location = new Point(101, 45);
            this.Lbl_Mode.Name = "Lbl_Mode";
            this.Lbl_Mode.Size = new Size(65, 12);
            this.Lbl_Mode.TabIndex = 141;
            this.Lbl_Mode.Text = "预期收益：";
            this.Cbb_Times.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cbb_Times.FormattingEnabled = true;
            this.Cbb_Times.Location = new Point(-1000, 6);
            this.Cbb_Times.Name = "Cbb_Times";
            this.Cbb_Times.Size = new Size(60, 20);
            this.Cbb_Times.TabIndex = 140;
            this.Lbl_Times.AutoSize = true;
            this.Lbl_Times.Location = new Point(-1000, 10);
            this.Lbl_Times.Name = "Lbl_Times";
            this.Lbl_Times.Size = new Size(41, 12);
            this.Lbl_Times.TabIndex = 139;
            this.Lbl_Times.Text = "倍数：";
            this.Lbl_Money.AutoSize = true;
            this.Lbl_Money.Location = new Point(101, 12);
            this.Lbl_Money.Name = "Lbl_Money";
            this.Lbl_Money.Size = new Size(65, 12);
            this.Lbl_Money.TabIndex = 0;
            this.Lbl_Money.Text = "每期成本：";
            this.Egv_TimesList.AllowUserToAddRows = false;
            this.Egv_TimesList.AllowUserToDeleteRows = false;
            this.Egv_TimesList.AllowUserToResizeColumns = false;
            this.Egv_TimesList.AllowUserToResizeRows = false;
            this.Egv_TimesList.BackgroundColor = Color.White;
            this.Egv_TimesList.BorderStyle = BorderStyle.Fixed3D;
            this.Egv_TimesList.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle.BackColor = SystemColors.Window;
            dataGridViewCellStyle.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.False;
            this.Egv_TimesList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.Egv_TimesList.ColumnHeadersHeight = 30;
            this.Egv_TimesList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = SystemColors.Control;
            dataGridViewCellStyle2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.SteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = Color.White;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.Egv_TimesList.DefaultCellStyle = dataGridViewCellStyle2;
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
            dataGridViewCellStyle3.BackColor = Color.White;
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(222, 232, 252);
            dataGridViewCellStyle3.SelectionForeColor = Color.Black;
            this.Egv_TimesList.RowsDefaultCellStyle = dataGridViewCellStyle3;
            this.Egv_TimesList.RowTemplate.Height = 23;
            this.Egv_TimesList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.Egv_TimesList.Size = new Size(658, 202);
            this.Egv_TimesList.TabIndex = 73;
            this.Egv_TimesList.VirtualMode = true;
            this.tb_chengben.DecimalPlaces = 2;
            this.tb_chengben.Location = new Point(176, 9);
            this.tb_chengben.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.tb_chengben.Name = "tb_chengben";
            this.tb_chengben.Size = new Size(61, 21);
            this.tb_chengben.TabIndex = 162;
            this.tb_chengben.TextAlign = HorizontalAlignment.Center;
            this.tb_chengben.Value = new decimal(new int[] { 2, 0, 0, 0 });
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this.Egv_TimesList);
            base.Controls.Add(this.Pnl_MoneyTop);
            base.Name = "beitou";
            base.Size = new Size(658, 308);
            this.Load += new EventHandler(this.beitou_Load);
            this.Pnl_MoneyTop.ResumeLayout(false);
            this.Pnl_MoneyTop.PerformLayout();
            ((ISupportInitialize)this.Egv_TimesList).EndInit();
            this.tb_chengben.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Sets up the seven result columns and wires the virtual-mode callbacks. It must run
        /// before rows are added, because the column indices used elsewhere (0 to 6) rely on this
        /// order.
        /// </summary>
        private void LoadTimesList()
        {
            List<int> widthList = new List<int>
			{
				1,
				1,
				1,
				1,
				1,
				1,
				1
			};
            // Header order matches the column indices used in CellValueNeeded and in the click
            // handler: period, multiplier, stake, running stake, return, profit, profit ratio.
            List<string> headNameList = new List<string>
			{
				"期数",
				"倍数",
				"投入",
				"累计投入",
				"预期收益",
				"盈亏金额",
				"盈亏率"
			};
            List<int> textWidthList = new List<int>
			{
				50,
				120,
				120,
				120,
				120,
				120,
				100
			};
            List<bool> readOnlyList = new List<bool>
			{
				true,
				false,
				true,
				true,
				true,
				true
			};
            List<bool> visibleList = new List<bool>
			{
				true,
				true,
				true,
				true,
				true,
				true
			};
            this.Egv_TimesList.LoadInitialization(widthList, headNameList, textWidthList, readOnlyList, visibleList, null);
            this.Egv_TimesList.MultiSelect = false;
            this.Egv_TimesList.EnableHeadersVisualStyles = false;
            this.Egv_TimesList.VirtualMode = true;
            this.Egv_TimesList.ColumnHeadersHeight = 30;
            this.Egv_TimesList.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(241, 105, 81);
            this.Egv_TimesList.ColumnHeadersDefaultCellStyle.ForeColor = AppInfo.whiteColor;
            this.Egv_TimesList.CellValueNeeded += new DataGridViewCellValueEventHandler(this.Egv_TimesList_CellValueNeeded);
            this.Egv_TimesList.CellValuePushed += new DataGridViewCellValueEventHandler(this.Egv_TimesList_CellValuePushed);
            // Sorting is disabled because rows must stay in period order to match TimesList by row
            // index.
            for (int i = 0; i < this.Egv_TimesList.ColumnCount; i++)
            {
                this.Egv_TimesList.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // The last column, the profit ratio, takes whatever width is left.
            this.Egv_TimesList.Columns[this.Egv_TimesList.ColumnCount - 1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        /// <summary>
        /// Looks up the edited cell but stores nothing, so values pushed by the grid are not kept
        /// in TimesList. Any exception is swallowed.
        /// </summary>
        private void Egv_TimesList_CellValuePushed(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                DataGridViewCell dataGridViewCell = this.Egv_TimesList.Rows[e.RowIndex].Cells[e.ColumnIndex];
            }
            catch
            {
            }
        }

        /// <summary>
        /// Supplies cell text in virtual mode from TimesList, matching row index to list index. Any
        /// failure, such as a null CodeTypeDic before Load or a row past the end of the list, is
        /// swallowed, leaving the cell value unset.
        /// </summary>
        private void Egv_TimesList_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            try
            {
                ConfigurationStatus.CodeType codeType = this.CodeTypeDic["vbfxbasicsys"];
                // Returns early with no value when either the grid or the computed list is empty.
                if (this.Egv_TimesList.RowCount == 0 || codeType.TimesList.Count == 0)
                {
                    return;
                }
                
                DataGridViewCell dataGridViewCell = this.Egv_TimesList.Rows[e.RowIndex].Cells[e.ColumnIndex];
                ConfigurationStatus.TimesData timesData = codeType.TimesList[e.RowIndex];
                string text = "";
                if (e.ColumnIndex == 0)
                {
                    text = timesData.Expect.ToString();
                }
                else if (e.ColumnIndex == 1)
                {
                    text = timesData.Times.ToString();
                }
                else if (e.ColumnIndex == 2)
                {
                    text = timesData.Output.ToString("f2");
                }
                else if (e.ColumnIndex == 3)
                {
                    text = timesData.TotalOutput.ToString("f2");
                }
                else if (e.ColumnIndex == 4)
                {
                    text = timesData.Input.ToString("f2");
                }
                else if (e.ColumnIndex == 5)
                {
                    text = timesData.Gain.ToString("f2");
                }
                else if (e.ColumnIndex == 6)
                {
                    // Ratio is shown with two decimals plus a percent sign, e.g. 11.11%.
                    text = timesData.GainRatio.ToString("f2") + "%";
                }
                e.Value = text;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Builds the columns, then picks defaults: index 1 in both combo boxes selects "2", so two
        /// periods and a 2% minimum ratio.
        /// </summary>
        private void beitou_Load(object sender, EventArgs e)
        {
            this.LoadTimesList();
            this.Cbb_Cycle.SelectedIndex = 1;
            this.Cbb_Times1.SelectedIndex = 1;
            // Created after the columns so the dictionary exists before any count runs;
            // CodeType(null) starts with the TimesList that the counts fill.
            this.CodeTypeDic = new Dictionary<string, ConfigurationStatus.CodeType>
			{
				{
					"vbfxbasicsys",
					new ConfigurationStatus.CodeType(null)
				}
			};
        }

        /// <summary>
        /// Shared by all three radio buttons: it enables only the inputs that belong to the checked
        /// rule and disables the others.
        /// </summary>
        private void Rdb_Times1_CheckedChanged(object sender, EventArgs e)
        {
            this.Cbb_Times1.Enabled = (this.Lbl_Times1.Enabled = this.Rdb_Times1.Checked);
            this.Txt_Times2.Enabled = this.Rdb_Times2.Checked;
            bool enabled = this.Rdb_Times3.Checked;
            this.Txt_Times3_2.Enabled = enabled;
            this.Lbl_Times3_2.Enabled = enabled;
            this.Lbl_Times3_1.Enabled = (this.Txt_Times3_1.Enabled = enabled);
        }

        /// <summary>
        /// Returns the first checked of the three rule buttons, or null when none is checked.
        /// </summary>
        private RadioButton GetTimesType()
        {
            RadioButton result = null;
            List<RadioButton> list = new List<RadioButton>
			{
				this.Rdb_Times1,
				this.Rdb_Times2,
				this.Rdb_Times3
			};
            foreach (RadioButton current in list)
            {
                if (current.Checked)
                {
                    result = current;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Fills a new TimesCount from the inputs and returns false only when a field of the
        /// cumulative rule is empty. Convert throws on text that is not a number; the click handler
        /// catches it and reports the bad input. Each branch adds a base multiplier of 1 per
        /// period, which CountSingeTimes scales.
        /// </summary>
        private bool GetTimesCount(ref ConfigurationStatus.TimesCount pTimesInfo)
        {
            pTimesInfo = new ConfigurationStatus.TimesCount();
            // Cycle is the number of periods and Number the count of numbers bet per period; cost
            // per period is Money times Number.
            pTimesInfo.Cycle = Convert.ToInt32(this.Cbb_Cycle.Text);
            pTimesInfo.Number = Convert.ToInt32(this.txt_number.Text);
            pTimesInfo.Money = Convert.ToDouble(this.tb_chengben.Value);
            pTimesInfo.Mode = Convert.ToDouble(this.Txt_Mode.Text);
            RadioButton timesType = this.GetTimesType();
            if (timesType == this.Rdb_Times1)
            {
                pTimesInfo.GainRatio = Convert.ToDouble(this.Cbb_Times1.Text);
                pTimesInfo.Type = ConfigurationStatus.TimesType.GainRatio;
                pTimesInfo.TypeString = "盈利比例";
                for (int i = 0; i < pTimesInfo.Cycle; i++)
                {
                    pTimesInfo.times.Add(1);
                }
            }
            else if (timesType == this.Rdb_Times2)
            {
                pTimesInfo.GainFix = Convert.ToDouble(this.Txt_Times2.Text);
                pTimesInfo.Type = ConfigurationStatus.TimesType.GainFix;
                pTimesInfo.TypeString = "固定盈利";
                for (int j = 0; j < pTimesInfo.Cycle; j++)
                {
                    pTimesInfo.times.Add(1);
                }
            }
            else if (timesType == this.Rdb_Times3)
            {
                // Only the cumulative rule checks for empty text; this checks the start field
                // first, then the step field, and stops at the first empty one.
                if (this.CheckTextBoxIsNull(this.Txt_Times3_1, this.Lbl_Times3_1.Text))
                {
                    return false;
                }
                if (this.CheckTextBoxIsNull(this.Txt_Times3_2, this.Lbl_Times3_2.Text))
                {
                    return false;
                }
                pTimesInfo.SumBegin = Convert.ToDouble(this.Txt_Times3_1.Text);
                pTimesInfo.SumStep = Convert.ToDouble(this.Txt_Times3_2.Text);
                pTimesInfo.Type = ConfigurationStatus.TimesType.Sum;
                pTimesInfo.TypeString = "累计投入";
                for (int k = 0; k < pTimesInfo.Cycle; k++)
                {
                    pTimesInfo.times.Add(1);
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true, shows a message built from pHint and focuses the box when the text is
        /// exactly empty. Whitespace passes the check.
        /// </summary>
        private bool CheckTextBoxIsNull(TextBox pTextBox, string pHint)
        {
            bool result = false;
            if (pTextBox.Text == "")
            {
                CommFunc.PublicMessageAll(string.Format("{0}不能为空", pHint), "");
                pTextBox.Focus();
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Clears the previous plan, then computes periods 1..Cycle in order, because each call
        /// adds to pTimeInfo.TotalOutput. If a period finds no multiplier, a message is shown and
        /// the loop stops, so the list keeps only the periods before it.
        /// </summary>
        private void CountTimesList(ConfigurationStatus.CodeType pCodeType, ConfigurationStatus.TimesCount pTimeInfo)
        {
            pCodeType.TimesList.Clear();
            for (int i = 1; i <= pTimeInfo.Cycle; i++)
            {
                ConfigurationStatus.TimesData timesData = new ConfigurationStatus.TimesData();
                timesData.Expect = i;
                if (this.CountSingeTimes(pTimeInfo, pTimeInfo.times[i - 1], timesData) == -1)
                {
                    CommFunc.PublicMessageAll("无法计算此时的下注号码，如需继续下注，请调整参数！\r\n参数建议：增大盈利比例，缩小倍差．．．！", "");
                    break;
                }
                else
                {
                    pCodeType.TimesList.Add(timesData);
                }
            }
        }

        /// <summary>
        /// Builds a first-period row at multiplier 1, where running cost equals the single stake,
        /// e.g. Money 2, Number 3, Mode 10 gives cost 6, gain 4 and ratio 66.67.
        /// </summary>
        private ConfigurationStatus.TimesData GetOneTimes(ConfigurationStatus.TimesCount pTimeInfo)
        {
            ConfigurationStatus.TimesData timesData = new ConfigurationStatus.TimesData();
            timesData.Expect = 1;
            timesData.Times = 1;
            timesData.TotalOutput = (timesData.Output = pTimeInfo.Money * pTimeInfo.Number);
            timesData.Input = pTimeInfo.Mode;
            timesData.Gain = timesData.Input - timesData.TotalOutput;
            timesData.GainRatio = timesData.Gain / timesData.TotalOutput * 100.0;
            return timesData;
        }

        /// <summary>
        /// Searches upward for the smallest multiplier i that meets the rule, given the running
        /// cost so far. On success it writes the row, adds this stake to pTimeInfo.TotalOutput and
        /// returns i; otherwise it returns -1. For example, with Money 2, Number 3, Mode 10, a 2%
        /// rule and TotalOutput 0 at the start: period 1 takes i=1 (cost 6, gain 4). In period 2,
        /// i=1 gives total 12 and gain -2, while i=2 gives total 18, return 20, gain 2 and ratio
        /// 11.1%, so 2 is taken.
        /// </summary>
        private int CountSingeTimes(ConfigurationStatus.TimesCount pTimeInfo, int times, ConfigurationStatus.TimesData pTimes = null)
        {
            int result = -1;
            // When the return per multiplier is not larger than the cost per multiplier, the gain
            // never grows, so all ten million steps run before -1 is returned.
            for (int i = 1; i < 10000000; i++)
            {
                // output is this period's stake, totalOutput the running cost including it, input
                // the return, gain the profit against the running cost and gainRatio that profit as
                // a percentage. With totalOutput at 0, gainRatio is a double division and gives
                // infinity or NaN rather than an exception.
                double output = pTimeInfo.Money * pTimeInfo.Number * i * times;
                double totalOutput = pTimeInfo.TotalOutput + output;
                double input = pTimeInfo.Mode * i * times;
                double gain = input - totalOutput;
                double gainRatio = gain / totalOutput * 100.0;
                if (pTimeInfo.Type == ConfigurationStatus.TimesType.GainRatio)
                {
                    if (gainRatio < pTimeInfo.GainRatio)
                    {
                        continue;
                    }
                }
                else if (pTimeInfo.Type == ConfigurationStatus.TimesType.GainFix)
                {
                    if (gain < pTimeInfo.GainFix)
                    {
                        continue;
                    }
                }
                else if (pTimeInfo.Type == ConfigurationStatus.TimesType.Sum)
                {
                    // The cumulative rule needs a profit of at least SumBegin + SumStep. With the
                    // defaults 10 and 10, the first period needs 20.
                    if (gain < pTimeInfo.SumBegin + pTimeInfo.SumStep)
                    {
                        continue;
                    }
                    // Storing the reached profit raises the target for the next period by at least
                    // SumStep, so this mutation must happen only on success.
                    pTimeInfo.SumBegin = gain;
                }
                if (pTimes != null)
                {
                    pTimes.Times = i * times;
                    pTimes.Output = output;
                    pTimes.TotalOutput = totalOutput;
                    pTimes.Input = input;
                    pTimes.Gain = gain;
                    pTimes.GainRatio = gainRatio;
                }
                // Updated only on success, so rejected multipliers leave the running cost
                // untouched.
                pTimeInfo.TotalOutput = totalOutput;
                result = i;
                break;
            }
            return result;
        }

        /// <summary>
        /// Runs on Click. The checkbox has AutoCheck off, so its checked state never changes and it
        /// acts as a button. It recomputes the plan into the shared CodeType and rebuilds the grid
        /// rows from it.
        /// </summary>
        private void Ckb_TimesCount_Click(object sender, EventArgs e)
        {
            ConfigurationStatus.TimesCount timesInfo = null;
            try
            {
                if (!this.GetTimesCount(ref timesInfo))
                {
                    return;
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException)
            {
                CommFunc.PublicMessageAll("请输入正确的数字！", "");
                return;
            }
            ConfigurationStatus.CodeType codeType = this.CodeTypeDic["vbfxbasicsys"];
            this.CountTimesList(codeType, timesInfo);
            // Old rows are removed first, so the row count equals the new TimesList count that
            // CellValueNeeded indexes by row. The cell texts set below match those CellValueNeeded
            // builds from the same list.
            this.Egv_TimesList.Rows.Clear();
            foreach (ConfigurationStatus.TimesData current in codeType.TimesList)
            {
                int index = this.Egv_TimesList.Rows.Add();
                this.Egv_TimesList.Rows[index].Cells[0].Value = current.Expect.ToString();
                this.Egv_TimesList.Rows[index].Cells[1].Value = current.Times.ToString();
                this.Egv_TimesList.Rows[index].Cells[2].Value = current.Output.ToString("f2");
                this.Egv_TimesList.Rows[index].Cells[3].Value = current.TotalOutput.ToString("f2");
                this.Egv_TimesList.Rows[index].Cells[4].Value = current.Input.ToString("f2");
                this.Egv_TimesList.Rows[index].Cells[5].Value = current.Gain.ToString("f2");
                this.Egv_TimesList.Rows[index].Cells[6].Value = current.GainRatio.ToString("f2") + "%";
            }
        }
    }
}
