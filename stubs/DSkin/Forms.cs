// Stand-in for the forms of the DSkin skin library: a borderless Form whose caption is not drawn;
// the caption's height is kept free above the docked controls, and its styling is stored only.
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.Drawing;
using DSkin.Native;

namespace DSkin.Forms
{
    public class DSkinForm : Form
    {
        public bool ShowShadow { get; set; }
        public bool EnableAnimation { get; set; }
        public RoundStyle RoundStyle { get; set; }
        public TextRenderingHint CaptionTextRender { get; set; }
        public Font CaptionFont { get; set; }
        public Color[] CaptionBackColors { get; set; }
        public bool DrawIcon { get; set; }
        public bool DoubleClickMaximized { get; set; }
        public int CaptionHeight { get; set; }
        public TextShowModes CaptionShowMode { get; set; }
        public CaptionBox CloseBox { get; } = new CaptionBox();
        public CaptionBox MaxBox { get; } = new CaptionBox();
        public CaptionBox MinBox { get; } = new CaptionBox();
        public CaptionBox NormalBox { get; } = new CaptionBox();
        public Rectangle IconRectangle { get; set; }
        public BackgroundRender DuiBackgroundRender { get; } = new BackgroundRender();
        public Color BorderColor { get; set; }
        public Color InnerBorderColor { get; set; }

        public DSkinForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rectangle = base.DisplayRectangle;
                return new Rectangle(rectangle.X, rectangle.Y + CaptionHeight, rectangle.Width, rectangle.Height - CaptionHeight);
            }
        }
    }
}
