/*
 * Adds nothing to the DSkin grid row; the constructor is empty.
 */
using System.Windows.Forms;

namespace SkinEx.Controls
{
    public class GridListRowEx : DSkin.Controls.DSkinGridListRow
    {
        public GridListRowEx()
        {
            
        }
    }
}
