/*
 * Recolours a tab item's text on hover. Entering always switches ForeColor to HoverForeColor.
 * Leaving restores NormalForeColor unless the item is selected, in which case the hover colour
 * stays. NormalForeColor hides the base property and writes through to ForeColor, so setting it
 * changes the current text colour at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SkinEx.Controls
{
    public class TabItemEx : DSkin.Controls.DSkinTabItem
    {
        public new Color NormalForeColor
        {
            get
            {
                return _normalForeColor;
            }
            set
            {
                ForeColor = value;
                _normalForeColor = value;
            }
        }

        /// <summary>
        /// Black by default, matching the ForeColor the constructor sets, so an unset
        /// NormalForeColor still restores black on leave.
        /// </summary>
        private Color _normalForeColor = Color.Black;

        public Color HoverBorderColor { get; set; }

        public Color HoverForeColor { get; set; } = Color.DodgerBlue;

        public TabItemEx()
        {
            IsPureColor = true;
            BaseColor = Color.Transparent;
            TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            Font = new Font("微软雅黑", 9f);
            TextAlign = ContentAlignment.MiddleCenter;
            ForeColor = Color.Black;
            Margin = new Padding(10,0,0,0);
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);

            ForeColor = HoverForeColor;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);

            // A selected item keeps the hover colour after the pointer leaves, so HoverForeColor
            // also serves as its selected text colour.
            if (IsSelected == false)
            {
                ForeColor = NormalForeColor;
                return;
            }

            ForeColor = HoverForeColor;
        }
    }
}
