/*
 * A read-only multi-line text box with a caption label on its left, exposing the caption, the text
 * and the scroll-bar setting as string properties.
 */
using System;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 标题加只读文本框
    /// </summary>
    public class TextboxLable : UserControl
    {
        private Label label;
        private TextBox textBox;

        public TextboxLable()
        {
            textBox = new TextBox();
            textBox.Dock = DockStyle.Fill;
            textBox.ReadOnly = true;
            textBox.Multiline = true;
            label = new Label();
            label.Dock = DockStyle.Left;
            label.AutoSize = true;
            Controls.Add(textBox);
            // The label is added last, so docking lays it out first at the left edge and the Fill
            // text box takes the rest; swapping the two adds changes that layout.
            Controls.Add(label);
        }

        /// <summary>
        /// 标题
        /// </summary>
        public string Hint
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        /// <summary>
        /// 内容
        /// </summary>
        public string Value
        {
            get { return textBox.Text; }
            set { textBox.Text = value; }
        }

        /// <summary>
        /// 滚动条（ScrollBars 名称，空为垂直滚动条）
        /// </summary>
        public new string Scroll
        {
            get { return textBox.ScrollBars.ToString(); }
            // An empty string selects vertical scroll bars; any other value must be an exact
            // ScrollBars name such as "Both", or Enum.Parse throws. The getter returns that name.
            set { textBox.ScrollBars = value == "" ? ScrollBars.Vertical : (ScrollBars)Enum.Parse(typeof(ScrollBars), value); }
        }

        public TextBox GetTextBox()
        {
            return textBox;
        }
    }
}
