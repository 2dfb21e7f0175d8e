/*
 * A DataGridView that registers itself with the given component container and can rebuild its
 * columns as text columns from parallel lists, one entry per column.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.ExDataGridView
{
    /// <summary>
    /// 扩展表格
    /// </summary>
    public class ExpandGirdView : DataGridView
    {
        public Color DragLineColor { get; set; }

        public bool ExternalVirtualMode { get; set; }

        public CheckState HeadersCheckDefult { get; set; }

        public Color MergeColumnHeaderBackColor { get; set; }

        public int RowNum { get; set; }

        public ExpandGirdView(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>
        /// 按列头名称生成列
        /// </summary>
        /// <param name="pFillWeightList">列填充比例</param>
        /// <param name="pHeadNameList">列头名称</param>
        /// <param name="pWidthList">列宽</param>
        /// <param name="pReadOnlyList">只读列（未列出的列只读）</param>
        /// <param name="pVisibleList">显示列（未列出的列显示）</param>
        /// <param name="pNameList">列名（为空时用列头名称）</param>
        public void LoadInitialization(List<int> pFillWeightList, List<string> pHeadNameList, List<int> pWidthList, List<bool> pReadOnlyList, List<bool> pVisibleList, List<string> pNameList)
        {
            // Existing columns are removed first, so each call replaces the whole layout.
            Columns.Clear();
            // The header list sets the column count, so the fill weight and width lists must be at
            // least as long. Missing read-only or visible entries default to true: with three
            // headers and a read-only list of [false], only the first column is editable.
            for (int i = 0; i < pHeadNameList.Count; i++)
            {
                DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                column.HeaderText = pHeadNameList[i];
                column.Name = pNameList == null ? pHeadNameList[i] : pNameList[i];
                column.FillWeight = pFillWeightList[i];
                column.Width = pWidthList[i];
                column.ReadOnly = i >= pReadOnlyList.Count || pReadOnlyList[i];
                column.Visible = i >= pVisibleList.Count || pVisibleList[i];
                Columns.Add(column);
            }
        }
    }
}
