// Stand-in for the controls of the DSkin skin library: each derives from the nearest WinForms
// control; styling properties are stored and not painted.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DSkin.DirectUI;
using DSkin.Drawing;

namespace DSkin.Controls
{
    public enum OrderModes
    {
        ByNone
    }

    public enum SelectionModes
    {
        One,
        MultiSimple
    }

    public class BlendColor
    {
        public Color Color { get; set; }
    }

    public class DSkinLinearGradientBrush
    {
        public List<BlendColor> Colors { get; } = new List<BlendColor>();
    }

    /// <summary>
    /// Hosts Dui controls: those added to DUIControls show inside it and raise
    /// InnerDuiControl.ControlAdded.
    /// </summary>
    public class DSkinBaseControl : Control
    {
        public DuiBaseControl InnerDuiControl { get; } = new DuiBaseControl { Dock = DockStyle.Fill };

        public ControlCollection DUIControls => InnerDuiControl.Controls;

        public DSkinBaseControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            Controls.Add(InnerDuiControl);
        }
    }

    public class DSkinButton : Button
    {
        public TextRenderingHint TextRenderMode { get; set; }
        public bool IsPureColor { get; set; }
        public bool ShowButtonBorder { get; set; }
        public int Radius { get; set; }
        public BackgroundRender DuiBackgroundRender { get; } = new BackgroundRender();
        public Borders Borders { get; } = new Borders();
        public Color PressColor { get; set; }
        public Color HoverColor { get; set; }
        public bool AdaptImage { get; set; }
        public Color ButtonBorderColor { get; set; }
        public int ButtonBorderWidth { get; set; }
        public Image HoverImage { get; set; }
        public Image NormalImage { get; set; }
        public Image PressedImage { get; set; }
        public int TextPadding { get; set; }

        /// <summary>
        /// The button's background colour.
        /// </summary>
        public Color BaseColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }
    }

    public class DSkinLabel : Label
    {
        public TextRenderingHint TextRenderMode { get; set; }
        public Padding TextInnerPadding { get; set; }
    }

    public class DSkinPanel : Panel
    {
        public Borders Borders { get; } = new Borders();
        public Image RightBottom { get; set; }
    }

    public class DSkinPictureBox : PictureBox
    {
        public Borders Borders { get; } = new Borders();
        public BackgroundRender DuiBackgroundRender { get; } = new BackgroundRender();
        public Image[] Images { get; set; }
    }

    public class DSkinTextBox : TextBox
    {
        public TextRenderingHint WaterTextTextRenderMode { get; set; }
        public Font WaterFont { get; set; }
        public bool FocusBorderBold { get; set; }
        public Point WaterTextOffset { get; set; }
        public BackgroundRender DuiBackgroundRender { get; } = new BackgroundRender();
    }

    /// <summary>
    /// Shows its Items, which are Dui controls, side by side.
    /// </summary>
    public class DSkinListBox : FlowLayoutPanel, ISupportInitialize
    {
        public ControlCollection Items => Controls;
        public bool SmoothScroll { get; set; }
        public DuiScrollBar InnerScrollBar { get; } = new DuiScrollBar();
        public bool EnabledFloat { get; set; }
        public bool Ulmul { get; set; }
        public Borders Borders { get; } = new Borders();
        public SelectionModes SelectionMode { get; set; }
        public int ScrollBarWidth { get; set; }
        public double Value { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class DSkinProgressBar : ProgressBar
    {
        public Color[] ForeColors { get; set; }
        public bool IsDrawText { get; set; }
        public Borders Borders { get; } = new Borders();
        public TextRenderingHint TextRenderMode { get; set; }
    }

    public class DSkinTabControl : TabControl
    {
        public TextRenderingHint TextRenderMode { get; set; }
        public Color[] NormalBackColors { get; set; }
        public Color[] HoverBackColors { get; set; }
        public Color[] SelectedBackColors { get; set; }
        public Color PageDownTxtColor { get; set; }
        public Borders Borders { get; } = new Borders();
    }

    public class DSkinTabPage : TabPage
    {
    }

    public class DSkinTabBar : DSkinBaseControl
    {
    }

    public class DSkinTabItem : DuiButton
    {
    }

    public class DSkinUserControl : UserControl
    {
    }

    public class DSkinGridList : DataGridView
    {
        public bool EnablePage { get; set; }
        public bool EnabledOrder { get; set; }
        public DSkinLinearGradientBrush ColumnHeaderBrush { get; set; }
        public DSkinLinearGradientBrush ColumnHeaderHoverBrush { get; set; }
        public DSkinLinearGradientBrush ColumnHeaderPressBrush { get; set; }
        public Font HeaderFont { get; set; }
        public Color GridLineColor { get; set; }
        public Color HeaderForeColor { get; set; }
        public Color DoubleItemsBackColor { get; set; }
        public Color HoverItemsBackColor { get; set; }
        public Color SelectedItemsBackColor { get; set; }
        public DuiScrollBar VScrollBar { get; } = new DuiScrollBar();
        public DuiScrollBar HScrollBar { get; } = new DuiScrollBar();
        public DSkinListBox InnerListBox { get; } = new DSkinListBox();
        public Borders Borders { get; } = new Borders();
    }

    public class DSkinGridListColumn : DataGridViewTextBoxColumn
    {
        public DuiBaseControl Item { get; } = new DuiBaseControl();
        public OrderModes OrderMode { get; set; }
    }

    public class DSkinGridListRow : DataGridViewRow
    {
    }
}
