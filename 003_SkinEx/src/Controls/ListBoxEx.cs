/*
 * Sets up the DSkin list box with smooth scrolling, a rounded transparent scrollbar, transparent
 * borders and single selection. EnabledFloat and Ulmul are switched on.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SkinEx.Controls
{
    public class ListBoxEx : DSkin.Controls.DSkinListBox
    {
        public ListBoxEx()
        {
            SmoothScroll = true;
            InnerScrollBar.Fillet = true;
            InnerScrollBar.BackColor = Color.Transparent;
            EnabledFloat = true;
            Ulmul = true;
            Borders.AllColor = Color.Transparent;
            SelectionMode = DSkin.Controls.SelectionModes.One;
        }
    }
}
