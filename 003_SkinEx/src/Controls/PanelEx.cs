/*
 * Gives the DSkin panel a 10-point font; nothing else is changed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SkinEx.Controls
{
    public class PanelEx : DSkin.Controls.DSkinPanel
    {
        public PanelEx()
        {
            this.Font = new Font("微软雅黑", 10f);
        }
    }
}
