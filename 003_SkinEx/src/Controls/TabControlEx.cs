/*
 * Styles the DSkin tab control's headers. They are transparent in the normal and hover states and
 * solid DodgerBlue when selected, with PageDownTxtColor white. The control also gets a 10-point
 * ClearType font and transparent borders; each state colour is given as a one-element array.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SkinEx.Controls
{
    public class TabControlEx : DSkin.Controls.DSkinTabControl
    {

        public TabControlEx()
        {
            this.Font = new Font("微软雅黑", 10f);
            this.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            NormalBackColors = new Color[]
            {
                Color.Transparent, 
            };

            HoverBackColors = new Color[]
            {
                 Color.Transparent, 
            };

            SelectedBackColors = new Color[]
            {
               Color.DodgerBlue, 
            };
            PageDownTxtColor = Color.White;
            Borders.AllColor = Color.Transparent;
        }

    }
}
