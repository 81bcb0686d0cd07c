/*
 * Presets the DSkin label to ClearType grid-fitted text in a 10-point font.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SkinEx.Controls
{
    public class LabelEx : DSkin.Controls.DSkinLabel
    {
        public LabelEx()
        {
            TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            Font = new Font("微软雅黑", 10f);
        }
    }
}
