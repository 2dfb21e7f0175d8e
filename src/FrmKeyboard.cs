/*
 * A small tool window of buttons that types into the text box given at construction. Letter and
 * digit keys append their text, a back key removes the last character if there is one, and a close
 * key shuts the window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 软键盘：按键输入到指定文本框
    /// </summary>
    internal class FrmKeyboard : Form
    {
        private const string Keys = "1234567890qwertyuiopasdfghjklzxcvbnm";
        private TextBox target;

        public FrmKeyboard(int x, int y, TextBox pTextBox)
        {
            target = pTextBox;
            Text = "软键盘";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            Location = new Point(x, y);
            ClientSize = new Size(10 * 28 + 4, 4 * 28 + 4);
            // Makes 38 buttons in rows of ten: the 36 keys, then back and close, which are each 56
            // pixels wide on the last row; close is moved one cell right so it starts after the
            // double-width back key.
            for (int i = 0; i <= Keys.Length + 1; i++)
            {
                Button key = new Button();
                key.Size = new Size(i < Keys.Length ? 28 : 56, 28);
                key.Location = new Point(2 + (i % 10) * 28, 2 + (i / 10) * 28);
                if (i == Keys.Length + 1) key.Left += 28;
                key.Text = i < Keys.Length ? Keys[i].ToString() : (i == Keys.Length ? "←" : "关闭");
                key.Click += Key_Click;
                Controls.Add(key);
            }
        }

        private void Key_Click(object sender, EventArgs e)
        {
            string key = ((Button)sender).Text;
            if (key == "关闭")
                Close();
            else if (key == "←")
            {
                if (target.TextLength > 0) target.Text = target.Text.Substring(0, target.TextLength - 1);
            }
            else
                target.Text += key;
        }
    }
}
