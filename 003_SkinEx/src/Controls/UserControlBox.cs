/*
 * Builds a caption button strip for a parent window. On load it creates picture buttons for admin,
 * price, minimize or maximize, and close. Each button swaps between a normal and a hover image on
 * mouse enter and leave, and raises a matching public event on click. ShowButtonModel is read once
 * in OnLoad and decides whether min, max or neither joins the strip; every item goes into
 * listBoxEx1, which InitializeComponent creates. The max button follows the parent form's window
 * state and draws a restore image when the form is maximized, and ParentChange refreshes that
 * image from outside.
 */
using DSkin.DirectUI;
using DSkin.Drawing;
using DSkin.Native;
using SkinEx.DUIControls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace SkinEx.Controls
{
    public class UserControlBox : UserControlEx
    {
        private DuiPictureBoxEx price;

        private DuiPictureBoxEx admin;

        private DuiPictureBoxEx min;

        private DuiPictureBoxEx max;

        private IContainer components;

        private ListBoxEx listBoxEx1 = null;

        /// <summary>
        /// Each sprite sheet is cut into two 15 by 20 regions at x offsets 0 and 15; the _n image
        /// is shown at rest and the _h image while the pointer is over the button.
        /// </summary>
        private Image price_n = Tool.CutImage(Properties.Resources.btn_price, 0, 0, 15, 20);
        private Image price_h = Tool.CutImage(Properties.Resources.btn_price, 15, 0, 15, 20);

        private Image admin_n = Tool.CutImage(Properties.Resources.btn_admin, 0, 0, 15, 20);
        private Image admin_h = Tool.CutImage(Properties.Resources.btn_admin, 15, 0, 15, 20);

        private Image min_n = Tool.CutImage(Properties.Resources.btn_minimize, 0, 0, 15, 20);
        private Image min_h = Tool.CutImage(Properties.Resources.btn_minimize, 15, 0, 15, 20);

        private Image max_n = Tool.CutImage(Properties.Resources.btn_maximize, 0, 0, 15, 20);
        private Image max_h = Tool.CutImage(Properties.Resources.btn_maximize, 15, 0, 15, 20);

        /// <summary>
        /// The close images come from two separate resources rather than from one cut sheet.
        /// </summary>
        private Image close_n = Properties.Resources.close;
        private Image close_h = Properties.Resources.close_o;

        /// <summary>
        /// Restore frames stand in for the max frames while the parent form is maximized.
        /// </summary>
        private Image restore_n = Tool.CutImage(Properties.Resources.btn_restore, 0, 0, 15, 20);
        private Image restore_h = Tool.CutImage(Properties.Resources.btn_restore, 15, 0, 15, 20);

        public event EventHandler MinClick;

        public event EventHandler MaxClick;

        public event EventHandler CloseClick;

        public event EventHandler PriceClick;

        public event EventHandler AdminClick;

        /// <summary>
        /// 显示按钮模式，0：只显示最小化按钮、1：只显示最大化按钮、2：最小化，最大化按钮都不显示
        /// </summary>
        public int ShowButtonModel { get; set; }
        
        public UserControlBox()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Buttons are built here rather than in the constructor, so the button fields stay null
        /// until the control loads, and ShowButtonModel must be set before then; a later change to
        /// it has no effect.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.BackColor = Color.Transparent;

            price = new DuiPictureBoxEx { Image = price_n, Margin = new Padding(8, 0, 0, 0), ToolTip = "调整价格" };
            price.MouseEnter += (ss, ee) =>
            {
                price.Image = price_h;
            };
            price.MouseLeave += (ss, ee) =>
            {
                price.Image = price_n;
            };
            price.MouseClick += (ss, ee) =>
            {
                // Each click event passes this control as sender and the EventArgs received by
                // OnLoad, not the mouse arguments of the click.
                this.PriceClick?.Invoke(this, e);
            };

            admin = new DuiPictureBoxEx { Image = admin_n, Margin = new Padding(8, 0, 0, 0), ToolTip = "管理员打印" };
            admin.MouseEnter += (ss, ee) =>
            {
                admin.Image = admin_h;
            };
            admin.MouseLeave += (ss, ee) =>
            {
                admin.Image = admin_n;
            };
            admin.MouseClick += (ss, ee) =>
            {
                this.AdminClick?.Invoke(this, e);
            };

            // A silver label 1 pixel wide and 15 tall acts as a separator between the price button
            // and the window buttons.
            DuiLabelEx divider = new DuiLabelEx { BackColor = Color.Silver, Size = new Size(1, 15), Margin = new Padding(8, 0, 0, 0) };
            // Min and max are given a 16 by 20 box with Zoom, so their 15-wide frames are scaled
            // to fit.
            min = new DuiPictureBoxEx { Image = min_n, Margin = new Padding(8, 0, 0, 0), Size =  new Size(16, 20), SizeMode = PictureBoxSizeMode.Zoom, ToolTip = "最小化" };         
            min.MouseEnter += (ss, ee) =>
            {
                min.Image = min_h;
            };
            min.MouseLeave += (ss, ee) =>
            {
                min.Image = min_n;
            };
            min.MouseClick += (ss, ee) =>
            {
                this.MinClick?.Invoke(this, e);
            };
            max = new DuiPictureBoxEx { Image = max_n, Margin = new Padding(8, 0, 0, 0), Size = new Size(16, 20), SizeMode = PictureBoxSizeMode.Zoom };            
            // Hover picks max_h or restore_h by the parent's window state; with no parent form, or
            // a minimized one, the image is left as it was.
            max.MouseEnter += (ss, ee) =>
            {
                if (this.ParentForm != null)
                {
                    switch (this.ParentForm.WindowState)
                    {
                        case FormWindowState.Normal:
                            max.Image = max_h;
                                break;
                        case FormWindowState.Maximized:
                            max.Image = restore_h;
                            break;
                    }
                }
            };
            max.MouseLeave += (ss, ee) =>
            {
                if (this.ParentForm != null)
                {
                    switch (this.ParentForm.WindowState)
                    {
                        case FormWindowState.Normal:
                            max.Image = max_n;
                            break;
                        case FormWindowState.Maximized:
                            max.Image = restore_n;
                            break;
                    }
                }
            };
            max.MouseClick += (ss, ee) =>
            {
                this.MaxClick?.Invoke(this, e);
            };


            // The top margin of 1, where the other buttons use 0, shifts the close image down one
            // pixel.
            DuiPictureBoxEx close = new DuiPictureBoxEx { Image = close_n, Margin = new Padding(8, 1, 0, 0), ToolTip = "取消打印" };           
            close.MouseEnter += (ss, ee) =>
            {
                close.Image = close_h;
            };
            close.MouseLeave += (ss, ee) =>
            {
                close.Image = close_n;
            };
            close.MouseClick += (ss, ee) =>
            {
                CloseClick?.Invoke(this, e);
            };
            // The item order fixes the indexes: in modes 0 and 1 index 2 is the divider and index
            // 3 is min or max, which HideMinMaxButton relies on. Any value other than 0 or 1 falls
            // through to the three-button layout.
            if (ShowButtonModel == 0)
                listBoxEx1.Items.AddRange(new DuiBaseControl[] { admin, price, divider, min, close  });
            else if (ShowButtonModel == 1)
                listBoxEx1.Items.AddRange(new DuiBaseControl[] { admin, price, divider, max, close });
            else
                listBoxEx1.Items.AddRange(new DuiBaseControl[] { admin, price, close});
        }
        /// <summary>
        /// 隐藏最小化最大化按钮
        /// </summary>
        public void HideMinMaxButton()
        {
            // Hides the min or max button and the divider, leaving admin, price and close as
            // ShowButtonModel 2 does. Needs at least four items, so it is only valid after OnLoad
            // with ShowButtonModel 0 or 1; with 2 only three items exist and this throws.
            listBoxEx1.Items[3].Visible = listBoxEx1.Items[2].Visible = false;
        }

        /// <summary>
        /// Call this after the parent form's window state changes so the resting max image shows
        /// maximize or restore to match. Calling it before OnLoad throws because max is still null,
        /// and a minimized state leaves the image unchanged.
        /// </summary>
        public void ParentChange()
        {
            if (this.ParentForm != null)
            {
                switch (this.ParentForm.WindowState)
                {
                    case FormWindowState.Normal:
                        max.Image = max_n;
                        break;
                    case FormWindowState.Maximized:
                        max.Image = restore_n;
                        break;
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates listBoxEx1, which must exist before OnLoad adds the buttons to it; the list is
        /// docked to fill the 165 by 30 control, with a transparent background and borders.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxEx1 = new ListBoxEx();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxEx1)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxEx1
            // 
            this.listBoxEx1.BackColor = System.Drawing.Color.Transparent;
            this.listBoxEx1.Borders.AllColor = System.Drawing.Color.Transparent;
            this.listBoxEx1.Borders.BottomColor = System.Drawing.Color.Transparent;
            this.listBoxEx1.Borders.LeftColor = System.Drawing.Color.Transparent;
            this.listBoxEx1.Borders.RightColor = System.Drawing.Color.Transparent;
            this.listBoxEx1.Borders.TopColor = System.Drawing.Color.Transparent;
            this.listBoxEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxEx1.EnabledFloat = true;
            this.listBoxEx1.Location = new System.Drawing.Point(0, 0);
            this.listBoxEx1.Name = "listBoxEx1";
            this.listBoxEx1.ScrollBarWidth = 12;
            this.listBoxEx1.SelectionMode = DSkin.Controls.SelectionModes.MultiSimple;
            this.listBoxEx1.Size = new System.Drawing.Size(165, 30);
            this.listBoxEx1.SmoothScroll = true;
            this.listBoxEx1.TabIndex = 0;
            this.listBoxEx1.Text = "listBoxEx1";
            this.listBoxEx1.Ulmul = true;
            this.listBoxEx1.Value = 0D;
            // 
            // UserControlBox
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.listBoxEx1);
            this.Name = "UserControlBox";
            this.Size = new System.Drawing.Size(165, 30);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxEx1)).EndInit();
            this.ResumeLayout(false);

        }

    }

    /// <summary>
    /// Base class for both controls here; it turns automatic scaling off so that sizes given in
    /// pixels are not rescaled.
    /// </summary>
    public class UserControlEx : DSkin.Controls.DSkinUserControl
    {
        private IContainer components;

        public UserControlEx()
        {
            InitializeComponent();
            // Sets the mode again after InitializeComponent, so it ends up None whatever that
            // method leaves.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // UserControlEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UserControlEx";
            this.ResumeLayout(false);

        }
    }
}
