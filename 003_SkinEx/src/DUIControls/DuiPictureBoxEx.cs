/*
 * Swaps a DirectUI picture box to HoverImage while the pointer is over it and back to NormalImage
 * when it leaves. Setting NormalImage shows it at once. HoverImage is only stored until the next
 * mouse enter. Borders are transparent and the background image is zoomed.
 */
using DSkin.DirectUI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SkinEx.DUIControls
{
    public class DuiPictureBoxEx : DuiPictureBox
    {
        private Image _hoverImage;
        private Image _normalImage;

        public new Image HoverImage
        {
            get
            {
                return _hoverImage;
            }
            set
            {
                _hoverImage = value;
            }
        }

        public new Image NormalImage
        {
            get
            {
                return _normalImage;
            }
            set
            {
                _normalImage = value;
                base.Image = value;
            }
        }

        public DuiPictureBoxEx()
        {
            Borders.AllColor = Color.Transparent;
            SizeMode = PictureBoxSizeMode.AutoSize;
            BackgroundImageLayout = ImageLayout.Zoom;
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            base.OnMouseEnter(e);
            // With no HoverImage set, the shown image is left as it is on enter.
            if (HoverImage != null)
            {
                this.Image = HoverImage;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // With NormalImage null, leaving keeps whatever is shown, including the hover image.
            // An image set only through Image is therefore not restored after a hover.
            if (NormalImage != null)
            {
                this.Image = NormalImage;
            }
        }
    }
}
