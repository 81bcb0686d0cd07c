/*
 * Restyles the DirectUI check box with a 9-point ClearType font and a DodgerBlue check flag that
 * turns silver when disabled. CheckRectColor is silver, or transparent when disabled, and the
 * check rectangle fill is transparent in the normal, highlight, pressed and disabled states.
 */
using DSkin.DirectUI;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace SkinEx.DUIControls
{
    public class DuiCheckBoxEx : DuiCheckBox
    {
        public DuiCheckBoxEx()
        {
            Font = new Font("微软雅黑",9f);
            TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
            CheckFlagColor = Color.DodgerBlue;
            CheckFlagColorDisabled = Color.Silver;
            CheckRectBackColorDisabled = Color.Transparent;
            CheckRectBackColorHighLight = Color.Transparent;
            CheckRectBackColorNormal = Color.Transparent;
            CheckRectBackColorPressed = Color.Transparent;
            CheckRectColor = Color.Silver;
            CheckRectColorDisabled = Color.Transparent;
        }
    }
}
