/*
 * Gives the DSkin tab page a 10-point font; nothing else changes.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SkinEx.Controls
{
    public class TabPageEx : DSkin.Controls.DSkinTabPage
    {
        public TabPageEx()
        {
            Font = new Font("微软雅黑", 10f);
        }
    }
}
