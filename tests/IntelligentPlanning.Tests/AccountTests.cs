/*
 * UI tests of account registration and password change, run through the real dialogs against a web
 * service. Each test types into named fields, fires the OK handler, and checks the exact messages
 * shown and the account state left behind.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace IntelligentPlanning.Tests
{
    /// <summary>
    /// Registration and password change against the stand-in, opened from the main window's menu.
    /// </summary>
    public class AccountTests
    {
        static string NewName()
        {
            // An 11-character name, "u" plus ten hex digits, so each run registers a fresh name.
            return "u" + Guid.NewGuid().ToString("N").Substring(0, 10);
        }

        /// <summary>Fills the registration dialog when it opens and submits it once.</summary>
        static Func<Form, bool> Register(string name, string password)
        {
            // Returns false for any other form, so only the registration form is filled and
            // submitted.
            return form =>
            {
                if (!(form is FrmUserLogin)) return false;
                form.Type("Txt_ID", name, "Txt_PW", password, "Txt_PW2", password, "txt_NickName", "nick", "txt_qqmail", "a@b.cn");
                form.Fire("Ckb_Ok_Click");
                return true;
            };
        }

        [Fact]
        public void RegistrationFillsTheAccountAndATakenNameDoesNot()
        {
            Ui.Run(() =>
            {
                string name = NewName();
                FrmMain main = Ui.MainWindow();
                Ui.OnDialog = Register(name, "secret1");
                main.Fire("Menu_Register_Click");
                // The menu handler copies the static login fields into Account only after the
                // dialog returns OK, so these checks confirm that path ran.
                Assert.Contains("注册成功!", Ui.Messages);
                ConfigurationStatus.AccountData account = main.Get<ConfigurationStatus.AccountData>("Account");
                Assert.True(account.LoginStatus);
                Assert.Equal(name, account.Name);
                Assert.Equal("nick", account.Nick);
                Assert.Matches("^[0-9]+$", FrmUserLogin.LoginID);

                FrmUserLogin again = new FrmUserLogin(0);
                again.Type("Txt_ID", name, "Txt_PW", "secret1", "Txt_PW2", "secret1", "txt_NickName", "other", "txt_qqmail", "a@b.cn");
                // Cleared beforehand so the following check shows that a refused duplicate name
                // does not set it.
                FrmUserLogin.LoginName = "";
                again.Fire("Ckb_Ok_Click");
                // The duplicate-name reply is waited for rather than checked at once.
                Assert.True(Ui.WaitFor(() => Ui.Messages.Contains("用户名已存在,注册失败!")));
                Assert.Equal("", FrmUserLogin.LoginName);
                // After a failure, the OK button must be enabled again for another try.
                Assert.True(again.Get<Button>("Ckb_Ok").Enabled);
            });
        }

        /// <summary>
        /// Each row breaks one rule while the rest stays valid: a two-letter name where "abc"
        /// passes, a five-character password where "secret1" passes, differing passwords, or a mail
        /// value that is not an address.
        /// </summary>
        [Theory]
        [InlineData("ab", "secret1", "secret1", "a@b.cn", "输入登录号码不正确!")]
        [InlineData("abc", "12345", "12345", "a@b.cn", "密码长度不正确!")]
        [InlineData("abc", "secret1", "secret2", "a@b.cn", "两次输入密码不一致,请重新输入!")]
        [InlineData("abc", "secret1", "secret1", "12345", "请输入正确的QQ号码!")]
        public void RegistrationChecksItsFieldsBeforeAnyCall(string name, string password, string confirm, string mail, string message)
        {
            Ui.Run(() =>
            {
                FrmUserLogin form = new FrmUserLogin(0);
                form.Type("Txt_ID", name, "Txt_PW", password, "Txt_PW2", confirm, "txt_NickName", "nick", "txt_qqmail", mail);
                form.Fire("Ckb_Ok_Click");
                // Exactly one message, the one for the broken rule, means the form stopped at that
                // check.
                Assert.Equal(new[] { message }, Ui.Messages);
                Assert.True(form.Get<Button>("Ckb_Ok").Enabled);
            });
        }

        [Fact]
        public void PasswordChangeNeedsTheOldPassword()
        {
            Ui.Run(() =>
            {
                FrmMain main = Ui.MainWindow();
                Ui.OnDialog = Register(NewName(), "secret1");
                main.Fire("Menu_Register_Click");
                int step = 0;
                Ui.OnDialog = form =>
                {
                    if (!(form is FrmModify)) return false;
                    // The first pass submits a wrong old password; the second, once OK is enabled
                    // again, corrects only the old password and keeps the new ones already typed.
                    if (step == 0)
                    {
                        form.Type("Txt_OPW", "wrong12", "Txt_PW", "secret2", "Txt_PW2", "secret2");
                        form.Fire("Ckb_Ok_Click");
                        step = 1;
                    }
                    else if (step == 1 && form.Get<Button>("Ckb_Ok").Enabled)
                    {
                        form.Type("Txt_OPW", "secret1");
                        form.Fire("Ckb_Ok_Click");
                        return true;
                    }
                    return false;
                };
                main.Fire("Menu_Modify_Click");
                // The order matters: registration, then the refused change, then the accepted one.
                Assert.Equal(new[] { "注册成功!", "原密码验证失败！", "密码修改成功，下次登陆生效。" }, Ui.Messages);
            });
        }

        /// <summary>
        /// The old password "12345" is refused locally while "secret1" passes, an empty new
        /// password is refused, and differing new passwords are refused.
        /// </summary>
        [Theory]
        [InlineData("12345", "secret2", "secret2", "请输入旧密码")]
        [InlineData("secret1", "", "", "请输入新密码")]
        [InlineData("secret1", "secret2", "secret3", "两次密码不一致，请重新输入！")]
        public void PasswordChangeChecksItsFieldsBeforeAnyCall(string old, string password, string confirm, string message)
        {
            Ui.Run(() =>
            {
                FrmModify form = new FrmModify(new ConfigurationStatus.AccountData { ID = "1", Name = "a", LoginStatus = true });
                form.Type("Txt_OPW", old, "Txt_PW", password, "Txt_PW2", confirm);
                form.Fire("Ckb_Ok_Click");
                Assert.Equal(new[] { message }, Ui.Messages);
                Assert.True(form.Get<Button>("Ckb_Ok").Enabled);
            });
        }

        [Fact]
        public void PasswordChangeWithoutAnAccountIsRefused()
        {
            Ui.Run(() =>
            {
                FrmModify form = new FrmModify(new ConfigurationStatus.AccountData());
                // The constructor disposes the form itself, which is why FrmMain's menu handler
                // checks IsDisposed before showing it.
                Assert.True(form.IsDisposed);
                Assert.Equal(new[] { "无权修改密码，请重新登录修改>.<" }, Ui.Messages);
            });
        }

        [Fact]
        public void SoftKeyboardTypesIntoThePasswordBox()
        {
            Ui.Run(() =>
            {
                FrmUserLogin form = new FrmUserLogin(0);
                form.Show();
                TextBox box = form.Get<TextBox>("Txt_PW");
                Ui.OnDialog = keyboard =>
                {
                    if (!(keyboard is FrmKeyboard)) return false;
                    // The keys "a", "1", back and "b" leave "ab" (a, a1, a, ab), and then close
                    // shuts the keyboard; each key text is unique, so each press clicks exactly
                    // one button.
                    foreach (string key in new[] { "a", "1", "←", "b", "关闭" })
                        foreach (Control c in keyboard.Controls)
                            if (c.Text == key) ((Button)c).PerformClick();
                    return true;
                };
                ((Button)box.Controls[0]).PerformClick();
                Assert.Equal("ab", box.Text);
                form.Close();
            });
        }
    }
}
