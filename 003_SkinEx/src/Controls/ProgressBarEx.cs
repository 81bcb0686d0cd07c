/*
 * Presets the DSkin progress bar to a single DodgerBlue fill over light grey, a 100×20 size, and
 * no drawn text or visible border. It starts at Value 50.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SkinEx.Controls
{
    public class ProgressBarEx : DSkin.Controls.DSkinProgressBar
    {
        public ProgressBarEx()
        {
            ForeColors = new Color[] { Color.DodgerBlue};
            BackColor = Color.FromArgb(225, 225, 225);
            Size = new Size(100, 20);
            Value = 50;
            IsDrawText = false;
            Font = new Font("微软雅黑", 10f);
            Borders.AllColor = Color.Transparent;
            TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
        }
    }
}
