/*
 * Styles the DSkin grid list: paging and ordering off, a transparent background and borders, gray
 * 10-point headers, light blue hover and selected rows, transparent scrollbars and smooth
 * scrolling.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SkinEx.Controls
{
    public class GridListEx : DSkin.Controls.DSkinGridList
    {
        public GridListEx()
        {
            //初始化
            EnablePage = false;
            EnabledOrder = false;
            BackColor = Color.Transparent;

            #region 列头样式渐变笔刷设置

            // A gradient with a single transparent colour. The same brush instance is assigned to
            // the normal, hover and press header states, so the header looks the same in all
            // three.
            DSkin.Controls.DSkinLinearGradientBrush brush = new DSkin.Controls.DSkinLinearGradientBrush();
            brush.Colors.Add(new DSkin.Controls.BlendColor { Color = Color.Transparent });
            ColumnHeaderBrush = brush;
            ColumnHeaderHoverBrush = brush;
            ColumnHeaderPressBrush = brush;
            HeaderFont = new Font("微软雅黑", 10f);
            GridLineColor = Color.FromArgb(242, 245, 253);

            #endregion


            ForeColor = Color.Black;
            HeaderForeColor = Color.Gray;
            DoubleItemsBackColor = Color.Transparent;
            HoverItemsBackColor = Color.FromArgb(230, 246, 255);
            SelectedItemsBackColor = Color.FromArgb(230, 246, 255);

            VScrollBar.BackColor = Color.Transparent;
            HScrollBar.BackColor = Color.Transparent;
            InnerListBox.SmoothScroll = true;
            Borders.AllColor = Color.Transparent;
        }
    }
}
