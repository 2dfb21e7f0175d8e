/*
 * Runs a modal password-change dialog for an account that is already logged in. The constructor
 * refuses accounts with an empty ID or no login status, shows the user's name and nickname, and
 * subscribes once to the web service's completion event. The OK handler checks the three password
 * boxes, locks the button, and sends MD52 hashes of the trimmed passwords plus a token in an
 * asynchronous request. ModifyUserCompleted reads the reply, and either closes the form or unlocks
 * the button for another try. Each password box's button opens an on-screen keyboard placed just
 * below that box.
 */
using System.Linq;
using System.Text;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 修改密码
    /// </summary>
    internal class FrmModify : ExForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel Pnl_Main;
        private System.Windows.Forms.Label Lbl_PW;
        private System.Windows.Forms.Label Lbl_ID;
        private System.Windows.Forms.Button Ckb_Cancel;
        private System.Windows.Forms.Button Ckb_Ok;
        private IntelligentPlanning.CustomControls.TextboxButton Txt_PW;
        private System.Windows.Forms.Panel Pnl_Bottom;
        private System.Windows.Forms.Label label1;
        private IntelligentPlanning.CustomControls.TextboxButton Txt_PW2;
        private IntelligentPlanning.CustomControls.TextboxButton Txt_OPW;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LB_UserName;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IntelligentPlanning.FrmSystem));
            this.Ckb_Ok = new System.Windows.Forms.Button();
            this.Pnl_Main = new System.Windows.Forms.Panel();
            this.Txt_OPW = new IntelligentPlanning.CustomControls.TextboxButton();
            this.label2 = new System.Windows.Forms.Label();
            this.LB_UserName = new System.Windows.Forms.Label();
            this.Txt_PW2 = new IntelligentPlanning.CustomControls.TextboxButton();
            this.label1 = new System.Windows.Forms.Label();
            this.Txt_PW = new IntelligentPlanning.CustomControls.TextboxButton();
            this.Lbl_PW = new System.Windows.Forms.Label();
            this.Lbl_ID = new System.Windows.Forms.Label();
            this.Ckb_Cancel = new System.Windows.Forms.Button();
            this.Pnl_Bottom = new System.Windows.Forms.Panel();
            this.Pnl_Main.SuspendLayout();
            this.Pnl_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // Ckb_Ok
            // 
            this.Ckb_Ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Ckb_Ok.FlatAppearance.BorderSize = 0;
            this.Ckb_Ok.Image = global::IntelligentPlanning.Properties.Resources.OkRound;
            this.Ckb_Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_Ok.Location = new System.Drawing.Point(91, 5);
            this.Ckb_Ok.Name = "Ckb_Ok";
            this.Ckb_Ok.Size = new System.Drawing.Size(82, 25);
            this.Ckb_Ok.TabIndex = 14;
            this.Ckb_Ok.Text = "确  认";
            this.Ckb_Ok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_Ok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_Ok.UseVisualStyleBackColor = true;
            this.Ckb_Ok.Click += new System.EventHandler(this.Ckb_Ok_Click);
            // 
            // Pnl_Main
            // 
            this.Pnl_Main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Pnl_Main.Controls.Add(this.Txt_OPW);
            this.Pnl_Main.Controls.Add(this.label2);
            this.Pnl_Main.Controls.Add(this.LB_UserName);
            this.Pnl_Main.Controls.Add(this.Txt_PW2);
            this.Pnl_Main.Controls.Add(this.label1);
            this.Pnl_Main.Controls.Add(this.Txt_PW);
            this.Pnl_Main.Controls.Add(this.Lbl_PW);
            this.Pnl_Main.Controls.Add(this.Lbl_ID);
            this.Pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Main.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Main.Name = "Pnl_Main";
            this.Pnl_Main.Size = new System.Drawing.Size(339, 162);
            this.Pnl_Main.TabIndex = 0;
            // 
            // Txt_OPW
            // 
            this.Txt_OPW.ButtonImage = global::IntelligentPlanning.Properties.Resources.Keyboard;
            this.Txt_OPW.Location = new System.Drawing.Point(83, 45);
            this.Txt_OPW.Name = "Txt_OPW";
            this.Txt_OPW.PasswordChar = '*';
            this.Txt_OPW.Size = new System.Drawing.Size(198, 23);
            this.Txt_OPW.TabIndex = 11;
            this.Txt_OPW.ButtonClick += new System.EventHandler<System.EventArgs>(this.Txt_ButtonClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 17);
            this.label2.TabIndex = 28;
            this.label2.Text = "旧密码：";
            // 
            // LB_UserName
            // 
            this.LB_UserName.AutoSize = true;
            this.LB_UserName.Location = new System.Drawing.Point(85, 15);
            this.LB_UserName.Name = "LB_UserName";
            this.LB_UserName.Size = new System.Drawing.Size(50, 17);
            this.LB_UserName.TabIndex = 27;
            this.LB_UserName.Text = "无字符";
            // 
            // Txt_PW2
            // 
            this.Txt_PW2.ButtonImage = global::IntelligentPlanning.Properties.Resources.Keyboard;
            this.Txt_PW2.Location = new System.Drawing.Point(83, 120);
            this.Txt_PW2.Name = "Txt_PW2";
            this.Txt_PW2.PasswordChar = '*';
            this.Txt_PW2.Size = new System.Drawing.Size(198, 23);
            this.Txt_PW2.TabIndex = 13;
            this.Txt_PW2.ButtonClick += new System.EventHandler<System.EventArgs>(this.Txt_ButtonClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 23;
            this.label1.Text = "确认密码：";
            // 
            // Txt_PW
            // 
            this.Txt_PW.ButtonImage = global::IntelligentPlanning.Properties.Resources.Keyboard;
            this.Txt_PW.Location = new System.Drawing.Point(83, 83);
            this.Txt_PW.Name = "Txt_PW";
            this.Txt_PW.PasswordChar = '*';
            this.Txt_PW.Size = new System.Drawing.Size(198, 23);
            this.Txt_PW.TabIndex = 12;
            this.Txt_PW.ButtonClick += new System.EventHandler<System.EventArgs>(this.Txt_ButtonClick);
            // 
            // Lbl_PW
            // 
            this.Lbl_PW.AutoSize = true;
            this.Lbl_PW.Location = new System.Drawing.Point(22, 86);
            this.Lbl_PW.Name = "Lbl_PW";
            this.Lbl_PW.Size = new System.Drawing.Size(64, 17);
            this.Lbl_PW.TabIndex = 2;
            this.Lbl_PW.Text = "新密码：";
            // 
            // Lbl_ID
            // 
            this.Lbl_ID.AutoSize = true;
            this.Lbl_ID.Location = new System.Drawing.Point(31, 15);
            this.Lbl_ID.Name = "Lbl_ID";
            this.Lbl_ID.Size = new System.Drawing.Size(56, 17);
            this.Lbl_ID.TabIndex = 0;
            this.Lbl_ID.Text = "用户名：";
            // 
            // Ckb_Cancel
            // 
            this.Ckb_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Ckb_Cancel.FlatAppearance.BorderSize = 0;
            this.Ckb_Cancel.Image = global::IntelligentPlanning.Properties.Resources.CancelRound;
            this.Ckb_Cancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_Cancel.Location = new System.Drawing.Point(191, 5);
            this.Ckb_Cancel.Name = "Ckb_Cancel";
            this.Ckb_Cancel.Size = new System.Drawing.Size(82, 25);
            this.Ckb_Cancel.TabIndex = 15;
            this.Ckb_Cancel.Text = "取  消";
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
            // FrmModify
            // 
            this.AcceptButton = this.Ckb_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 197);
            this.Controls.Add(this.Pnl_Main);
            this.Controls.Add(this.Pnl_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmModify";
            this.Text = "修改密码";
            this.Load += new System.EventHandler(this.FrmModify_Load);
            this.Pnl_Main.ResumeLayout(false);
            this.Pnl_Main.PerformLayout();
            this.Pnl_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        public static string LoginID = "", LoginName = "", NickName = "";

        /// <summary>
        /// Asynchronous web service proxy; its ModifyUserCompleted event is hooked up in the
        /// constructor.
        /// </summary>
        WebReference.Service1 RegUser = new WebReference.Service1();
        ConfigurationStatus.AccountData myAccout = new ConfigurationStatus.AccountData();
        public FrmModify(ConfigurationStatus.AccountData Account)
        { 
             // Stored before anything else because Ckb_Ok_Click later uses myAccout.ID for both
             // the request and the token.
             myAccout = Account; 
            InitializeComponent();
            // Returning here skips the event subscription, so a rejected account never has a
            // completion handler attached.
            if(Account.ID == "" || !Account.LoginStatus)
            {
                CommFunc.PublicMessageAll("无权修改密码，请重新登录修改>.<", "");
                Close();
                return;
            }
            LB_UserName.Text = Account.Name + " (" + Account.Nick + ")";
            Icon = IntelligentPlanning.Properties.Resources.logo;
            RegUser.ModifyUserCompleted += new WebReference.ModifyUserCompletedEventHandler(ModifyUserCompleted);
        }
       
        /// <summary>
        /// A reply containing the success marker closes the form, and "0" means the old password
        /// was rejected. Any other text is shown as it is; a failed call throws when e.Result is
        /// read, and the inner exception's message is reported.
        /// </summary>
        void ModifyUserCompleted(object sender, WebReference.ModifyUserCompletedEventArgs e)
        {
            try
            {
                string message = e.Result;
                if (message.IndexOf("<修改密码成功> OK!") > -1)
                {
                    CommFunc.PublicMessageAll("密码修改成功，下次登陆生效。", "");
                    Close();
                    return;
                }
                else if (message == "0")
                {
                    CommFunc.PublicMessageAll("原密码验证失败！", "");
                }
                else
                {
                    CommFunc.PublicMessageAll(message, "");
                }
            }
            catch (Exception ex) { CommFunc.PublicMessageAll("密码修改失败：" + (ex.InnerException ?? ex).Message, ""); }
            // Reached on every outcome except success, undoing the lock set in Ckb_Ok_Click so the
            // user can retry.
            Ckb_Ok.Enabled = true;
            Ckb_Ok.Text = "确  认";
        }
        /// <summary>
        /// 加载窗口
        /// </summary>
        private void FrmModify_Load(object sender, EventArgs e)
        {
             
        }
        /// <summary>
        /// 登录验证按钮
        /// </summary>
        private void Ckb_Ok_Click(object sender, EventArgs e)
        {
            // A trimmed length under 6 also covers the empty case, so "abc" or "   " is refused
            // and focus returns to the box.
            if (Txt_OPW.Text.Trim() == "" || Txt_OPW.Text.Trim().Length < 6)
            {
                CommFunc.PublicMessageAll("请输入旧密码", "");
                Txt_OPW.Focus();
                return;
            }
            if (Txt_PW.Text.Trim() == "" || Txt_PW.Text.Trim().Length < 6)
            {
                CommFunc.PublicMessageAll("请输入新密码", "");
                Txt_PW.Focus();
                return;
            }
            if (Txt_PW2.Text.Trim() == "" || Txt_PW.Text.Trim().Length < 6)
            {
                CommFunc.PublicMessageAll("请输入确认密码", "");
                Txt_PW2.Focus();
                return;
            }
            if (Txt_PW2.Text != Txt_PW.Text)
            {
                CommFunc.PublicMessageAll("两次密码不一致，请重新输入！", "");
                Txt_PW.Focus();
                return;
            }
            // The button stays disabled until ModifyUserCompleted re-enables it, which stops a
            // second request while one is pending.
            Ckb_Ok.Enabled = false;
            Ckb_Ok.Text = "请等待...";
            // The token is MD52(ID + MD52(trimmed old password) + "VIP").
            String MyToKen = CommFunc.MD52(myAccout.ID + CommFunc.MD52(Txt_OPW.Text.Trim()) + "VIP");
       
            // Passwords travel only as MD52 hashes of their trimmed text.
            RegUser.ModifyUserAsync(myAccout.ID, CommFunc.MD52(Txt_OPW.Text.Trim()), 
                CommFunc.MD52(Txt_PW.Text.Trim()), 
                CommFunc.MD52(Txt_PW2.Text.Trim()) , MyToKen);
        }
        /// <summary>
        /// 取消按钮
        /// </summary>
        private void Ckb_Cancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult on a form shown modally closes it.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Md5方式加密8~32
        /// </summary>
        /// <param name="ConvertString">待加密的字符</param>
        public string MD52(string ConvertString)
        {
            System.Security.Cryptography.MD5CryptoServiceProvider md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();
            // Reads the 8 digest bytes at offsets 4 to 11 as "xx-xx-…", then drops the dashes and
            // lowercases them to give 16 hex characters. Encoding.Default is the system code page,
            // so non-ASCII input can hash differently on different machines.
            string s = BitConverter.ToString(md5.ComputeHash(Encoding.Default.GetBytes(ConvertString)), 4, 8);
            s = s.Replace("-", "");
            s = s.ToLower();
            return s;
        }
        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="encryptString">未加密</param>
        /// <returns>已加密</returns>
        public string MD5(string encryptString)
        {
            //字符串转成byte数组
            byte[] bytValue = System.Text.Encoding.UTF8.GetBytes(encryptString);
            System.Security.Cryptography.MD5 md5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

            //Hash运算
            byte[] bytHash = md5.ComputeHash(bytValue);

            // Hashes the UTF-8 bytes and returns all 16 digest bytes as 32 lowercase hex
            // characters.
            string ReMD5 = BitConverter.ToString(bytHash).Replace("-", "").ToLower();
             

            return ReMD5;
        }
        /// <summary>
        /// 注册
        /// </summary>
        private void Lbl_Login_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        { 
            CommFunc.OpenWeb("http://www.vendor.example/register.aspx?Model=planning");
        }
        /// <summary>
        /// 获取密码
        /// </summary>
        private void Lbl_GetPW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommFunc.OpenWeb("http://www.vendor.example/GetPassWord.aspx?Model=planning");
        }
        private void Txt_ButtonClick(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            TextBox txt = btn.Parent as TextBox;
            // Screen position for the keyboard, built from the form, panel and textbox offsets.
            // For a form at (100,100) and Txt_PW at (83,83) with height 23, this gives X=163 and
            // Y=235.
            int X = Location.X + Pnl_Main.Location.X + txt.Location.X- 20 ;
            int Y = Location.Y + Pnl_Main.Location.Y + txt.Location.Y + txt.Height + 29;
            FrmKeyboard KB = new FrmKeyboard(X, Y , txt);
            KB.ShowDialog();
            KB.Dispose();
            // Once the keyboard closes, the caret moves to the end of the text and focus returns
            // to the box.
            txt.Select(txt.TextLength, 0);
            txt.Focus();
        }

    }
}
