using System.Collections.Generic;
using System.Windows.Forms;

namespace IntelligentPlanning
{
    /// <summary>
    /// 窗体基类
    /// </summary>
    public class ExForm : Form
    {
        /// <summary>
        /// 窗体控件列表
        /// </summary>
        public List<Control> ControlList = new List<Control>();

        /// <summary>
        /// 窗体按钮列表
        /// </summary>
        public List<CheckBox> CheckBoxList = new List<CheckBox>();
    }
}
