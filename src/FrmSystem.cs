/*
 * Lets the user turn sound alerts, on-screen hints and dark-red display on or off, and keeps those
 * choices in GlobalParaConfig.xml. On load, FrmSystem_Load reads the Configure element's children
 * into the three check boxes. On OK, Ckb_Ok_Click copies the boxes into AppInfo so the running
 * program uses them at once, then writes the same three values back to the file. The file is
 * created if it does not exist; otherwise it is edited in place. Cancel only closes the form.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.IO;
namespace IntelligentPlanning
{
    internal class FrmSystem : ExForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel Pnl_Main;
        private System.Windows.Forms.Button Ckb_Cancel;
        private System.Windows.Forms.Button Ckb_Ok;
        private System.Windows.Forms.Panel Pnl_Bottom;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox CB_isSound;
        private System.Windows.Forms.CheckBox CB_isTips;
        private System.Windows.Forms.CheckBox CB_DarkRed;
        private System.Windows.Forms.Label label1;
        string xmlFile;
        private ConfigurationStatus.AccountData myAccout;
        public FrmSystem()
        {
            InitializeComponent();
            this.Icon = IntelligentPlanning.Properties.Resources.logo;
            this.Text = "系统设置";
            // Both load and save use this one path, which is the CommFunc.getDllPath result joined
            // with a backslash and the file name.
            xmlFile = CommFunc.getDllPath() + @"\GlobalParaConfig.xml";
            myAccout = new ConfigurationStatus.AccountData();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSystem));
            this.Ckb_Ok = new System.Windows.Forms.Button();
            this.Pnl_Main = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CB_DarkRed = new System.Windows.Forms.CheckBox();
            this.CB_isSound = new System.Windows.Forms.CheckBox();
            this.CB_isTips = new System.Windows.Forms.CheckBox();
            this.Ckb_Cancel = new System.Windows.Forms.Button();
            this.Pnl_Bottom = new System.Windows.Forms.Panel();
            this.Pnl_Main.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Pnl_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // Ckb_Ok
            // 
            this.Ckb_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Ckb_Ok.FlatAppearance.BorderSize = 0;
            this.Ckb_Ok.Image = IntelligentPlanning.Properties.Resources.OkRound;
            this.Ckb_Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_Ok.Location = new System.Drawing.Point(91, 5);
            this.Ckb_Ok.Name = "Ckb_Ok";
            this.Ckb_Ok.Size = new System.Drawing.Size(82, 25);
            this.Ckb_Ok.TabIndex = 14;
            this.Ckb_Ok.Text = "确定";
            this.Ckb_Ok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_Ok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_Ok.UseVisualStyleBackColor = true;
            this.Ckb_Ok.Click += new System.EventHandler(this.Ckb_Ok_Click);
            // 
            // Pnl_Main
            // 
            this.Pnl_Main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Pnl_Main.Controls.Add(this.label1);
            this.Pnl_Main.Controls.Add(this.groupBox1);
            this.Pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Main.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Main.Name = "Pnl_Main";
            this.Pnl_Main.Size = new System.Drawing.Size(339, 162);
            this.Pnl_Main.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(113, 139);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 17);
            this.label1.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.CB_DarkRed);
            this.groupBox1.Controls.Add(this.CB_isSound);
            this.groupBox1.Controls.Add(this.CB_isTips);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(329, 133);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "提示设置";
            // 
            // CB_DarkRed
            // 
            this.CB_DarkRed.AutoSize = true;
            this.CB_DarkRed.Location = new System.Drawing.Point(16, 83);
            this.CB_DarkRed.Name = "CB_DarkRed";
            this.CB_DarkRed.Size = new System.Drawing.Size(144, 16);
            this.CB_DarkRed.TabIndex = 2;
            this.CB_DarkRed.Text = "深红色显示";
            this.CB_DarkRed.UseVisualStyleBackColor = true;
            this.CB_DarkRed.Visible = false;
            // 
            // CB_isSound
            // 
            this.CB_isSound.AutoSize = true;
            this.CB_isSound.Location = new System.Drawing.Point(16, 53);
            this.CB_isSound.Name = "CB_isSound";
            this.CB_isSound.Size = new System.Drawing.Size(96, 16);
            this.CB_isSound.TabIndex = 1;
            this.CB_isSound.Text = "播放提示声音";
            this.CB_isSound.UseVisualStyleBackColor = true;
            // 
            // CB_isTips
            // 
            this.CB_isTips.AutoSize = true;
            this.CB_isTips.Location = new System.Drawing.Point(16, 23);
            this.CB_isTips.Name = "CB_isTips";
            this.CB_isTips.Size = new System.Drawing.Size(132, 16);
            this.CB_isTips.TabIndex = 0;
            this.CB_isTips.Text = "显示提示信息";
            this.CB_isTips.UseVisualStyleBackColor = true;
            // 
            // Ckb_Cancel
            // 
            this.Ckb_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Ckb_Cancel.FlatAppearance.BorderSize = 0;
            this.Ckb_Cancel.Image = IntelligentPlanning.Properties.Resources.CancelRound;
            this.Ckb_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_Cancel.Location = new System.Drawing.Point(191, 5);
            this.Ckb_Cancel.Name = "Ckb_Cancel";
            this.Ckb_Cancel.Size = new System.Drawing.Size(82, 25);
            this.Ckb_Cancel.TabIndex = 15;
            this.Ckb_Cancel.Text = "取消";
            this.Ckb_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_Cancel.UseVisualStyleBackColor = true;
            this.Ckb_Cancel.Click += new System.EventHandler(this.Ckb_Cancel_Click);
            // 
            // Pnl_Bottom
            // 
            this.Pnl_Bottom.Controls.Add(this.Ckb_Cancel);
            this.Pnl_Bottom.Controls.Add(this.Ckb_Ok);
            this.Pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Pnl_Bottom.Location = new System.Drawing.Point(0, 162);
            this.Pnl_Bottom.Name = "Pnl_Bottom";
            this.Pnl_Bottom.Size = new System.Drawing.Size(339, 35);
            this.Pnl_Bottom.TabIndex = 10;
            // 
            // FrmSystem
            // 
            this.AcceptButton = this.Ckb_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 197);
            this.Controls.Add(this.Pnl_Main);
            this.Controls.Add(this.Pnl_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmSystem";
            this.Text = "系统设置";
            this.Load += new System.EventHandler(this.FrmSystem_Load);
            this.Pnl_Main.ResumeLayout(false);
            this.Pnl_Main.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.Pnl_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void Ckb_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();

        }

        private void Ckb_Ok_Click(object sender, EventArgs e)
        {
            // AppInfo is updated before any file work, so the running program keeps the new values
            // even if the save below throws.
            AppInfo.PlaySound = CB_isSound.Checked;
            AppInfo.PlayHint = CB_isTips.Checked;
            AppInfo.DarkRed = CB_DarkRed.Checked;

            XmlDocument doc = new XmlDocument();




            //文件不存在，则生成新的xml文档
            if (!File.Exists(xmlFile))
            {
                //声明创建Xml文档
                XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                // The declaration is appended before the root, so it is the first node in the
                // saved file.
                doc.AppendChild(dec);
                //创建根节点  
                XmlElement root = doc.CreateElement("Configure");

                doc.AppendChild(root);
                //创建声音提示节点及文本     
                XmlNode sound = doc.CreateElement("SoundMessage");
                // bool.ToString writes "True" or "False", which are the exact strings
                // FrmSystem_Load compares against.
                sound.InnerText = CB_isSound.Checked.ToString();
                //创建提示信息节点及文本     
                XmlNode alarm = doc.CreateElement("AlarmMessage");
                alarm.InnerText = CB_isTips.Checked.ToString();

                //创建深红色显示节点及文本     
                XmlNode DarkRed = doc.CreateElement("DarkRedMessage");
                DarkRed.InnerText = CB_DarkRed.Checked.ToString();

                //将节点加入到根节点中 
                root.AppendChild(sound);
                root.AppendChild(alarm);
                root.AppendChild(DarkRed);


                //保存到文件中     
                doc.Save(xmlFile);
            }
            else//文件存在，则直接赋值
            {
                doc.Load(xmlFile);
                XmlNode sound = doc.SelectSingleNode("Configure/SoundMessage");
                sound.InnerText = CB_isSound.Checked.ToString();
                XmlNode alarm = doc.SelectSingleNode("Configure/AlarmMessage");
                alarm.InnerText = CB_isTips.Checked.ToString();
                XmlNode DarkRed = doc.SelectSingleNode("Configure/DarkRedMessage");
                // A file saved without a DarkRedMessage node gets one appended under Configure
                // instead of having an existing node updated.
                if (DarkRed == null)
                {
                    XmlNode root = doc.SelectSingleNode("Configure");

                    DarkRed = doc.CreateElement("DarkRedMessage");
                    DarkRed.InnerText = CB_DarkRed.Checked.ToString();
                    root.AppendChild(DarkRed);
                }
                else
                {
                    DarkRed.InnerText = CB_DarkRed.Checked.ToString();
                }


                doc.Save(xmlFile);
            }
            // This text is only set after Save returns, so an exception during saving leaves the
            // label empty.
            this.label1.Text = "设置保存成功";

        }
        private void FrmSystem_Load(object sender, EventArgs e)
        {

            if (!File.Exists(xmlFile))
            {
                return;
            }
            XmlDocument doc = new XmlDocument();

            try
            {
                doc.Load(xmlFile);
                string sound = doc.SelectSingleNode("Configure/SoundMessage").InnerText;
                // The comparison is case-sensitive: "True" checks the box, while "true" or any
                // other text clears it.
                this.CB_isSound.Checked = sound == "True";

                string alarm = doc.SelectSingleNode("Configure/AlarmMessage").InnerText;
                this.CB_isTips.Checked = alarm == "True";
            }
            catch { }

            // A separate try block lets a file that lacks only DarkRedMessage still load the other
            // two boxes. A missing node leaves that box at its designer default.
            try
            {
                string DarkRed = doc.SelectSingleNode("Configure/DarkRedMessage").InnerText;
                this.CB_DarkRed.Checked = DarkRed == "True";
            }
            catch { }

        }
    }
}
