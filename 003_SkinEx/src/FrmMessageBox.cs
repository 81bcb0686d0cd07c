/*
 * Shows a fixed-size dialog with a title, a message, an optional icon and a row of buttons that
 * are built at run time. The constructor runs InitializeComponent first, because it then writes
 * into the designer's controls and reads panelEx3's size to centre the buttons. Each button's
 * Click handler sets DialogResult, which closes the form when it is shown with ShowDialog and
 * becomes the caller's result. OnLoad then makes the window topmost and brings it to the
 * foreground.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using SkinEx.Controls;


namespace SkinEx
{
    public class FrmMessageBox : SkinEx.Forms.FrmBase
    {
        private System.ComponentModel.IContainer components = null;
        private PanelEx panelEx1;
        private PanelEx panelEx3;
        private PanelEx panelEx2;
        private PictureBoxEx pictureBoxEx1;
        private PanelEx panelEx4;
        private LabelEx labelEx1;
        private LabelEx labelEx2;

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        public static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Called from OnLoad once the window handle exists.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);


        public FrmMessageBox(string txt, string title, MessageBoxButtons buttons, MessageBoxExIcon icon)
        {
            InitializeComponent();
            this.labelEx1.Text = title;
            this.labelEx2.Text = txt;
            this.Tag = title;//传递的标题名
            if (icon != MessageBoxExIcon.None)
            {
                // The icon's enum name is used as the resource key. A missing key, or a resource
                // that is not an Image, gives null through the as-cast, which replaces the
                // designer's default image.
                this.pictureBoxEx1.Image = SkinEx.Properties.Resources.ResourceManager.GetObject(icon.ToString()) as Image;

            }
            else
            {
                // Hiding the top-docked 60-pixel icon strip lets the Fill-docked message panel
                // take that height.
                this.panelEx2.Visible = false;
            }
            // One size and gap are shared by every layout below, so the group widths and positions
            // are derived from them.
            Size btnSize = new System.Drawing.Size(90, 35);
            int paddingWidth = 10;
            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    ButtonEx OKBtn = new ButtonEx()
                    {
                        Text = "确 定",
                        Size = btnSize,
                        BaseColor = System.Drawing.Color.FromArgb(255, 133, 2),
                        ForeColor = System.Drawing.Color.White,
                        ShowButtonBorder = true,
                        ButtonBorderColor = System.Drawing.Color.FromArgb(253, 134, 35),
                        Radius = 15,
                        PressColor = System.Drawing.Color.FromArgb(255, 161, 67),
                    };
                    this.panelEx3.Controls.Add(OKBtn);
                    // With the designed 432x44 panel, x = 216 - 45 = 171 and y = 22 - 17 - 5 = 0.
                    // The -5 lifts the button above the true centre.
                    OKBtn.Location = new Point(this.panelEx3.Width / 2 - OKBtn.Width / 2, this.panelEx3.Height / 2 - OKBtn.Height / 2 - 5);
                    OKBtn.Click += (ss, ee) =>
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    };
                    // Pressing Enter clicks the button and returns OK.
                    this.AcceptButton = OKBtn;
                    break;
                case MessageBoxButtons.OKCancel:
                // YesNo gets the same two buttons, captioned 是 and 否, and returns Yes or No.
                case MessageBoxButtons.YesNo:

                    ButtonEx OkBtn2 = new ButtonEx()
                    {
                        Text = buttons == MessageBoxButtons.YesNo ? "是" : "确 定",
                        Size = btnSize,
                        BaseColor = System.Drawing.Color.FromArgb(255, 133, 2),
                        ForeColor = System.Drawing.Color.White,
                        ShowButtonBorder = true,
                        ButtonBorderColor = System.Drawing.Color.FromArgb(253, 134, 35),
                        Radius = 15,
                        PressColor = System.Drawing.Color.FromArgb(255, 161, 67),
                    };
                    ButtonEx CancelBtn = new ButtonEx()
                    {
                        Text = buttons == MessageBoxButtons.YesNo ? "否" : "取 消",
                        Size = btnSize,
                        BaseColor = System.Drawing.Color.Transparent,
                        ForeColor = System.Drawing.Color.Black,
                        ShowButtonBorder = true,
                        Radius = 15,
                    };
                    PanelEx panelEx = new PanelEx();
                    this.panelEx3.Controls.Add(panelEx);
                    panelEx.Controls.AddRange(new Control[] { OkBtn2, CancelBtn });
                    // Two buttons give a width of 90*2 + 10*2 = 200, which is also where the
                    // second button ends (see below).
                    panelEx.Size = new Size(btnSize.Width * panelEx.Controls.Count + paddingWidth * panelEx.Controls.Count, btnSize.Height);
                    // Centres the group: x = 216 - 100 = 116, so the pair is centred within the
                    // panel.
                    panelEx.Location = new Point(this.panelEx3.Width / 2 - panelEx.Width / 2, this.panelEx3.Height / 2 - panelEx.Height / 2 - 5);
                    OkBtn2.Location = new Point(0, 0);
                    // The gap here is paddingWidth*2, so Cancel starts at 90 + 20 = 110 and ends
                    // exactly at the group width of 200.
                    CancelBtn.Location = new Point(btnSize.Width + paddingWidth * 2, 0);
                    OkBtn2.Click += (ss, ee) =>
                    {
                        this.DialogResult = buttons == MessageBoxButtons.YesNo ? System.Windows.Forms.DialogResult.Yes : System.Windows.Forms.DialogResult.OK;
                    };
                    CancelBtn.Click += (ss, ee) =>
                    {
                        this.DialogResult = buttons == MessageBoxButtons.YesNo ? System.Windows.Forms.DialogResult.No : System.Windows.Forms.DialogResult.Cancel;
                    };
                    this.AcceptButton = OkBtn2;
                    break;
                case MessageBoxButtons.YesNoCancel:
                    // Unlike the other layouts, these buttons set no colours or radius and keep
                    // ButtonEx defaults.
                    ButtonEx YesBtn = new ButtonEx()
                    {
                        Text = "是",
                        Size = btnSize,
                        ShowButtonBorder = true,
                    };
                    ButtonEx NoBtn = new ButtonEx()
                    {
                        Text = "否",
                        Size = btnSize,
                        ShowButtonBorder = true,
                    };
                    ButtonEx CancelBtn2 = new ButtonEx()
                    {
                        Text = "取 消",
                        Size = btnSize,
                        BaseColor = System.Drawing.Color.Transparent,
                        ForeColor = System.Drawing.Color.Black,
                        ShowButtonBorder = true,
                    };
                    PanelEx panelEx2 = new PanelEx();
                    this.panelEx3.Controls.Add(panelEx2);
                    panelEx2.Controls.AddRange(new Control[] { YesBtn, NoBtn, CancelBtn2 });
                    // Three buttons give 90*3 + 10*3 = 300 and buttons at x 0, 100 and 200. The
                    // last ends at 290, leaving a 10-pixel margin on the right, so the visible
                    // buttons sit 5 pixels left of centre.
                    panelEx2.Size = new Size(btnSize.Width * panelEx2.Controls.Count + paddingWidth * panelEx2.Controls.Count, btnSize.Height);
                    panelEx2.Location = new Point(this.panelEx3.Width / 2 - panelEx2.Width / 2, this.panelEx3.Height / 2 - panelEx2.Height / 2 - 5);
                    YesBtn.Location = new Point(0, 0);
                    NoBtn.Location = new Point(btnSize.Width + paddingWidth, 0);
                    CancelBtn2.Location = new Point(btnSize.Width * 2 + paddingWidth * 2, 0);
                    YesBtn.Click += (ss, ee) =>
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Yes;
                    };
                    NoBtn.Click += (ss, ee) =>
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.No;
                    };
                    CancelBtn2.Click += (ss, ee) =>
                    {
                        this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    };
                    this.AcceptButton = YesBtn;
                    break;
                // These two values throw from the constructor, before the form is ever shown.
                case MessageBoxButtons.AbortRetryIgnore:
                case MessageBoxButtons.RetryCancel:
                    throw new Exception("不支持的属性");
            }
            this.StartPosition = FormStartPosition.CenterScreen;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // These run after base.OnLoad and override the designer's DrawIcon = true and white
            // close-box colour.
            this.EnableAnimation = false;
            this.CloseBox.NormalColor = System.Drawing.Color.Black;
            //标题栏图标
            this.DrawIcon = false;
            this.TopMost = true;
            // TopMost keeps the dialog above other windows, and SetForegroundWindow also activates
            // it.
            SetForegroundWindow(this.Handle);
        }
        protected override void Dispose(bool disposing)
        {
            // components stays null unless designer components are added to it, so the check
            // avoids disposing nothing.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// panelEx1 fills the area under the 40-pixel caption. Inside it, panelEx2 (icon, 60
        /// pixels) docks to the top, panelEx3 (buttons, 44 pixels) docks to the bottom, and
        /// panelEx4 (message) fills the rest. panelEx4 is added first, so docking lays out the top
        /// and bottom panels before it. Equal minimum and maximum sizes lock the window at 432x269.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMessageBox));
            this.panelEx1 = new SkinEx.Controls.PanelEx();
            this.panelEx4 = new SkinEx.Controls.PanelEx();
            this.labelEx2 = new SkinEx.Controls.LabelEx();
            this.panelEx2 = new SkinEx.Controls.PanelEx();
            this.pictureBoxEx1 = new SkinEx.Controls.PictureBoxEx();
            this.panelEx3 = new SkinEx.Controls.PanelEx();
            this.labelEx1 = new SkinEx.Controls.LabelEx();
            this.panelEx1.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.BackColor = System.Drawing.Color.Transparent;
            this.panelEx1.Borders.TopColor = System.Drawing.Color.Silver;
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.panelEx3);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.panelEx1.Location = new System.Drawing.Point(0, 40);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.RightBottom = null;
            this.panelEx1.Size = new System.Drawing.Size(432, 229);
            this.panelEx1.TabIndex = 0;
            this.panelEx1.Text = "panelEx1";
            // 
            // panelEx4
            // 
            this.panelEx4.BackColor = System.Drawing.Color.Transparent;
            this.panelEx4.Controls.Add(this.labelEx2);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx4.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.panelEx4.Location = new System.Drawing.Point(0, 60);
            this.panelEx4.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.RightBottom = null;
            this.panelEx4.Size = new System.Drawing.Size(432, 125);
            this.panelEx4.TabIndex = 3;
            this.panelEx4.Text = "panelEx4";
            // 
            // labelEx2
            // 
            this.labelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.labelEx2.AutoSize = false;
            this.labelEx2.Font = new System.Drawing.Font("微软雅黑", 13F);
            this.labelEx2.Location = new System.Drawing.Point(19, 0);
            this.labelEx2.Margin = new System.Windows.Forms.Padding(1);
            this.labelEx2.Name = "labelEx2";
            this.labelEx2.Size = new System.Drawing.Size(382, 125);
            this.labelEx2.TabIndex = 0;
            this.labelEx2.Text = "操作成功";
            this.labelEx2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelEx2.TextInnerPadding = new System.Windows.Forms.Padding(0, 0, 0, 20);
            this.labelEx2.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // panelEx2
            // 
            this.panelEx2.BackColor = System.Drawing.Color.Transparent;
            this.panelEx2.Controls.Add(this.pictureBoxEx1);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx2.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.RightBottom = null;
            this.panelEx2.Size = new System.Drawing.Size(432, 60);
            this.panelEx2.TabIndex = 2;
            this.panelEx2.Text = "panelEx2";
            // 
            // pictureBoxEx1
            // 
            this.pictureBoxEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
            this.pictureBoxEx1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxEx1.Borders.AllColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.Borders.BottomColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.Borders.LeftColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.Borders.RightColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.Borders.TopColor = System.Drawing.Color.Transparent;
            this.pictureBoxEx1.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.pictureBoxEx1.Image = global::SkinEx.Properties.Resources.Ok;
            this.pictureBoxEx1.Images = new System.Drawing.Image[] {
        global::SkinEx.Properties.Resources.Ok};
            this.pictureBoxEx1.Location = new System.Drawing.Point(0, 23);
            this.pictureBoxEx1.Margin = new System.Windows.Forms.Padding(1);
            this.pictureBoxEx1.Name = "pictureBoxEx1";
            this.pictureBoxEx1.Size = new System.Drawing.Size(428, 37);
            this.pictureBoxEx1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxEx1.TabIndex = 0;
            this.pictureBoxEx1.Text = "pictureBoxEx1";
            // 
            // panelEx3
            // 
            this.panelEx3.BackColor = System.Drawing.Color.Transparent;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx3.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.panelEx3.Location = new System.Drawing.Point(0, 185);
            this.panelEx3.Margin = new System.Windows.Forms.Padding(0);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.RightBottom = null;
            this.panelEx3.Size = new System.Drawing.Size(432, 44);
            this.panelEx3.TabIndex = 1;
            this.panelEx3.Text = "panelEx3";
            // 
            // labelEx1
            // 
            this.labelEx1.Font = new System.Drawing.Font("微软雅黑", 11F);
            this.labelEx1.Location = new System.Drawing.Point(10, 9);
            this.labelEx1.Margin = new System.Windows.Forms.Padding(1);
            this.labelEx1.Name = "labelEx1";
            this.labelEx1.Size = new System.Drawing.Size(40, 22);
            this.labelEx1.TabIndex = 1;
            this.labelEx1.Text = "消 息";
            this.labelEx1.TextRenderMode = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            // 
            // FrmMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.CaptionBackColors = new System.Drawing.Color[0];
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 10F);
            this.CaptionHeight = 40;
            this.CaptionShowMode = DSkin.TextShowModes.None;
            this.CaptionTextRender = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
            this.ClientSize = new System.Drawing.Size(432, 269);
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.ControlBox = false;
            this.Controls.Add(this.labelEx1);
            this.Controls.Add(this.panelEx1);
            this.DoubleClickMaximized = false;
            this.DrawIcon = true;
            this.EnableAnimation = false;
            this.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaxBox.NormalColor = System.Drawing.Color.White;
            this.MaximumSize = new System.Drawing.Size(432, 269);
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(432, 269);
            this.Name = "FrmMessageBox";
            this.NormalBox.NormalColor = System.Drawing.Color.White;
            this.Padding = new System.Windows.Forms.Padding(-4, 0, -4, -4);
            this.RoundStyle = DSkin.Common.RoundStyle.None;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ShowShadow = true;
            this.panelEx1.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
