/*
 * Shows a registration dialog that collects a username, nickname, password (entered twice) and
 * email, and checks each field locally before calling a web service. On submit, the OK button is
 * disabled and RegUserAsync is started. RegUserCompleted then reads the reply string: on success
 * it fills the static LoginID, LoginName and NickName fields and closes the dialog with OK;
 * otherwise it shows a message and re-enables the button. Password boxes can open an on-screen
 * keyboard placed just below the box. MD5 helpers and a URL-based login request sit alongside.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using IntelligentPlanning.CustomControls;

using System.Security.Cryptography;
namespace IntelligentPlanning
{
    internal class FrmUserLogin : ExForm
    {
        //更改为公开访问
        public static String          LoginID = "";
        public static String          LoginName = "";
        public static String NickName = "";

        /// <summary>
        /// Set by the constructor and sent unchanged with every registration request.
        /// </summary>
        public int AgentID = 0;

        private IntelligentPlanning.WebReference.Service1 RegUser = new IntelligentPlanning.WebReference.Service1();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel Pnl_Main;
        private System.Windows.Forms.Label Lbl_PW;
        private System.Windows.Forms.Label Lbl_ID;
        private System.Windows.Forms.Button Ckb_Cancel;
        private System.Windows.Forms.Button Ckb_Ok;
        private IntelligentPlanning.CustomControls.TextboxButton Txt_PW;
        private IntelligentPlanning.CustomControls.TextboxButton Txt_ID;
        private System.Windows.Forms.Panel Pnl_Bottom;
        private System.Windows.Forms.TextBox txt_NickName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_qqmail;
        private System.Windows.Forms.Label label2;
        private IntelligentPlanning.CustomControls.TextboxButton Txt_PW2;

        public FrmUserLogin(int id)
        {
            InitializeComponent();

            AgentID = id;
            //设置窗体图标
            this.Icon          = IntelligentPlanning.Properties.Resources.logo;

            // Subscribed once in the constructor, so repeated submissions reuse the same handler
            // rather than adding more.
            RegUser.RegUserCompleted +=new IntelligentPlanning.WebReference.RegUserCompletedEventHandler(RegUserCompleted);
        }

        //注册结果返回
        private void RegUserCompleted(object sender, IntelligentPlanning.WebReference.RegUserCompletedEventArgs e)
        {
            try
            {
                // Reading e.Result may throw if the call failed; the catch below shows the inner
                // exception's message when there is one, else the outer one.
                String result = e.Result;

                // Success is matched anywhere in the reply, and what remains after removing the
                // marker becomes LoginID, e.g. "注册成功123" gives "123".
                if (result.IndexOf("注册成功") > -1)
                {
                    CommFunc.PublicMessageAll("注册成功!", "");
                    LoginID = result.Replace("注册成功", "");
                    LoginName = Txt_ID.Text;
                    NickName = this.txt_NickName.Text.Trim();

                    //窗体关闭
                    this.DialogResult = DialogResult.OK;
                    // Returning here skips the button reset, because setting DialogResult closes
                    // the modal dialog.
                    return;
                }
                else
                {
                    // The service answers "N" for a username that already exists; any other text
                    // is shown to the user as it is.
                    if (result == "N")
                    {
                        CommFunc.PublicMessageAll("用户名已存在,注册失败!", "");
                    }
                    else
                    {
                        CommFunc.PublicMessageAll(result, "");
                    }
                }
            }
            catch (Exception ex)
            {
                CommFunc.PublicMessageAll("注册失败：" + (ex.InnerException ?? ex).Message, "");
            }

            //恢复Ok按钮状态
            this.Ckb_Ok.Enabled = true;
            this.Ckb_Ok.Text = "提交注册";
           
        }

        //窗体加载
        private void FrmUserLogin_Load(object sender, EventArgs e)
        {
            
        }

        //提交注册
        private void Ckb_Ok_Click(object sender, EventArgs e)
        {
            //校验用户名
            if (Txt_ID.Text.Trim() == "" || Txt_ID.Text.Trim().Length < 3)
            {
                // The username must be at least 3 characters after trimming.
                CommFunc.PublicMessageAll("输入登录号码不正确!", "");
                Txt_ID.Focus();
                return;
            }

            //校验密码
            if (this.Txt_PW.Text.Trim() == "" || this.Txt_PW.Text.Trim().Length < 6)
            {
                // The password must be at least 6 characters after trimming; the same rule applies
                // to the confirmation below.
                CommFunc.PublicMessageAll("密码长度不正确!", "");
                Txt_PW.Focus();
                return;
            }

            if (this.Txt_PW2.Text.Trim() == "" || this.Txt_PW2.Text.Trim().Length < 6)
            {
                CommFunc.PublicMessageAll("确认密码长度不正确!", "");
                Txt_PW2.Focus();
                return;
            }

            //校验密码
            if (Txt_PW2.Text != Txt_PW.Text)
            {
                // The comparison uses untrimmed text, so "abcdef " and "abcdef" count as different
                // even though both pass the trimmed length checks.
                CommFunc.PublicMessageAll("两次输入密码不一致,请重新输入!", "");
                Txt_PW.Focus();
                return;
            }

            if (this.txt_NickName.Text.Trim() == "")
            {
                CommFunc.PublicMessageAll("请输入昵称!", "");
                txt_NickName.Focus();
                return;
            }

            if (this.txt_qqmail.Text.Trim() == "")
            {
                CommFunc.PublicMessageAll("请输入您的QQ号码!", "");
                txt_qqmail.Focus();
                return;
            }

            // The address must also pass CommFunc.IsValidEmail; the form labels it as a QQ
            // mailbox.
            if (CommFunc.IsValidEmail(this.txt_qqmail.Text.Trim()) == false)
            {
                CommFunc.PublicMessageAll("请输入正确的QQ号码!", "");
                txt_qqmail.Focus();
                return;
            }
           
            // The button is disabled before the async call so a second click cannot submit again;
            // RegUserCompleted re-enables it on any outcome except success.
            Ckb_Ok.Enabled = false;
            Ckb_Ok.Text = "提交中...";


            // The check value hashes the trimmed username, then the nickname, then a fixed suffix,
            // and is sent with the request; the password is sent only as CommFunc.MD52 of its
            // trimmed text.
            string verify = CommFunc.MD52(Txt_ID.Text.Trim() + this.txt_NickName.Text.Trim() + "VERIFY_SALT_PLACEHOLDER");
            //调用服务注册用户
            RegUser.RegUserAsync(Txt_ID.Text.Trim(), CommFunc.MD52(Txt_PW.Text.Trim()), txt_qqmail.Text.Trim(), this.txt_NickName.Text.Trim(), AgentID, verify);
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it and returns Cancel to the caller.
        /// </summary>
        private void Ckb_Cancel_Click(object sender, EventArgs e)
        {
            //窗体关闭
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 提交登录验证
        /// </summary>
        private string UserLogin()
        {
            // Fills the configured URL template with the raw username as {0} and the hashed,
            // untrimmed password as {1}, then fetches it; any exception is swallowed and "" is
            // returned.
            string XmlResult = "";
            
            try
            {
                string userName = this.Txt_ID.Text;
                string passWord = CommFunc.MD52(this.Txt_PW.Text);

                string url = SystemConfig.UserAddress;
                url = string.Format(url, userName, passWord); 

                string contentType = @"text/xml; charset=utf-8";
                HttpHelper.GetResponse(ref XmlResult, url, string.Empty, string.Empty, contentType);
            }
            catch
            { }
            return XmlResult;
        }

        /// <summary>
        /// Encodes with the system default code page, hashes, and keeps only bytes 4 to 11 of the
        /// 16-byte digest, giving 16 lowercase hex characters with the dashes removed.
        /// </summary>
        public string MD52(string ConvertString)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            string t2 = BitConverter.ToString(md5.ComputeHash(System.Text.Encoding.Default.GetBytes(ConvertString)), 4, 8);
            t2 = t2.Replace("-", "");
            t2 = t2.ToLower();
            return t2;
        }

        /// <summary>
        /// Uses UTF-8 and the full digest, giving 32 lowercase hex characters; for non-ASCII input,
        /// its bytes can differ from MD52's.
        /// </summary>
        public string MD5(string encryptString)
        {
            byte[] result = Encoding.UTF8.GetBytes(encryptString);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] output = md5.ComputeHash(result);
            return BitConverter.ToString(output).Replace("-", "").ToLower();
        }


        //注册
        private void Lbl_Login_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommFunc.OpenWeb("www.vendor.example");
        }
        
        //忘记密码
        private void Lbl_GetPW_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CommFunc.OpenWeb("http://portal.vendor.example/Contact/GetPW.aspx");
        }

        /// <summary>
        /// 显示软键盘
        /// </summary>
        private void Txt_ButtonClick(object sender, EventArgs e)
        {
            // The sender is the button inside a TextboxButton, and its Parent is taken as the text
            // box to fill.
            Button btn = sender as Button;

            //获取文本框
            TextBox txt = btn.Parent as TextBox;

            // Places the keyboard below the box, e.g. form at (100,100), panel at (0,0), box at
            // (83,83) with height 23 gives X=100+0+83-20=163 and Y=100+0+83+23+29=235.
            int Loc_X = Location.X + Pnl_Main.Location.X + txt.Location.X - 20;
            int Loc_Y = Location.Y + Pnl_Main.Location.Y + txt.Location.Y + txt.Height + 29;

            FrmKeyboard frmkey = new FrmKeyboard(Loc_X, Loc_Y, txt);
            // ShowDialog blocks until the keyboard closes; forms shown this way are not disposed
            // on close, hence the explicit Dispose.
            frmkey.ShowDialog();
            frmkey.Dispose();

            //使光标停留在最后
            txt.Select(txt.TextLength, 0);
            // The caret moves to the end so further typing follows the text the keyboard entered.
            txt.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Ckb_Ok is set as AcceptButton, so Enter submits; the keyboard-button handlers on all
        /// three TextboxButtons are wired here, and the constructor later replaces the Icon set
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSystem));
            this.Ckb_Ok = new System.Windows.Forms.Button();
            this.Pnl_Main = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_qqmail = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.Txt_PW2 = new IntelligentPlanning.CustomControls.TextboxButton();
            this.txt_NickName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Txt_PW = new IntelligentPlanning.CustomControls.TextboxButton();
            this.Txt_ID = new IntelligentPlanning.CustomControls.TextboxButton();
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
            this.Ckb_Ok.Image = IntelligentPlanning.Properties.Resources.OkRound;
            this.Ckb_Ok.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Ckb_Ok.Location = new System.Drawing.Point(91, 5);
            this.Ckb_Ok.Name = "Ckb_Ok";
            this.Ckb_Ok.Size = new System.Drawing.Size(82, 25);
            this.Ckb_Ok.TabIndex = 19;
            this.Ckb_Ok.Text = "提交注册";
            this.Ckb_Ok.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_Ok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_Ok.UseVisualStyleBackColor = true;
            this.Ckb_Ok.Click += new System.EventHandler(this.Ckb_Ok_Click);
            // 
            // Pnl_Main
            // 
            this.Pnl_Main.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Pnl_Main.Controls.Add(this.label4);
            this.Pnl_Main.Controls.Add(this.label3);
            this.Pnl_Main.Controls.Add(this.txt_qqmail);
            this.Pnl_Main.Controls.Add(this.label2);
            this.Pnl_Main.Controls.Add(this.Txt_PW2);
            this.Pnl_Main.Controls.Add(this.txt_NickName);
            this.Pnl_Main.Controls.Add(this.label1);
            this.Pnl_Main.Controls.Add(this.Txt_PW);
            this.Pnl_Main.Controls.Add(this.Txt_ID);
            this.Pnl_Main.Controls.Add(this.Lbl_PW);
            this.Pnl_Main.Controls.Add(this.Lbl_ID);
            this.Pnl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Main.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Main.Name = "Pnl_Main";
            this.Pnl_Main.Size = new System.Drawing.Size(339, 219);
            this.Pnl_Main.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(5, 192);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(327, 17);
            this.label4.TabIndex = 29;
            this.label4.Text = "注意:请填写正确的QQ邮箱,找回密码时需要使用!";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 162);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 17);
            this.label3.TabIndex = 28;
            this.label3.Text = "QQ邮箱:";
            // 
            // txt_qqmail
            // 
            this.txt_qqmail.Location = new System.Drawing.Point(83, 158);
            this.txt_qqmail.Name = "txt_qqmail";
            this.txt_qqmail.Size = new System.Drawing.Size(198, 23);
            this.txt_qqmail.TabIndex = 27;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 17);
            this.label2.TabIndex = 26;
            this.label2.Text = "昵    称:";
            // 
            // Txt_PW2
            // 
            this.Txt_PW2.ButtonImage = IntelligentPlanning.Properties.Resources.Keyboard;
            this.Txt_PW2.Location = new System.Drawing.Point(83, 120);
            this.Txt_PW2.Name = "Txt_PW2";
            this.Txt_PW2.PasswordChar = '*';
            this.Txt_PW2.Size = new System.Drawing.Size(198, 23);
            this.Txt_PW2.TabIndex = 26;
            this.Txt_PW2.ButtonClick += new System.EventHandler<System.EventArgs>(this.Txt_ButtonClick);
            // 
            // txt_NickName
            // 
            this.txt_NickName.Location = new System.Drawing.Point(83, 47);
            this.txt_NickName.Name = "txt_NickName";
            this.txt_NickName.Size = new System.Drawing.Size(198, 23);
            this.txt_NickName.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 123);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 17);
            this.label1.TabIndex = 23;
            this.label1.Text = "确认密码:";
            // 
            // Txt_PW
            // 
            this.Txt_PW.ButtonImage = IntelligentPlanning.Properties.Resources.Keyboard;
            this.Txt_PW.Location = new System.Drawing.Point(83, 83);
            this.Txt_PW.Name = "Txt_PW";
            this.Txt_PW.PasswordChar = '*';
            this.Txt_PW.Size = new System.Drawing.Size(198, 23);
            this.Txt_PW.TabIndex = 25;
            this.Txt_PW.ButtonClick += new System.EventHandler<System.EventArgs>(this.Txt_ButtonClick);
            // 
            // Txt_ID
            // 
            this.Txt_ID.ButtonImage = IntelligentPlanning.Properties.Resources.Keyboard;
            this.Txt_ID.Location = new System.Drawing.Point(83, 12);
            this.Txt_ID.Name = "Txt_ID";
            this.Txt_ID.Size = new System.Drawing.Size(198, 23);
            this.Txt_ID.TabIndex = 21;
            this.Txt_ID.ButtonClick += new System.EventHandler<System.EventArgs>(this.Txt_ButtonClick);
            // 
            // Lbl_PW
            // 
            this.Lbl_PW.AutoSize = true;
            this.Lbl_PW.Location = new System.Drawing.Point(18, 86);
            this.Lbl_PW.Name = "Lbl_PW";
            this.Lbl_PW.Size = new System.Drawing.Size(56, 17);
            this.Lbl_PW.TabIndex = 2;
            this.Lbl_PW.Text = "密    码:";
            // 
            // Lbl_ID
            // 
            this.Lbl_ID.AutoSize = true;
            this.Lbl_ID.Location = new System.Drawing.Point(18, 15);
            this.Lbl_ID.Name = "Lbl_ID";
            this.Lbl_ID.Size = new System.Drawing.Size(56, 17);
            this.Lbl_ID.TabIndex = 0;
            this.Lbl_ID.Text = "用户名:";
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
            this.Ckb_Cancel.TabIndex = 20;
            this.Ckb_Cancel.Text = "取消注册";
            this.Ckb_Cancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Ckb_Cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.Ckb_Cancel.UseVisualStyleBackColor = true;
            this.Ckb_Cancel.Click += new System.EventHandler(this.Ckb_Cancel_Click);
            // 
            // Pnl_Bottom
            // 
            this.Pnl_Bottom.Controls.Add(this.Ckb_Cancel);
            this.Pnl_Bottom.Controls.Add(this.Ckb_Ok);
            this.Pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Pnl_Bottom.Location = new System.Drawing.Point(0, 219);
            this.Pnl_Bottom.Name = "Pnl_Bottom";
            this.Pnl_Bottom.Size = new System.Drawing.Size(339, 35);
            this.Pnl_Bottom.TabIndex = 10;
            // 
            // FrmUserLogin
            // 
            this.AcceptButton = this.Ckb_Ok;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(339, 254);
            this.Controls.Add(this.Pnl_Main);
            this.Controls.Add(this.Pnl_Bottom);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmUserLogin";
            this.Text = "用户注册";
            this.Load += new System.EventHandler(this.FrmUserLogin_Load);
            this.Pnl_Main.ResumeLayout(false);
            this.Pnl_Main.PerformLayout();
            this.Pnl_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
