/*
 * Restyles DirectUI child controls as they join the inner DSkin control tree. The constructor
 * subscribes to ControlAdded, and the handler gives every added control a 10-point font. It then
 * applies text settings to text boxes or image settings to picture boxes. Controls already present
 * before the subscription are not touched.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SkinEx.Controls
{
    public class BaseControlEx : DSkin.Controls.DSkinBaseControl
    {
        public BaseControlEx()
        {
            InnerDuiControl.ControlAdded += InnerDuiControl_ControlAdded;
        }

        private void InnerDuiControl_ControlAdded(object sender, DSkin.DirectUI.DuiControlEventArgs e)
        {
            // The font is set before the type checks so it reaches every added control. The early
            // returns keep the two type branches apart.
            e.Control.Font = new Font("微软雅黑", 10f);

            if (e.Control is DSkin.DirectUI.DuiTextBox)
            {
                DSkin.DirectUI.DuiTextBox box = e.Control as DSkin.DirectUI.DuiTextBox;
                box.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                box.SelectionBackColor = System.Drawing.Color.DodgerBlue;
                return;
            }

            if (e.Control is DSkin.DirectUI.DuiPictureBox)
            {
                DSkin.DirectUI.DuiPictureBox pb = e.Control as DSkin.DirectUI.DuiPictureBox;
                pb.Borders.AllColor = Color.Transparent;
                pb.SizeMode = PictureBoxSizeMode.AutoSize;
                pb.BackgroundImageLayout = ImageLayout.Zoom;
                return;
            }
        }
    }
}
