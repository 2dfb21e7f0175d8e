/*
 * A text box carrying a flat 20-pixel button docked to its right edge as a child control. Clicks
 * on the button are forwarded as ButtonClick with the button as sender, while the text box keeps
 * handling typing as usual.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// 带按钮的文本框，按钮的父控件就是文本框
    /// </summary>
    public class TextboxButton : TextBox
    {
        private Button button;

        /// <summary>
        /// 按钮点击，sender 为按钮
        /// </summary>
        public event EventHandler<EventArgs> ButtonClick;

        public TextboxButton()
        {
            button = new Button();
            button.Dock = DockStyle.Right;
            button.Width = 20;
            button.FlatStyle = FlatStyle.Flat;
            button.FlatAppearance.BorderSize = 0;
            // Shows the arrow cursor over the button instead of the text box's I-beam.
            button.Cursor = Cursors.Default;
            button.Click += delegate (object sender, EventArgs e)
            {
                if (ButtonClick != null) ButtonClick(sender, e);
            };
            Controls.Add(button);
        }

        /// <summary>
        /// 按钮图片
        /// </summary>
        public Image ButtonImage
        {
            get { return button.Image; }
            set { button.Image = value; }
        }
    }
}
