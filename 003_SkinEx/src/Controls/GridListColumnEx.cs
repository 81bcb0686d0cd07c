/*
 * Presets the grid column's cell item to black 9-point ClearType text and sets the column's
 * OrderMode to ByNone. It also attaches mouse enter and leave handlers to the item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SkinEx.Controls
{
    public class GridListColumnEx : DSkin.Controls.DSkinGridListColumn
    {
        public GridListColumnEx()
        {
            #region 属性设置

            Item.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            Item.Font = new Font("微软雅黑", 9f);
            Item.ForeColor = Color.Black;
            OrderMode = DSkin.Controls.OrderModes.ByNone;

            #endregion

            Item.MouseEnter += Item_MouseEnter;
            Item.MouseLeave += Item_MouseLeave;
        }

        private void Item_MouseLeave(object sender, EventArgs e)
        {
        }

        private void Item_MouseEnter(object sender, MouseEventArgs e)
        {
        }
    }
}
