/*
 * Adds nothing to the DSkin tab bar; the constructor is empty.
 */
using System.Windows.Forms;

namespace SkinEx.Controls
{
    public class TabBarEx : DSkin.Controls.DSkinTabBar
    {
        public TabBarEx()
        {
            
        }
    }
}
