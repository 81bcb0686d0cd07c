/*
 * Presets the DirectUI label to black, middle-left aligned ClearType text in a 10-point font.
 */
using System.Drawing;
using System.Drawing.Text;

namespace SkinEx.DUIControls
{
    public class DuiLabelEx : DSkin.DirectUI.DuiLabel
    {
        public DuiLabelEx()
        {
            TextRenderMode = TextRenderingHint.ClearTypeGridFit;
            Font = new Font("微软雅黑", 10f);
            TextAlign = ContentAlignment.MiddleLeft;
            ForeColor = Color.Black;
        }
    }
}
