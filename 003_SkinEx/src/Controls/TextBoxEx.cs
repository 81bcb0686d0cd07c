/*
 * Presets the DSkin text box with matching 10-point text and watermark fonts, the watermark nudged
 * 3 pixels down, and a square DodgerBlue border. The background tracks Enabled.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace SkinEx.Controls
{
    public class TextBoxEx : DSkin.Controls.DSkinTextBox
    {
        public TextBoxEx()
        {
            Font = new Font("微软雅黑",10f);
            WaterTextTextRenderMode = TextRenderingHint.ClearTypeGridFit;
            WaterFont = new Font("微软雅黑", 10f);
            FocusBorderBold = false;
            WaterTextOffset = new Point(0, 3);

            DuiBackgroundRender.RenderBorders = true;
            DuiBackgroundRender.Radius = 0;
            DuiBackgroundRender.BorderColor = Color.DodgerBlue;
        }

        /// <summary>
        /// Runs only when Enabled changes, so it sets white when enabled and silver when disabled.
        /// Until the first change, BackColor is whatever the base sets.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (Enabled)
            {
                BackColor = Color.White;
            }
            else
            {
                BackColor = Color.Silver;
            }
        }
    }
}
