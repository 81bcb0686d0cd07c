/*
 * Presets the DSkin picture box to transparent borders, with both the image and the background
 * image in Zoom layout.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SkinEx.Controls
{
    public class PictureBoxEx : DSkin.Controls.DSkinPictureBox
    {
        public PictureBoxEx()
        {

            Borders.AllColor = System.Drawing.Color.Transparent;
            SizeMode = PictureBoxSizeMode.Zoom;
            BackgroundImageLayout = ImageLayout.Zoom;
            
        }
    }
}
