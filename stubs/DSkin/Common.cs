// Stand-in for the DSkin skin library, which no registry serves: a plain replacement with only
// the types and members that SkinEx uses. Its controls are the nearest WinForms controls, and its
// styling properties are stored and not painted.
using System.Drawing;

namespace DSkin
{
    public enum TextShowModes
    {
        None
    }
}

namespace DSkin.Common
{
    public enum RoundStyle
    {
        None
    }
}

namespace DSkin.Drawing
{
    /// <summary>
    /// Border colours of a control; AllColor sets all four sides.
    /// </summary>
    public class Borders
    {
        private Color allColor;

        public Color AllColor
        {
            get { return allColor; }
            set { allColor = TopColor = BottomColor = LeftColor = RightColor = value; }
        }

        public Color TopColor { get; set; }
        public Color BottomColor { get; set; }
        public Color LeftColor { get; set; }
        public Color RightColor { get; set; }
    }

    /// <summary>
    /// Background and border settings of a control.
    /// </summary>
    public class BackgroundRender
    {
        public int Radius { get; set; }
        public bool RenderBorders { get; set; }
        public Color BorderColor { get; set; }
    }
}

namespace DSkin.Native
{
    /// <summary>
    /// One of a form's caption buttons (close, maximise, minimise, restore).
    /// </summary>
    public class CaptionBox
    {
        public Color NormalColor { get; set; }
    }
}
