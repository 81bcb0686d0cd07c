/*
 * Gives the DSkin button a flat look: pure-colour fill, no button border, 2-pixel corner radius,
 * ClearType text, an 80×30 default size, and a pale base and pressed colour.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace SkinEx.Controls
{
    public class ButtonEx : DSkin.Controls.DSkinButton
    {
        public ButtonEx()
        {
            this.Font = new Font("微软雅黑", 10f);
            this.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.IsPureColor = true;
            this.ShowButtonBorder = false;
            this.Radius = 2;
            this.DuiBackgroundRender.Radius = 2;
            this.DuiBackgroundRender.RenderBorders = false;
            // DodgerBlue is only a preset; it shows once RenderBorders is set to true.
            this.DuiBackgroundRender.BorderColor = Color.DodgerBlue;
            this.Size = new Size(80, 30);

            BaseColor = Color.FromArgb(247, 247, 247);
            ForeColor = Color.Black;
            PressColor = Color.FromArgb(237, 246, 251);
        }
    }
}
